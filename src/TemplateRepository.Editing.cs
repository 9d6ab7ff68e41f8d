/*
 * The editing half of the follow-up template store: saves and deletes rows of
 * main.tblAutoFollowUpMessageTemplates for the follow-up message editor. Like the other stores it
 * opens AppController.Database only if it is closed and closes it in finally; errors reach the
 * caller, whose handler shows them.
 */
using System.Linq;
using DbLinq.Data.Linq;

internal sealed partial class TemplateRepository
{
    /// <summary>
    /// A template id of zero or below inserts the template. A positive id copies the columns the
    /// editor sets onto the stored row, so account, type, limit and seniority stay as they were.
    /// </summary>
    public static void SaveTemplate(AutoFollowUpTemplate template)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                Table<AutoFollowUpTemplate> templates = context.GetTable<AutoFollowUpTemplate>();
                if (template.PersonalMessageTemplateID <= 0)
                {
                    templates.InsertOnSubmit(template);
                }
                else
                {
                    AutoFollowUpTemplate row = templates.First(p => p.PersonalMessageTemplateID == template.PersonalMessageTemplateID);
                    row.TemplateName = template.TemplateName;
                    row.Message = template.Message;
                    row.CategoryID = template.CategoryID;
                    row.Duration = template.Duration;
                    row.ClientType = template.ClientType;
                    row.AutoConnect = template.AutoConnect;
                }
                context.SubmitChanges();
            }
        }
        finally
        {
            AppController.Database.Close();
        }
    }

    /// <summary>
    /// Removes the template with this id; if none matches, nothing is deleted.
    /// </summary>
    public static void DeleteTemplate(int templateId)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext context = new AppDataContext(AppController.Database))
            {
                Table<AutoFollowUpTemplate> templates = context.GetTable<AutoFollowUpTemplate>();
                templates.DeleteAllOnSubmit(templates.Where(p => p.PersonalMessageTemplateID == templateId));
                context.SubmitChanges();
            }
        }
        finally
        {
            AppController.Database.Close();
        }
    }
}
