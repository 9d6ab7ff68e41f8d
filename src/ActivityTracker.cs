/*
 * Keeps the follow-up messages sent to profiles as SentMessage rows (tblSentMessages), one row per
 * profile and template. A row is recorded either for a real send, with IsUploaded false until its
 * line reaches the template log sheet and MarkUploaded is called, or for a profile that is only
 * marked as handled, with IsUploaded already true so it is never written to the sheet. GetMessagesNotUploaded lists
 * the rows still waiting for the sheet. Every method opens AppController.Database if it is closed,
 * works through a short-lived AppDataContext and closes the connection in its finally block.
 * Failures are logged and give 0 or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

internal sealed class ActivityTracker
{
    /// <summary>
    /// Returns the new row's RecordID, which the callers pass on to the sheet row and so to
    /// MarkUploaded; 0 means nothing was recorded.
    /// </summary>
    public static int RecordSentMessage(string profileId, int templateId, bool isUploaded)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                SentMessage message = new SentMessage();
                message.ProfileID = profileId;
                message.TemplateID = templateId;
                message.SentDate = DateTime.Now.ToString(ConnectionAutomation.DateFormat);
                message.IsUploaded = isUploaded;
                db.GetTable<SentMessage>().InsertOnSubmit(message);
                db.SubmitChanges();
                return message.RecordID;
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
        return 0;
    }

    /// <summary>
    /// Every row recorded for this template, sent or only marked.
    /// </summary>
    public static List<SentMessage> GetSentMessages(int templateId)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<SentMessage>().Where(x => x.TemplateID == templateId).ToList();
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
        return new List<SentMessage>();
    }

    /// <summary>
    /// The rows not yet written to the template log sheet, oldest first.
    /// </summary>
    public static List<SentMessage> GetMessagesNotUploaded()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<SentMessage>().Where(x => !x.IsUploaded).OrderBy(x => x.RecordID).ToList();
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
        return new List<SentMessage>();
    }

    public static void MarkUploaded(int recordId)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                SentMessage message = db.GetTable<SentMessage>().FirstOrDefault(x => x.RecordID == recordId);
                if (message != null)
                {
                    message.IsUploaded = true;
                    db.SubmitChanges();
                }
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
    }

    /// <summary>
    /// The number of rows over all templates, counted the same way as the per-template lists whose
    /// Count the workers publish to the same notification field.
    /// </summary>
    public static int CountFollowupProfiles()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<SentMessage>().Count();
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
        return 0;
    }
}
