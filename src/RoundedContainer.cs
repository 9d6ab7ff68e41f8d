/*
 * Draws a white panel with a thin gray outline and rounded corners on a transparent background, as
 * a container for other controls. OnResize rebuilds the outline path for the current size, and
 * OnPaint fills and strokes that path on an offscreen bitmap before copying it to the screen.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Json;
using System.Data.SQLite;
using System.Net.Sockets;
using System.Management;
using System.Security.Cryptography;
using System.Security.Authentication;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using System.Drawing.Text;

internal sealed class RoundedContainer : ContainerControl
{
    private GraphicsPath outlinePath;

    public RoundedContainer()
    {
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.BackColor = Color.Transparent;
        this.Size = new Size(187, 117);
        this.Padding = new Padding(5, 5, 5, 5);
        this.DoubleBuffered = true;
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        this.outlinePath = new GraphicsPath();
        var path = this.outlinePath;
        // Each corner is a 10x10 arc, i.e. radius 5. The right and bottom arcs start at Width-11
        // and Height-11, so the outline ends at Width-1 and Height-1 and stays inside the pixels.
        // For the default 187x117, the right arcs span x 176 to 186.
        path.AddArc(0, 0, 10, 10, 180f, 90f);
        path.AddArc(this.Width - 11, 0, 10, 10, -90f, 90f);
        path.AddArc(this.Width - 11, this.Height - 11, 10, 10, 0f, 90f);
        path.AddArc(0, this.Height - 11, 10, 10, 90f, 90f);
        path.CloseAllFigures();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var bitmap = new Bitmap(this.Width, this.Height);
        var graphics = Graphics.FromImage(bitmap);
        graphics.SmoothingMode = SmoothingMode.HighQuality;
        graphics.Clear(Color.Transparent);
        graphics.FillPath(Brushes.White, this.outlinePath);
        graphics.DrawPath(new Pen(Color.FromArgb(180, 180, 180)), this.outlinePath);
        graphics.Dispose();
        e.Graphics.DrawImage(bitmap, 0, 0);
        bitmap.Dispose();
    }
}
