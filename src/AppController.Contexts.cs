/*
 * The Apply bodies of the contexts that LaunchBrowser and AnimateControlColor queue on the UI
 * thread with BeginInvoke. In embedded mode the browser executable runs inside a host panel added
 * to the browser control, the way BrowserAutomation docks Firefox into its panel, and
 * RestoreChildControls undoes the hosting once the process has exited.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class AppController
{
    private sealed partial class BrowserFormContext
    {
        /// <summary>
        /// Brings the owner form forward and its browser control to the top of its siblings, in
        /// either browser mode.
        /// </summary>
        public void Apply()
        {
            OwnerForm.Activate();
            BrowserControl.BringToFront();
        }
    }

    private sealed partial class ChildControlContext
    {
        /// <summary>
        /// Hides the control's children and adds a host panel under the name RestoreChildControls
        /// removes, then starts the browser executable with the same argument as external mode and
        /// docks its main window into the host: shown (command 5), parented to the host and sized
        /// to it one pixel below the top. When the process exits, RestoreChildControls runs on the
        /// UI thread and clears the open flag.
        /// </summary>
        public void Apply()
        {
            foreach (Control control in ChildControl.Controls)
            {
                control.Visible = false;
            }
            Panel host = new Panel();
            host.Name = StringTable.Lookup(-61943154);
            host.Dock = DockStyle.Fill;
            ChildControl.Controls.Add(host);
            Process process = new Process();
            process.StartInfo.FileName = AppController.BrowserExePath;
            process.StartInfo.Arguments = StringTable.Lookup(-61946685);
            process.EnableRaisingEvents = true;
            process.Exited += delegate
            {
                ChildControl.BeginInvoke(new MethodInvoker(delegate
                {
                    AppController.RestoreChildControls(ChildControl);
                }));
            };
            process.Start();
            process.WaitForInputIdle();
            AppController.ShowWindow(process.MainWindowHandle, 5);
            AppController.SetParent(process.MainWindowHandle, host.Handle);
            AppController.MoveWindow(process.MainWindowHandle, 0, 1, host.Width, host.Height, true);
        }
    }

    private sealed partial class ControlColorContext
    {
        /// <summary>
        /// Steps the control's text colour from FromColor to ToColor in Steps even steps, repainting
        /// after each and pausing 10 ms as the wait loops of this class do. With Steps 0 or less the
        /// colour is set to ToColor at once.
        /// </summary>
        public void Apply()
        {
            for (int i = 1; i <= Steps; i++)
            {
                TargetControl.ForeColor = Color.FromArgb(
                    FromColor.R + (ToColor.R - FromColor.R) * i / Steps,
                    FromColor.G + (ToColor.G - FromColor.G) * i / Steps,
                    FromColor.B + (ToColor.B - FromColor.B) * i / Steps);
                TargetControl.Refresh();
                Thread.Sleep(10);
            }
            TargetControl.ForeColor = ToColor;
        }
    }
}
