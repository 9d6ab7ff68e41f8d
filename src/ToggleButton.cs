/*
 * Draws a small checkbox-style control by hand: a rounded box with the Text to its right, plus a
 * glyph when it is checked. A click or SetChecked updates isChecked, calls every handler in
 * checkedChanged with this control as sender, then invalidates so OnPaint redraws. OnResize
 * rebuilds the box path and brush that OnPaint relies on. The constructor's Size assignment runs
 * OnResize once, so both exist before the first paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

[DefaultEvent("CheckedChanged")]
internal sealed class ToggleButton : Control
{
    /// <summary>
    /// Handlers get only the sending control and read the new state through GetChecked.
    /// </summary>
    public delegate void CheckedChangedHandler(object sender);

    private GraphicsPath shape;

    private LinearGradientBrush fillBrush;

    private Rectangle textBounds;

    private Rectangle clientBounds;

    private bool isChecked;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CheckedChangedHandler checkedChanged;

    public ToggleButton()
    {
        // UserPaint with AllPaintingInWmPaint and double buffering means OnPaint alone draws the
        // control, without flicker. SupportsTransparentBackColor is required for the transparent
        // BackColor set next.
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        BackColor = Color.Transparent;
        DoubleBuffered = true;
        Font = new Font(StringTable.Lookup(-61946026), 10f);
        Size = new Size(120, 26);
    }

    /// <summary>
    /// Lock-free add: Combine builds a new list from the snapshot, and CompareExchange stores it
    /// only if no other thread replaced the field in the meantime. Otherwise the loop retries with
    /// the value it found.
    /// </summary>
    public void AddCheckedChangedHandler(CheckedChangedHandler handler)
    {
        var current = checkedChanged;
        CheckedChangedHandler previous;
        do
        {
            previous = current;
            CheckedChangedHandler combined = (CheckedChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref checkedChanged, combined, previous);
        }
        while ((object)current != previous);
    }

    /// <summary>
    /// Mirrors the add loop with Delegate.Remove. Removing a handler that was never added leaves
    /// the list unchanged.
    /// </summary>
    public void RemoveCheckedChangedHandler(CheckedChangedHandler handler)
    {
        var current = checkedChanged;
        CheckedChangedHandler previous;
        do
        {
            previous = current;
            CheckedChangedHandler remaining = (CheckedChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref checkedChanged, remaining, previous);
        }
        while ((object)current != previous);
    }

    public bool GetChecked()
    {
        return isChecked;
    }

    /// <summary>
    /// Handlers run even when value equals the current state, so callers get a notification on
    /// every call.
    /// </summary>
    public void SetChecked(bool value)
    {
        isChecked = value;
        bool hasHandler = checkedChanged != null;
        if (hasHandler)
        {
            checkedChanged.Invoke(this);
        }
        Invalidate();
    }

    /// <summary>
    /// The state flips before handlers run, so they see the new value. base.OnClick runs last,
    /// after the repaint is queued.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
        isChecked = !isChecked;
        bool hasHandler = checkedChanged != null;
        if (hasHandler)
        {
            checkedChanged.Invoke(this);
        }
        Invalidate();
        base.OnClick(e);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        Invalidate();
        base.OnTextChanged(e);
    }

    protected override void OnResize(EventArgs e)
    {
        // A zero width or height skips the rebuild, so the previous path and brush stay in use.
        bool hasSize = Width > 0 && Height > 0;
        if (hasSize)
        {
            shape = new GraphicsPath();
            // Text starts 17 pixels in, just past the 14-pixel box.
            textBounds = new Rectangle(17, 0, Width, Height + 1);
            clientBounds = new Rectangle(0, 0, Width, Height);
            fillBrush = new LinearGradientBrush(new Rectangle(0, 0, 25, 25), Color.FromArgb(250, 250, 250), Color.FromArgb(240, 240, 240), 90f);
            GraphicsPath path = shape;
            // Four 7x7 quarter arcs, going clockwise from the top-left, form a 14x14 box with
            // rounded corners.
            path.AddArc(0, 0, 7, 7, 180f, 90f);
            path.AddArc(7, 0, 7, 7, -90f, 90f);
            path.AddArc(7, 7, 7, 7, 0f, 90f);
            path.AddArc(0, 7, 7, 7, 90f, 90f);
            path.CloseAllFigures();
            // Forcing the height changes the size again, which raises a nested OnResize. That call
            // rebuilds the bounds with the final height of 15, and later calls at height 15 change
            // nothing further.
            Height = 15;
        }
        Invalidate();
        base.OnResize(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics graphics = e.Graphics;
        // Clears with a fixed light gray rather than with BackColor.
        graphics.Clear(Color.FromArgb(246, 246, 246));
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.FillPath(fillBrush, shape);
        graphics.DrawPath(new Pen(Color.FromArgb(160, 160, 160)), shape);
        graphics.DrawString(Text, Font, new SolidBrush(Color.FromArgb(142, 142, 142)), textBounds, new StringFormat
        {
            LineAlignment = StringAlignment.Center
        });
        bool checkedNow = GetChecked();
        if (checkedNow)
        {
            // The glyph is drawn over the box, shifted 2 pixels left and 1 pixel down within the
            // full client area.
            graphics.DrawString(StringTable.Lookup(-61946041), new Font(StringTable.Lookup(-61946033), 14f), new SolidBrush(Color.FromArgb(142, 142, 142)), new Rectangle(-2, 1, Width, Height), new StringFormat
            {
                LineAlignment = StringAlignment.Center
            });
        }
        e.Dispose();
    }
}
