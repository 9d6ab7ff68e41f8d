/*
 * Draws a small orange gradient rounded box with a caption to its right, and flips a checked flag
 * on each click, drawing a white mark over the box while the flag is set. OnResize builds the box
 * path and brush that OnPaint uses, so painting relies on a resize having happened first; the
 * constructor's size assignment provides one. OnClick and SetChecked both change the flag, raise
 * the CheckedChanged handlers with only the sender, and repaint. Subscribers read the new state
 * through GetChecked.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

[DefaultEvent("CheckedChanged")]
internal sealed class GradientToggleButton : Control
{
    protected override void OnClick(EventArgs e)
    {
        // The flag flips before the handlers run, so a handler that calls GetChecked already sees
        // the new state.
        this.isChecked = !this.isChecked;
        if (this.checkedChanged != null)
        {
            this.checkedChanged(this);
        }
        base.Focus();
        base.Invalidate();
        base.OnClick(e);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.Invalidate();
        base.OnTextChanged(e);
    }

    protected override void OnResize(EventArgs e)
    {
        // A zero width or height skips the rebuild and keeps the previous path and brush.
        if (this.Width > 0 && this.Height > 0)
        {
            this.buttonPath = new GraphicsPath();
            this.textBounds = new Rectangle(17, 0, base.Width, base.Height + 1);
            this.clientBounds = new Rectangle(0, 0, base.Width, base.Height);
            // The 25-pixel gradient square runs top to bottom (90 degrees) and covers the 14-pixel
            // box that the arcs below trace.
            this.fillBrush = new LinearGradientBrush(new Rectangle(0, 0, 25, 25), Color.FromArgb(213, 85, 32), Color.FromArgb(224, 123, 82), 90f);
            GraphicsPath graphicsPath = this.buttonPath;
            // Four 7-pixel arcs, one per corner, join into a rounded square spanning 0 to 14 on
            // both axes.
            graphicsPath.AddArc(0, 0, 7, 7, 180f, 90f);
            graphicsPath.AddArc(7, 0, 7, 7, -90f, 90f);
            graphicsPath.AddArc(7, 7, 7, 7, 0f, 90f);
            graphicsPath.AddArc(0, 7, 7, 7, 90f, 90f);
            graphicsPath.CloseAllFigures();
            // Height is forced to 15 whatever the caller set. If this changes the height, OnResize
            // runs again and rebuilds at 15, and on that pass the height is already 15, so it
            // stops.
            base.Height = 15;
        }
        base.Invalidate();
        base.OnResize(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics graphics = e.Graphics;
        // Clearing to the parent's colour stands in for transparency, so the control must have a
        // parent when it paints.
        graphics.Clear(base.Parent.BackColor);
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.FillPath(this.fillBrush, this.buttonPath);
        graphics.DrawPath(new Pen(Color.FromArgb(182, 88, 55)), this.buttonPath);
        // The caption starts at x 17, just past the 14-pixel box, and is centred vertically.
        graphics.DrawString(this.Text, this.Font, new SolidBrush(Color.FromArgb(76, 76, 95)), new Rectangle(17, 0, base.Width, base.Height - 1), new StringFormat
        {
            LineAlignment = StringAlignment.Center
        });
        bool a = this.GetChecked();
        if (a)
        {
            // The mark is drawn from x -2 in a 12-point font so that it lands over the box.
            graphics.DrawString(StringTable.Lookup(-61946041), new Font(StringTable.Lookup(-61946033), 12f), new SolidBrush(Color.FromArgb(255, 255, 255)), new Rectangle(-2, 1, base.Width, base.Height + 2), new StringFormat
            {
                LineAlignment = StringAlignment.Center
            });
        }
        e.Dispose();
    }

    public GradientToggleButton()
    {
        base.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        base.BackColor = Color.Transparent;
        this.DoubleBuffered = true;
        base.Font = new Font(StringTable.Lookup(-61946026), 12f);
        base.Size = new Size(171, 26);
    }

    public void AddCheckedChangedHandler(GradientToggleButton.CheckedChangedHandler value)
    {
        GradientToggleButton.CheckedChangedHandler current = this.checkedChanged;
        GradientToggleButton.CheckedChangedHandler expected;
        do
        {
            expected = current;
            GradientToggleButton.CheckedChangedHandler combined = (GradientToggleButton.CheckedChangedHandler)Delegate.Combine(expected, value);
            // CompareExchange stores the combined list only if no other thread replaced the field
            // since it was read; otherwise the loop retries with the newer list.
            current = Interlocked.CompareExchange<GradientToggleButton.CheckedChangedHandler>(ref this.checkedChanged, combined, expected);
        }
        while (current != expected);
    }

    public void RemoveCheckedChangedHandler(GradientToggleButton.CheckedChangedHandler value)
    {
        GradientToggleButton.CheckedChangedHandler current = this.checkedChanged;
        GradientToggleButton.CheckedChangedHandler expected;
        do
        {
            expected = current;
            GradientToggleButton.CheckedChangedHandler remaining = (GradientToggleButton.CheckedChangedHandler)Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<GradientToggleButton.CheckedChangedHandler>(ref this.checkedChanged, remaining, expected);
        }
        while (current != expected);
    }

    public bool GetChecked()
    {
        return this.isChecked;
    }

    public void SetChecked(bool value)
    {
        this.isChecked = value;
        // Unlike a click, this raises the handlers even when the value is unchanged, and it does
        // not move focus.
        if (this.checkedChanged != null)
        {
            this.checkedChanged(this);
        }
        base.Invalidate();
    }

    private GraphicsPath buttonPath;

    private LinearGradientBrush fillBrush;

    private Rectangle textBounds;

    private Rectangle clientBounds;

    private bool isChecked;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private GradientToggleButton.CheckedChangedHandler checkedChanged;

    public delegate void CheckedChangedHandler(object sender);
}
