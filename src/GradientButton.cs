/*
 * Draws a custom button control: a rounded rectangle filled with an orange vertical gradient, an
 * optional image placed by a ContentAlignment, and the control text aligned horizontally and
 * centered vertically. OnResize builds the outline path and the brushes for the current size, and
 * OnPaint draws with them, so painting depends on a resize having run with positive width and
 * height. A state field switches between the normal look and a flat, deeper pressed look: pressing
 * a mouse button sets it, and releasing the button or leaving the control clears it. Each setter
 * stores its value and calls Invalidate, so the next paint shows the change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal sealed class GradientButton : Control
{
    /// <summary>
    /// 0 draws the normal look and 1 the pressed look. Only the mouse handlers change it, and
    /// OnPaint draws no button for any other value.
    /// </summary>
    private int state;

    /// <summary>
    /// Rounded outline rebuilt on each resize; both the fill and the border use it.
    /// </summary>
    private GraphicsPath path;

    private LinearGradientBrush normalBrush;

    private LinearGradientBrush pressedBrush;

    private LinearGradientBrush pressedBorderBrush;

    /// <summary>
    /// Covers the whole client area, so the text is laid out without regard to the image and the
    /// two can overlap.
    /// </summary>
    private Rectangle textRectangle;

    private Pen normalPen;

    private Pen pressedPen;

    private Image image;

    /// <summary>
    /// Natural size of the current image, or Size.Empty when there is none; the image is always
    /// drawn at this size, never scaled to the control.
    /// </summary>
    private Size imageSize;

    public GradientButton()
    {
        // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw
        // everything into a buffer without flicker, and SupportsTransparentBackColor allows the
        // Transparent back color set next, so the parent shows outside the rounded corners.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        this.BackColor = Color.Transparent;
        this.DoubleBuffered = true;
        this.Font = new Font(StringTable.Lookup(-61946026), 11, FontStyle.Bold);
        // This goes through the overridden ForeColor setter, so it replaces the 150,150,150
        // initial value of foreColor before the first paint.
        this.ForeColor = Color.FromArgb(76, 76, 76);
        // Changing Size from the control's default raises the resize handling, which builds the
        // path and brushes that OnPaint needs.
        this.Size = new Size(177, 30);
        this.textAlignment = StringAlignment.Center;
        // Border pen for the normal look. OnResize builds the pressed pen from a brush of the same
        // color, so the border color is the same in both states.
        this.normalPen = new Pen(Color.FromArgb(162, 120, 101));
    }

    public Image GetImage()
    {
        Image a = this.image;

        return a;
    }

    /// <summary>
    /// Storing the image size here lets OnPaint place and draw the image without asking the image
    /// each time; null clears both.
    /// </summary>
    public void SetImage(Image a)
    {
        if ((a == null))
        {
            this.imageSize = Size.Empty;
        }
        else
        {
            this.imageSize = a.Size;
        }

        this.image = a;
        this.Invalidate();
    }

    protected Size GetImageSize()
    {
        Size a = this.imageSize;

        return a;
    }

    /// <summary>
    /// Horizontal alignment of the text only; OnPaint always centers the text vertically.
    /// </summary>
    private StringAlignment textAlignment = StringAlignment.Center;

    /// <summary>
    /// Backing value for the ForeColor override, which does not pass the color on to the base
    /// Control property.
    /// </summary>
    private Color foreColor = Color.FromArgb(150, 150, 150);

    /// <summary>
    /// Default image placement: vertically centered, 2 pixels from the left edge.
    /// </summary>
    private ContentAlignment imageAlignment = ContentAlignment.MiddleLeft;

    public ContentAlignment GetImageAlignment()
    {
        ContentAlignment a = this.imageAlignment;

        return a;
    }

    public void SetImageAlignment(ContentAlignment a)
    {
        this.imageAlignment = a;
        this.Invalidate();
    }

    public StringAlignment GetTextAlignment()
    {
        StringAlignment a = this.textAlignment;

        return a;
    }

    public void SetTextAlignment(StringAlignment a)
    {
        this.textAlignment = a;
        this.Invalidate();
    }

    public override Color ForeColor
    {
        get
        {
            Color a = this.foreColor;

            return a;
        }
        set
        {
            this.foreColor = value;
            this.Invalidate();
        }
    }

    /// <summary>
    /// Finds the top-left corner that aligns an image of the given size inside area: Near sits 2
    /// pixels from the start edge, Far 2 pixels from the end edge, and Center splits the free
    /// space. Example: area 177 by 30 and image 16 by 16 with MiddleLeft give Alignment Near and
    /// LineAlignment Center, so X is 2 and Y is (30 - 16) / 2 = 7.
    /// </summary>
    private static PointF GetImageLocation(StringFormat format, SizeF area, SizeF size)
    {
        PointF location = default(PointF);
        StringAlignment alignment = format.Alignment;

        switch (alignment)
        {
            case StringAlignment.Center:

                location.X = Convert.ToSingle((area.Width - size.Width) / 2);
                break;

            case StringAlignment.Far:

                // An image wider than area gives a negative offset, and the image is then drawn
                // partly outside the control.
                location.X = (area.Width - size.Width) - 2;
                break;

            case StringAlignment.Near:

                location.X = 2;
                break;
        }

        StringAlignment lineAlignment = format.LineAlignment;

        switch (lineAlignment)
        {
            case StringAlignment.Center:

                location.Y = Convert.ToSingle((area.Height - size.Height) / 2);
                break;

            case StringAlignment.Far:

                location.Y = (area.Height - size.Height) - 2;
                break;

            case StringAlignment.Near:

                location.Y = 2;
                break;
        }

        PointF result = location;

        return result;
    }

    /// <summary>
    /// Turns one of the nine ContentAlignment values into a StringFormat, with the horizontal part
    /// setting Alignment and the vertical part LineAlignment. The checks against 32 and 256 split
    /// the values into three groups before exact tests: the top row with middle-left and
    /// middle-center, then middle-right and bottom-left, then bottom-center and bottom-right.
    /// </summary>
    private StringFormat ToStringFormat(ContentAlignment alignment)
    {
        // A new StringFormat starts at Near for both alignments, so any value not matched below
        // yields the top-left position.
        StringFormat format = new StringFormat();

        if ((((int)alignment) <= 32))
        {
            switch (alignment)
            {
                case ContentAlignment.MiddleCenter:

                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleLeft:

                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopCenter:

                    format.LineAlignment = StringAlignment.Near;
                    format.Alignment = StringAlignment.Center;
                    break;

                case ContentAlignment.TopLeft:

                    format.LineAlignment = StringAlignment.Near;
                    format.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:

                    format.LineAlignment = StringAlignment.Near;
                    format.Alignment = StringAlignment.Far;
                    break;
            }
        }
        else if ((((int)alignment) <= 256))
        {
            if ((alignment != ContentAlignment.MiddleRight))
            {
                if ((alignment == ContentAlignment.BottomLeft))
                {
                    format.LineAlignment = StringAlignment.Far;
                    format.Alignment = StringAlignment.Near;
                }
            }
            else
            {
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Far;
            }
        }
        else if ((alignment != ContentAlignment.BottomCenter))
        {
            if ((alignment == ContentAlignment.BottomRight))
            {
                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Far;
            }
        }
        else
        {
            format.LineAlignment = StringAlignment.Far;
            format.Alignment = StringAlignment.Center;
        }

        StringFormat result = format;

        return result;
    }

    protected override void OnMouseUp(MouseEventArgs a)
    {
        this.state = 0;
        this.Invalidate();
        base.OnMouseUp(a);
    }

    protected override void OnMouseDown(MouseEventArgs a)
    {
        // The pressed state is set before Invalidate so the repaint shows the deeper fill, and the
        // base call then raises MouseDown for subscribers.
        this.state = 1;
        this.Focus();
        this.Invalidate();
        base.OnMouseDown(a);
    }

    protected override void OnMouseLeave(EventArgs a)
    {
        // Leaving the control while the button is held returns it to the normal look, even though
        // the mouse button may still be down.
        this.state = 0;
        this.Invalidate();
        base.OnMouseLeave(a);
    }

    protected override void OnTextChanged(EventArgs a)
    {
        // The text is drawn only in OnPaint, so a text change needs an explicit repaint.
        this.Invalidate();
        base.OnTextChanged(a);
    }

    protected override void OnResize(EventArgs a)
    {
        // LinearGradientBrush rejects a rectangle with zero width or height, so the path and
        // brushes are rebuilt only while both sides are positive. A fresh path each time keeps
        // arcs from the previous size out of the outline.
        if (((this.Width > 0) && (this.Height > 0)))
        {
            this.path = new GraphicsPath();
            this.textRectangle = new Rectangle(0, 0, this.Width, this.Height);
            // An angle of 90 runs the gradient from top to bottom, from the lighter orange at the
            // top edge to the deeper one at the bottom. The pressed brush uses that deeper color
            // at both ends, which gives a flat fill.
            this.normalBrush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(253, 175, 143), Color.FromArgb(244, 146, 106), 90);
            this.pressedBrush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(244, 146, 106), Color.FromArgb(244, 146, 106), 90);
            this.pressedBorderBrush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(162, 120, 101), Color.FromArgb(162, 120, 101), 90);
            this.pressedPen = new Pen(this.pressedBorderBrush);
        }

        GraphicsPath p = this.path;
        // Four 10 by 10 corner arcs joined by CloseAllFigures make the rounded outline, and the
        // right and bottom arcs start at size minus 11 so the border stays inside the control.
        // Example: at 177 by 30 the right arcs start at x 166 and end at 176, and the bottom arcs
        // start at y 19 and end at 29.
        p.AddArc(0, 0, 10, 10, 180, 90);
        p.AddArc((this.Width - 11), 0, 10, 10, -90, 90);
        p.AddArc((this.Width - 11), (this.Height - 11), 10, 10, 0, 90);
        p.AddArc(0, (this.Height - 11), 10, 10, 90, 90);
        p.CloseAllFigures();
        this.Invalidate();
        base.OnResize(a);
    }

    protected override void OnPaint(PaintEventArgs a)
    {
        Graphics g = a.Graphics;
        g.SmoothingMode = SmoothingMode.HighQuality;
        // The image position is worked out once per paint from the current image alignment and
        // size, and both states use it.
        PointF imageLocation = GetImageLocation(this.ToStringFormat(this.GetImageAlignment()), this.Size, this.GetImageSize());

        switch (this.state)
        {
            case 0:

                // The fill comes before the border so the outline isn't covered, and the image is
                // drawn before the text so the text sits on top.
                g.FillPath(this.normalBrush, this.path);
                g.DrawPath(this.normalPen, this.path);

                if ((this.GetImage() == null))
                {
                    g.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.textRectangle, new StringFormat() { Alignment = this.textAlignment, LineAlignment = StringAlignment.Center });
                }
                else
                {
                    g.DrawImage(this.image, imageLocation.X, imageLocation.Y, this.GetImageSize().Width, this.GetImageSize().Height);
                    g.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.textRectangle, new StringFormat() { Alignment = this.textAlignment, LineAlignment = StringAlignment.Center });
                }

                break;

            case 1:

                // Pressed look: a flat deeper fill with a border in the same color as the normal
                // border.
                g.FillPath(this.pressedBrush, this.path);
                g.DrawPath(this.pressedPen, this.path);

                if ((this.GetImage() == null))
                {
                    g.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.textRectangle, new StringFormat() { Alignment = this.textAlignment, LineAlignment = StringAlignment.Center });
                }
                else
                {
                    g.DrawImage(this.image, imageLocation.X, imageLocation.Y, this.GetImageSize().Width, this.GetImageSize().Height);
                    g.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), this.textRectangle, new StringFormat() { Alignment = this.textAlignment, LineAlignment = StringAlignment.Center });
                }

                break;
        }

        // base.OnPaint runs last, so Paint event handlers draw on top of the button.
        base.OnPaint(a);
    }
}
