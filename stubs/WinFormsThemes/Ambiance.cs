/*
 * Stands in for the Ambiance theme controls (namespace Ambiance), which are not served on NuGet.
 * It holds the label the processing windows show their status in and the theme container that
 * fills the borderless licence window: the container paints the window's frame with its Text as
 * the title, and lets the user move the window by that title (and size it from the lower right
 * corner when Sizable).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ambiance
{
    public class Ambiance_Label : Label
    {
    }

    /// <summary>
    /// The title bar is the strip above the content, Padding.Top pixels high. StartPosition is
    /// handed to the form the container is put on. With SmartBounds a moved window stays inside the
    /// screen's working area.
    /// </summary>
    public class Ambiance_ThemeContainer : ContainerControl
    {
        private const int GripSide = 12;

        /// <summary>
        /// 1 while the title bar is dragged, 2 while the corner grip is, otherwise 0.
        /// </summary>
        private int dragMode;

        private Point grab;

        public Ambiance_ThemeContainer()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public bool RoundCorners { get; set; }

        public bool Sizable { get; set; }

        public bool SmartBounds { get; set; }

        public FormStartPosition StartPosition { get; set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = Parent as Form;
            if (form != null)
            {
                form.StartPosition = StartPosition;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form form = FindForm();
            if (form == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (e.Y < Padding.Top)
            {
                dragMode = 1;
                grab = new Point(Cursor.Position.X - form.Left, Cursor.Position.Y - form.Top);
            }
            else if (Sizable && e.X >= Width - GripSide && e.Y >= Height - GripSide)
            {
                dragMode = 2;
                grab = new Point(form.Width - Cursor.Position.X, form.Height - Cursor.Position.Y);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (form == null || dragMode == 0)
            {
                return;
            }
            if (dragMode == 2)
            {
                form.Size = new Size(Cursor.Position.X + grab.X, Cursor.Position.Y + grab.Y);
                return;
            }
            Point location = new Point(Cursor.Position.X - grab.X, Cursor.Position.Y - grab.Y);
            if (SmartBounds)
            {
                Rectangle area = Screen.FromPoint(Cursor.Position).WorkingArea;
                location.X = Math.Max(area.Left, Math.Min(location.X, area.Right - form.Width));
                location.Y = Math.Max(area.Top, Math.Min(location.Y, area.Bottom - form.Height));
            }
            form.Location = location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragMode = 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Font titleFont = new Font(Font.FontFamily, 12f))
            {
                TextRenderer.DrawText(g, Text, titleFont, new Rectangle(0, 0, Width, Padding.Top), Color.FromArgb(76, 76, 76), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            if (RoundCorners)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = Bunifu.Framework.UI.BunifuFlatButton.RoundedRectangle(frame, 7))
                {
                    g.DrawPath(Pens.Gray, path);
                }
            }
            else
            {
                g.DrawRectangle(Pens.Gray, frame);
            }
        }
    }
}
