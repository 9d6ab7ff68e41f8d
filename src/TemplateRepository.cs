/*
 * Reads the auto follow-up message templates (AutoFollowUpTemplate rows). Each method opens
 * AppController.Database if it is closed, queries through a short-lived AppDataContext and closes
 * the connection in its finally block. Failures are logged and give null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

internal sealed partial class TemplateRepository
{
    /// <summary>
    /// The account's templates of one Type (an AppController.ProposalKind value), in the order
    /// they were created, so [0] is the oldest.
    /// </summary>
    public static List<AutoFollowUpTemplate> ListByType(int accountId, int type)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<AutoFollowUpTemplate>().Where(x => x.AccountID == accountId && x.Type == type).OrderBy(x => x.PersonalMessageTemplateID).ToList();
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return new List<AutoFollowUpTemplate>();
    }

    public static AutoFollowUpTemplate FindByPersonalMessageTemplateId(int templateId)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<AutoFollowUpTemplate>().FirstOrDefault(x => x.PersonalMessageTemplateID == templateId);
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return null;
    }
}
