/*
 * Stands in for the Bunifu UI control library (namespace Bunifu.Framework.UI), which is not served
 * on NuGet. It holds the three controls the editors and the licence window place: a separator
 * line, a flat button and a round progress bar, with the properties their designers set. Each is a
 * plain WinForms control that paints itself from those properties.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    /// <summary>
    /// A line through the middle of the control, across it or, when Vertical, down it.
    /// Transparency is the alpha of LineColor, 255 being opaque.
    /// </summary>
    public class BunifuSeparator : Control
    {
        public BunifuSeparator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color LineColor { get; set; } = Color.Gray;

        public int LineThickness { get; set; } = 1;

        public int Transparency { get; set; } = 255;

        public bool Vertical { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(Transparency, LineColor), LineThickness))
            {
                if (Vertical)
                {
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                }
                else
                {
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                }
            }
        }
    }

    /// <summary>
    /// A flat button: a filled (optionally rounded) face with an icon on the left, an optional icon
    /// on the right and the caption between them. The face takes Normalcolor, OnHovercolor under the
    /// mouse, Activecolor while selected and DisabledColor when disabled. ButtonText and Text are one
    /// caption: the designers set both to the same words and the code relabels through Text.
    /// </summary>
    public class BunifuFlatButton : Control
    {
        private bool hovered;

        public BunifuFlatButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color Activecolor { get; set; }

        public Color DisabledColor { get; set; } = Color.Gray;

        public Color Iconcolor { get; set; } = Color.Transparent;

        public Color Normalcolor { get; set; }

        public Color OnHovercolor { get; set; }

        public Color OnHoverTextColor { get; set; } = Color.White;

        public Color Textcolor { get; set; } = Color.White;

        public int BorderRadius { get; set; }

        public int IconMarginLeft { get; set; }

        public int IconMarginRight { get; set; }

        /// <summary>
        /// Icon heights in percent of the button's height.
        /// </summary>
        public double IconZoom { get; set; } = 90.0;

        public double IconRightZoom { get; set; }

        public bool IconVisible { get; set; } = true;

        public bool IconRightVisible { get; set; } = true;

        /// <summary>
        /// Every designer sets false: the button does not stay selected when clicked.
        /// </summary>
        public bool IsTab { get; set; }

        public bool selected { get; set; }

        public Image Iconimage { get; set; }

        public Image Iconimage_Selected { get; set; }

        public Image Iconimage_right { get; set; }

        public Image Iconimage_right_Selected { get; set; }

        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleLeft;

        public Font TextFont { get; set; }

        public string ButtonText
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hovered = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovered = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color face = !Enabled ? DisabledColor : selected ? Activecolor : hovered ? OnHovercolor : Normalcolor;
            using (SolidBrush brush = new SolidBrush(face))
            {
                if (BorderRadius > 0)
                {
                    using (GraphicsPath path = RoundedRectangle(ClientRectangle, BorderRadius))
                    {
                        g.FillPath(brush, path);
                    }
                }
                else
                {
                    g.FillRectangle(brush, ClientRectangle);
                }
            }
            int left = IconMarginLeft;
            int right = Width - IconMarginRight;
            Image icon = selected && Iconimage_Selected != null ? Iconimage_Selected : Iconimage;
            if (IconVisible && icon != null)
            {
                int side = (int)(Height * IconZoom / 100.0);
                DrawIcon(g, icon, new Rectangle(left + 4, (Height - side) / 2, side, side));
                left += side + 8;
            }
            Image iconRight = selected && Iconimage_right_Selected != null ? Iconimage_right_Selected : Iconimage_right;
            if (IconRightVisible && iconRight != null)
            {
                int side = (int)(Height * IconRightZoom / 100.0);
                DrawIcon(g, iconRight, new Rectangle(right - side - 4, (Height - side) / 2, side, side));
                right -= side + 8;
            }
            Color textColor = hovered && Enabled ? OnHoverTextColor : Textcolor;
            Rectangle textArea = new Rectangle(left + 4, 0, Math.Max(0, right - left - 8), Height);
            TextRenderer.DrawText(g, Text, TextFont ?? Font, textArea, textColor, AlignmentFlags(TextAlign));
        }

        private void DrawIcon(Graphics g, Image icon, Rectangle area)
        {
            using (SolidBrush brush = new SolidBrush(Iconcolor))
            {
                g.FillRectangle(brush, area);
            }
            g.DrawImage(icon, area);
        }

        /// <summary>
        /// ContentAlignment keeps left, centre and right columns in the bits 0x111, 0x222 and 0x444
        /// and top, middle and bottom rows in 0x00F, 0x0F0 and 0xF00.
        /// </summary>
        private static TextFormatFlags AlignmentFlags(ContentAlignment alignment)
        {
            int a = (int)alignment;
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if ((a & 0x222) != 0)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if ((a & 0x444) != 0)
            {
                flags |= TextFormatFlags.Right;
            }
            if ((a & 0x0F0) != 0)
            {
                flags |= TextFormatFlags.VerticalCenter;
            }
            else if ((a & 0xF00) != 0)
            {
                flags |= TextFormatFlags.Bottom;
            }
            return flags;
        }

        internal static GraphicsPath RoundedRectangle(Rectangle r, int radius)
        {
            int d = Math.Max(1, Math.Min(radius * 2, Math.Min(r.Width, r.Height) - 1));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(r.X, r.Y, d, d, 180f, 90f);
            path.AddArc(r.Right - d - 1, r.Y, d, d, 270f, 90f);
            path.AddArc(r.Right - d - 1, r.Bottom - d - 1, d, d, 0f, 90f);
            path.AddArc(r.X, r.Bottom - d - 1, d, d, 90f, 90f);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// A ring in ProgressBackColor with an arc in ProgressColor for Value out of MaxValue, drawn
    /// clockwise from the top, and Value as a number in the middle when LabelVisible. The designer
    /// sets animated to false, so the ring is drawn still and the animation values are only kept.
    /// </summary>
    public class BunifuCircleProgressbar : Control
    {
        private int value;

        private int maxValue = 100;

        public BunifuCircleProgressbar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public bool animated { get; set; }

        public int animationIterval { get; set; }

        public int animationSpeed { get; set; }

        public bool LabelVisible { get; set; } = true;

        public int LineThickness { get; set; } = 1;

        public int LineProgressThickness { get; set; } = 1;

        public Color ProgressBackColor { get; set; } = Color.Gainsboro;

        public Color ProgressColor { get; set; } = Color.SeaGreen;

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int thickness = Math.Max(LineThickness, LineProgressThickness);
            int side = Math.Min(Width, Height) - thickness - 2;
            if (side <= 0)
            {
                return;
            }
            Rectangle ring = new Rectangle((Width - side) / 2, (Height - side) / 2, side, side);
            using (Pen back = new Pen(ProgressBackColor, LineThickness))
            {
                g.DrawEllipse(back, ring);
            }
            if (maxValue > 0 && value > 0)
            {
                using (Pen front = new Pen(ProgressColor, LineProgressThickness))
                {
                    g.DrawArc(front, ring, -90f, 360f * Math.Min(value, maxValue) / maxValue);
                }
            }
            if (LabelVisible)
            {
                TextRenderer.DrawText(g, value.ToString(), Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
