/*
 * Round red badge control that paints its number in a circle at a fixed 20×20 size. The value is
 * clamped to a maximum (99 by default), and each setter calls Invalidate so the badge repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal sealed class NotificationBadge : Control
{
    private int badgeValue;
    private int maximumValue = 99;

    public NotificationBadge()
    {
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        SetStyle(ControlStyles.UserPaint, true);
        Text = null;
        DoubleBuffered = true;
    }

    /// <summary>
    /// Both branches yield badgeValue, so this simply returns the stored value.
    /// </summary>
    public int GetBadgeValue()
    {
        bool isZero = badgeValue == 0;
        int value;
        if (isZero)
        {
            value = 0;
        }
        else
        {
            value = badgeValue;
        }
        return value;
    }

    /// <summary>
    /// Only the upper bound is enforced; negative values are stored as given. For example, 150 with
    /// the default maximum stores 99.
    /// </summary>
    public void SetBadgeValue(int value)
    {
        bool exceedsMaximum = value > maximumValue;
        if (exceedsMaximum)
        {
            value = maximumValue;
        }
        badgeValue = value;
        Invalidate();
    }

    public int GetMaximumValue()
    {
        return maximumValue;
    }

    /// <summary>
    /// Lowering the maximum below the current value lowers the value too, e.g. value 50 then
    /// maximum 20 gives 20. Raising it later does not restore 50.
    /// </summary>
    public void SetMaximumValue(int value)
    {
        bool belowCurrent = value < badgeValue;
        if (belowCurrent)
        {
            badgeValue = value;
        }
        maximumValue = value;
        Invalidate();
    }

    /// <summary>
    /// Any resize is forced back to 20×20, so a size set from outside does not stick.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        Height = 20;
        Width = 20;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var graphics = e.Graphics;
        var text = badgeValue.ToString();
        graphics.Clear(BackColor);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        // The circle is 18×18 inside the 20-pixel control. The text rectangle is Width - 2 wide so
        // the number centers on the circle rather than on the control.
        LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(new Point(0, 0), new
Size(18, 20)), Color.FromArgb(197, 69, 68), Color.FromArgb(176, 52, 52), 90f);
        graphics.FillEllipse(brush, new Rectangle(new Point(0, 0), new Size(18, 18)));
        graphics.DrawEllipse(new Pen(Color.FromArgb(205, 70, 66)), new Rectangle(new Point(0, 0), new Size(18, 18)));
        graphics.DrawString(text, new Font(StringTable.Lookup(-61946026), 8F, FontStyle.Bold), new SolidBrush(Color.FromArgb(255,
255, 253)), new Rectangle(0, 0, this.Width - 2, this.Height), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        brush.Dispose();
    }
}
