using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Answers the message boxes the program shows while a test runs: each one is recorded by its text
/// and closed with the button the test chose.
/// </summary>
internal sealed class Dialogs : IDisposable
{
    private readonly List<string> seen = new List<string>();
    private readonly string button;
    private volatile bool running = true;

    public Dialogs(string button = "OK")
    {
        this.button = button;
        var thread = new Thread(this.Watch) { IsBackground = true };
        thread.Start();
    }

    public List<string> Seen
    {
        get { lock (this.seen) { return this.seen.ToList(); } }
    }

    private void Watch()
    {
        while (this.running)
        {
            Thread.Sleep(50);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name != "MessageBoxForm" || !form.IsHandleCreated)
                {
                    continue;
                }
                try
                {
                    form.Invoke(new Action(() => this.Answer(form)));
                }
                catch (Exception)
                {
                }
            }
        }
    }

    private void Answer(Form form)
    {
        if (form.IsDisposed || !form.Visible)
        {
            return;
        }
        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        lock (this.seen)
        {
            this.seen.Add(text != null ? (string)text.GetValue(form) : form.Text);
        }
        Button choice = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", string.Empty) == this.button)
            ?? form.Controls.OfType<Button>().First();
        choice.PerformClick();
    }

    /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
    public static bool WaitFor(Func<bool> condition, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return condition();
    }

    public void Dispose()
    {
        this.running = false;
    }
}

internal static class Handler
{
    /// <summary>Runs a form's or control's own event handler, as a click on it would.</summary>
    public static void Click(object target, string handler)
    {
        target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
            .Invoke(target, new object[] { target, EventArgs.Empty });
    }
}
