/*
 * Stores upload records for templates through a DbLinq data context over the shared
 * AppController.Database connection. Every method opens that connection only if it is closed, and
 * closes it in its finally block, so each call leaves it closed whatever happens. SaveRecord
 * inserts or updates a row and then reads back through GetRecordByAbsolutePath. DeleteRecord removes
 * rows first and their files on disk second. Failures are swallowed and become default results: 0,
 * an empty list or null.
 */
using DbLinq.Data.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

sealed class UploadRecordRepository
{
    public static System.Data.SQLite.SQLiteConnection Connection
        = new System.Data.SQLite.SQLiteConnection(AppController.GetConnectionString());

    public static int SaveRecord(int recordid, int templateid,
        int uploadtypeid, string filerelativepath, string fileabsolutepath)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
            using (var db = new AppDataContext(AppController.Database))
            {
                AttachmentFile uploadedfile;
                // An id of zero or below means a new record. Template and upload type are set only
                // in this branch, so an update never moves a record to another template or upload
                // type.
                if (recordid <= 0)
                {
                    uploadedfile = new AttachmentFile();
                    uploadedfile.TemplateID = templateid;
                    uploadedfile.UploadTypeID = uploadtypeid;
                    uploadedfile.FileRelativePath = filerelativepath;
                    uploadedfile.FileAbsolutePath = fileabsolutepath;
                    db.GetUploadedFiles().InsertOnSubmit(uploadedfile);
                }
                else
                {
                    uploadedfile = (from p in db.GetUploadedFiles()
                                    where p.RecordID == recordid
                                    select p).FirstOrDefault();
                    // A positive id that matches no row changes nothing, yet SubmitChanges still
                    // runs.
                    if (uploadedfile != null)
                    {
                        uploadedfile.FileRelativePath = filerelativepath;
                        uploadedfile.FileAbsolutePath = fileabsolutepath;
                    }
                }
                db.SubmitChanges();
                // Reads the saved record back by its absolute path, which the panel keeps unique.
                // If no record has it, the catch shows the message and the method returns 0.
                return GetRecordByAbsolutePath(fileabsolutepath).RecordID;
            }
        }
        catch(Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            AppController.Database.Close();
        }
        return 0;
    }

    public static List<AttachmentFile> GetRecordsByTemplate(int templateid, int uploadtypeid)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
            using (var db = new AppDataContext(AppController.Database))
            {
                List<AttachmentFile> query =
                    (from p in db.GetUploadedFiles()
                     where p.TemplateID == templateid
                     && p.UploadTypeID == uploadtypeid
                     select p).ToList();
                return query;
            }
        }
        catch (Exception ex)
        {

        }
        finally
        {
            AppController.Database.Close();
        }
        // Reached only after an exception, so a caller cannot tell a failed query from one with no
        // matches.
        return new List<AttachmentFile>();
    }
    public static AttachmentFile GetRecordByAbsolutePath(string fullname)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
            using (var db = new AppDataContext(AppController.Database))
            {
                AttachmentFile query =
                    (from p in db.GetUploadedFiles()
                     where p.FileAbsolutePath == fullname
                     select p).FirstOrDefault();
                // Gives null when no record has exactly this path, the same result as a failed
                // query.
                return query;
            }
        }
        catch (Exception ex)
        {

        }
        finally
        {
            AppController.Database.Close();
        }
        return null;
    }

    public static void DeleteRecord(int recordid)
    {
        try
        {
            if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
            using (var db = new AppDataContext(AppController.Database))
            {
                List<AttachmentFile> query =
                    (from p in db.GetUploadedFiles()
                     where p.RecordID == recordid
                     select p).ToList();
                // Rows are deleted and committed before any file is touched, so a file that cannot
                // be deleted is left with no record pointing at it.
                db.GetUploadedFiles().DeleteAllOnSubmit(query);
                db.SubmitChanges();
                foreach(var d in query)
                {
                    try
                    {
                        // Each file delete has its own catch, so one failure does not stop the
                        // rest. File.Delete does not throw for a file that does not exist.
                        System.IO.File.Delete(d.FileAbsolutePath);
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }
        catch (Exception ex)
        {

        }
        finally
        {
            AppController.Database.Close();
        }
    }
    public static void WriteLogEntry()
    {
        try
        {
            // Passes two strings from StringTable.Lookup to AccountData.LoadDataTable. Any
            // exception is swallowed, so this method never reports a failure.
            AccountData.LoadDataTable(StringTable.Lookup(-61939857), StringTable.Lookup(-61939942));
        }
        catch (Exception ex)
        {

        }
    }
}
