/*
 * List view with no border, non-clickable headers and double buffering, whose native window gets a
 * theme through SetWindowTheme.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

internal sealed class ThemedListView : ListView
{
    [DllImport("uxtheme", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
    public static extern int SetWindowTheme(IntPtr hwnd, string appName, string idList);

    public ThemedListView()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        DoubleBuffered = true;
        HeaderStyle = ColumnHeaderStyle.Nonclickable;
        BorderStyle = BorderStyle.None;
    }

    /// <summary>
    /// A window handle first exists here, and this runs again if the handle is recreated, so the
    /// theme is reapplied each time.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        SetWindowTheme(Handle, StringTable.Lookup(-61895597), null);
        base.OnHandleCreated(e);
    }
}
