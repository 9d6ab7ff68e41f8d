/*
 * The completion handler that btn_MDUpload_Click attaches to its background worker. It stores
 * the file at SourceUri the way btn_MDBrowse_Click stores a file picked in the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class DownloadPanel
{
	private sealed partial class DownloadContext
	{
		/// <summary>
		/// Copies the file into the PeopleDB folder of the panel's item type and template, saves
		/// its record and, when a record id comes back, deletes the previously stored file, shows
		/// the new path and raises the upload-complete event. A file already stored under that
		/// path is refused with a warning. The upload button is restored in every case.
		/// </summary>
		public void OnUploadCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				string localPath = Application.StartupPath + "\\" + "PeopleDB\\" + Owner.UserId + "\\" + Owner.MDTemplateId + "\\" + new System.IO.FileInfo(SourceUri.LocalPath).Name;
				if (UploadRecordRepository.GetRecordByAbsolutePath(localPath) != null)
				{
					MessageBox.Show("warning already exist!");
				}
				else
				{
					System.IO.File.Copy(SourceUri.LocalPath, localPath, true);
					Owner.SetPendingCount(UploadRecordRepository.SaveRecord(Owner.GetPendingCount(), Owner.GetSelectedIndex(), Owner.GetItemType(), Owner.txt_FilePath.Text, localPath));
					if (Owner.GetPendingCount() > 0)
					{
						if (!string.IsNullOrEmpty(Owner.m_MDInfo.Text))
						{
							try
							{
								System.IO.File.Delete(Owner.m_MDInfo.Text);
							}
							catch (Exception ex2)
							{
								new ErrorLogger(ex2, string.Empty);
							}
						}
						MessageBox.Show("Successfull!");
						Owner.SetFilePath(localPath);
						Owner.btn_MDDelete.Visible = (true);
						if (Owner.OnuploadCompleteEvent != null)
						{
							Owner.OnuploadCompleteEvent(Owner.GetPendingCount());
						}
					}
					else
					{
						MessageBox.Show("failed to process");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			Owner.btn_MDUpload.Text = ("Upload");
			Owner.btn_MDUpload.Enabled = (true);
		}
	}
}
