/*
 * Stands in for the MonoFlat theme controls (namespace MonoFlat), which are not served on NuGet.
 * It holds the label, text box, check box and notification box the editors, the attachment panel
 * and MessageNotificationBox place, with the members their designers set and the code calls. Each
 * is a plain WinForms control: the text box keeps its text in an inner TextBox that takes the
 * typing, and the notification box paints its message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MonoFlat
{
    public class MonoFlat_Label : Label
    {
    }

    public class MonoFlat_CheckBox : CheckBox
    {
    }

    /// <summary>
    /// A framed box around a borderless TextBox, with an optional Image drawn at its left. The text
    /// lives only in the inner box; its TextChanged is raised as this control's TextChanged. A
    /// single-line box is centred in the frame's height, a multiline one fills the frame.
    /// </summary>
    public class MonoFlat_TextBox : Control
    {
        private readonly TextBox box = new TextBox();

        private Image image;

        public MonoFlat_TextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            box.BorderStyle = BorderStyle.None;
            box.TextChanged += (sender, e) => OnTextChanged(e);
            Controls.Add(box);
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public int MaxLength
        {
            get { return box.MaxLength; }
            set { box.MaxLength = value; }
        }

        public bool Multiline
        {
            get { return box.Multiline; }
            set
            {
                box.Multiline = value;
                box.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                FitBox();
            }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return box.UseSystemPasswordChar; }
            set { box.UseSystemPasswordChar = value; }
        }

        public HorizontalAlignment TextAlignment
        {
            get { return box.TextAlign; }
            set { box.TextAlign = value; }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                FitBox();
                Invalidate();
            }
        }

        private int ImageSide
        {
            get { return image == null ? 0 : Math.Min(24, Height - 10); }
        }

        private void FitBox()
        {
            int left = 5 + (ImageSide > 0 ? ImageSide + 5 : 0);
            int width = Math.Max(1, Width - left - 5);
            if (box.Multiline)
            {
                box.Bounds = new Rectangle(left, 5, width, Math.Max(1, Height - 10));
            }
            else
            {
                box.Bounds = new Rectangle(left, (Height - box.Height) / 2, width, box.Height);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitBox();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            box.Font = Font;
            FitBox();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            box.ForeColor = ForeColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            box.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.Window, frame);
            e.Graphics.DrawRectangle(Pens.Silver, frame);
            if (ImageSide > 0)
            {
                int top = box.Multiline ? 5 : (Height - ImageSide) / 2;
                e.Graphics.DrawImage(image, 5, top, ImageSide, ImageSide);
            }
        }
    }

    /// <summary>
    /// A message strip coloured by NotificationType, with an optional Image at its left and, when
    /// ShowCloseButton, an "x" at its right that hides the box until its Text is next set. With
    /// RoundCorners its corners are rounded by BorderCurve pixels.
    /// </summary>
    public class MonoFlat_NotificationBox : Control
    {
        public enum Type
        {
            Notice,
            Error
        }

        private const int CloseSide = 16;

        private Type notificationType;

        public MonoFlat_NotificationBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public int BorderCurve { get; set; }

        public Image Image { get; set; }

        public bool RoundCorners { get; set; }

        public bool ShowCloseButton { get; set; }

        public Type NotificationType
        {
            get { return notificationType; }
            set { notificationType = value; Invalidate(); }
        }

        private Rectangle CloseArea
        {
            get { return new Rectangle(Width - CloseSide - 6, 6, CloseSide, CloseSide); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Visible = true;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ShowCloseButton && CloseArea.Contains(e.Location))
            {
                Visible = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            bool error = notificationType == Type.Error;
            Color fill = error ? Color.FromArgb(250, 222, 222) : Color.FromArgb(222, 235, 250);
            Color ink = error ? Color.FromArgb(140, 30, 30) : Color.FromArgb(30, 70, 130);
            Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(ink))
            {
                if (RoundCorners && BorderCurve > 0)
                {
                    using (System.Drawing.Drawing2D.GraphicsPath path = Bunifu.Framework.UI.BunifuFlatButton.RoundedRectangle(frame, BorderCurve))
                    {
                        g.FillPath(brush, path);
                        g.DrawPath(pen, path);
                    }
                }
                else
                {
                    g.FillRectangle(brush, frame);
                    g.DrawRectangle(pen, frame);
                }
                int left = 8;
                if (Image != null)
                {
                    int side = Math.Min(32, Height - 12);
                    g.DrawImage(Image, left, (Height - side) / 2, side, side);
                    left += side + 8;
                }
                int right = ShowCloseButton ? CloseArea.Left - 4 : Width - 8;
                if (ShowCloseButton)
                {
                    Rectangle x = Rectangle.Inflate(CloseArea, -4, -4);
                    g.DrawLine(pen, x.Left, x.Top, x.Right, x.Bottom);
                    g.DrawLine(pen, x.Left, x.Bottom, x.Right, x.Top);
                }
                TextRenderer.DrawText(g, Text, Font, new Rectangle(left, 0, Math.Max(0, right - left), Height), ink, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
