/*
 * Keeps screening questions and their answers for each template in the Filter table. Every method
 * follows the same steps: open AppController.Database only if it is closed, work inside one
 * short-lived AppDataContext, submit any writes, then close the connection. A question belongs to
 * a template through TemplateID, which is set only on insert. Lookups and listings therefore
 * filter by TemplateID, while updates and deletes go by FilterID. WriteQuestionLog adds the
 * FilterTypeID column to older Filter tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

sealed class QuestionRepository
{
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());
    public static int SaveQuestion(int filterId, int templateId, string question, string answer, int filterTypeId)
    {
        int off = 0;
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // A filterId of zero or less inserts a new question under templateId; otherwise
                // the existing row is updated.
                if (filterId <= 0)
                {
                    ProjectDetailFilter se = new ProjectDetailFilter();
                    se.Question = question;
                    se.Answer = answer;
                    se.FilterTypeID = filterTypeId;
                    se.TemplateID = templateId;
                    db.Filters.InsertOnSubmit(se);
                }
                else
                {
                    ProjectDetailFilter se = db.Filters.Where(ah => ah.FilterID == filterId).FirstOrDefault();
                    if (se != null)
                    {
                        se.Question = question;
                        se.Answer = answer;
                        // TemplateID is left as it was, so an update can't move a question to
                        // another template; an unknown filterId changes nothing.
                        se.FilterTypeID = filterTypeId;
                    }
                }
                db.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            AppController.Database.Close();
            throw;
        }
        // The catch closes the connection before rethrowing, so the connection is closed on
        // success and on failure alike.
        AppController.Database.Close();
        return off;
    }
    public static ProjectDetailFilter FindQuestion(string question, int templateId)
    {
        ProjectDetailFilter result = null;
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // Both the question text and the template must match exactly, so the same question
                // under another template isn't found. Null is returned when nothing matches.
                result = db.Filters.Where(ah => ah.Question == question && ah.TemplateID == templateId).FirstOrDefault();
            }
        }
        catch (Exception ex) { }
        AppController.Database.Close();
        return result;
    }
    public static void DeleteQuestionsByFilter(int filterId)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed)
                AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                // Removes every row with this FilterID; nothing happens when none exist.
                IQueryable<ProjectDetailFilter> delete = db.Filters.Where(smsg => smsg.FilterID == filterId);
                db.Filters.DeleteAllOnSubmit(delete);
                db.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            AppController.Database.Close();
            throw;
        }
        AppController.Database.Close();
    }
    public static List<ProjectDetailFilter> GetQuestionsByTemplate(int templateId)
    {
        using (AppDataContext db = new AppDataContext(AppController.Database))
        {
            // The rows are loaded with ToList before the context is disposed; an unknown
            // templateId yields an empty list.
            return db.Filters.Where(sms => sms.TemplateID == templateId).ToList();
        }
    }
    public static void WriteQuestionLog() {
        try
        {
            
            // DEFAULT(0) gives rows already in Filter a FilterTypeID of 0 once the column is
            // added; any exception is caught and dropped.
            AccountData.LoadDataTable("ALTER TABLE Filter ADD FilterTypeID INT DEFAULT(0)", "FilterTypeID");

        }
        catch (Exception ex)
        {

        }
    }
}
