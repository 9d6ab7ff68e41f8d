[global::System.ComponentModel.DefaultEvent("ValueChanged")]
internal sealed partial class ValueSlider : global::System.Windows.Forms.Control
{
    public delegate void ValueChangedHandler();
    /// <summary>
    /// Rounded outline of the track; rebuilt on every paint and used both as the clip for the fill
    /// and as the drawn border.
    /// </summary>
    private global::System.Drawing.Drawing2D.GraphicsPath _outerPath;
    /// <summary>
    /// Rounded outline of the thumb, rebuilt from _sliderRect on every paint.
    /// </summary>
    private global::System.Drawing.Drawing2D.GraphicsPath _innerPath;

    private global::System.Drawing.Rectangle _trackRect;

    private global::System.Drawing.Rectangle _sliderRect;

    private global::System.Drawing.Drawing2D.LinearGradientBrush _trackBrush;

    private global::System.Drawing.Drawing2D.LinearGradientBrush _sliderBrush;

    private bool _mouseDown;

    /// <summary>
    /// Left x of the 10-pixel-wide thumb, recomputed from the value in OnMouseDown and OnPaint.
    /// </summary>
    private int _offset;

    /// <summary>
    /// Current value; the setters keep it between _min and _max.
    /// </summary>
    private int _sliderPosition;

    private global::System.Drawing.Color _trackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);

    private bool _useGradient = true;

    private bool _showTooltip;

    private bool _flag;

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private ValueChangedHandler _valueChanged;

    /// <summary>
    /// The setters keep _max above _min, so the span _max - _min used as a divisor in mouse and
    /// paint math is always at least 1.
    /// </summary>
    private int _max = 10;

    private int _min = 0;

    private Granularity _granularity = Granularity.Percent;
    public ValueSlider()
    {
        // Double buffering plus all-painting-in-WM_PAINT keeps the full redraw done in OnPaint
        // from flickering, and ResizeRedraw repaints on every size change.
        SetStyle(
            global::System.Windows.Forms.ControlStyles.UserPaint |
            global::System.Windows.Forms.ControlStyles.ResizeRedraw |
            global::System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
            global::System.Windows.Forms.ControlStyles.DoubleBuffer, true);
        _useGradient = true;
        Size = new global::System.Drawing.Size(80, 22);
        MinimumSize = new global::System.Drawing.Size(37, 22);
    }
    /// <summary>
    /// Lock-free subscribe: combines the handler into a fresh delegate and publishes it with
    /// CompareExchange, retrying if another thread changed _valueChanged in between.
    /// </summary>
    public void AddValueChanged(ValueChangedHandler o)
    {
        ValueChangedHandler val;
        ValueChangedHandler val2 = _valueChanged;
        do
        {
            val = val2;
            ValueChangedHandler value = (ValueChangedHandler)global::System.Delegate.Combine(val, o);
            val2 = global::System.Threading.Interlocked.CompareExchange(ref _valueChanged, value, val);
        }
        while ((object)val2 != val);
    }
    /// <summary>
    /// Lock-free unsubscribe, using the same compare-and-swap retry loop as AddValueChanged.
    /// </summary>
    public void RemoveValueChanged(ValueChangedHandler o)
    {
        ValueChangedHandler val;
        ValueChangedHandler val2 = _valueChanged;
        do
        {
            val = val2;
            global::System.Delegate source = global::System.Delegate.Remove(val, o);
            val2 = global::System.Threading.Interlocked.CompareExchange(ref _valueChanged, (ValueChangedHandler)source, val);
        }
        while ((object)val2 != val);
    }
    public int GetMinimum()
    {
        return _min;
    }
    public void SetMinimum(int value)
    {
        // A minimum at or above the maximum is replaced by _max - 10, which keeps min below max;
        // e.g. with max 10, SetMinimum(12) gives min 0.
        if (value >= _max)
        {
            value = _max - 10;
        }
        // Pulls the value up so it stays in the new range; this change does not raise
        // ValueChanged.
        if (_sliderPosition < value)
        {
            _sliderPosition = value;
        }
        this._min = value;
        this.Invalidate();
    }
    public int GetMaximum()
    {
        return _max;
    }
    public void SetMaximum(int value)
    {
        if (value <= _min)
        {
            // Mirror of SetMinimum: with min 0, SetMaximum(0) gives max 10, and a value above the
            // new max is pulled down without raising the event.
            value = _min + 10;
        }
        if (_sliderPosition > value)
        {
            _sliderPosition = value;
        }
        this._max = value;
        this.Invalidate();
    }
    public int GetValue()
    {
        return this._sliderPosition;
    }
    public void SetValue(int value)
    {
        // The comparison uses the raw argument, so an out-of-range value that clamps to the
        // current position still repaints and raises the event.
        if (this._sliderPosition != value)
        {
            if (value < _min)
            {
                this._sliderPosition = _min;
            }
            else
            {
                if (value > _max)
                {
                    this._sliderPosition = _max;
                }
                else
                {
                    this._sliderPosition = value;
                }
            }
            this.Invalidate();
            // Handlers run synchronously on the caller's thread, after the repaint has been
            // requested.
            if (_valueChanged != null)
            {
                _valueChanged();
            }
        }
    }
    public Granularity GetGranularity()
    {
        return _granularity;
    }
    public void SetGranularity(Granularity value)
    {
        _granularity = value;
        this.Invalidate();
    }
    public float GetFraction()
    {
        // Divides the value by the granularity enum's underlying integer; SetFraction is the
        // inverse, rounding back to a whole value before clamping.
        return (float)((double)this._sliderPosition / (double)(int)_granularity);
    }
    public void SetFraction(float value)
    {
        SetValue((int)global::System.Math.Round((double)(value * (int)_granularity)));
    }
    public global::System.Drawing.Color GetTrackColor()
    {
        global::System.Drawing.Color result = this._trackColor;
        return result;
    }
    public void SetTrackColor(global::System.Drawing.Color value)
    {
        this._trackColor = value;
        Invalidate();
    }
    public bool GetShowHatch()
    {
        return _useGradient;
    }
    public void SetShowHatch(bool value)
    {
        _useGradient = value;
        this.Invalidate();
    }
    public bool GetExpanded()
    {
        return _flag;
    }
    public void SetExpanded(bool value)
    {
        // Height 40 leaves room for the value text drawn at y 25 in OnPaint; collapsed controls
        // are 22 pixels tall.
        _flag = value;
        if (this._flag)
        {
            this.Height = 40;
        }
        else
        {
            this.Height = 22;
        }
        Invalidate();
    }
    public bool GetJumpOnClick()
    {
        return _showTooltip;
    }
    public void SetJumpOnClick(bool value)
    {
        _showTooltip = value;
    }
    protected override void OnMouseMove(global::System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseMove(e);
        // Only tracks while a drag began on the thumb and the pointer is between x 0 and Width
        // inclusive.
        if (_mouseDown && e.X > -1 && e.X < this.Width + 1)
        {
            // Maps x linearly onto the range; e.g. min 0, max 10, Width 80, x 40 gives 0 +
            // round(10 * 0.5) = 5.
            SetValue(_min + (int)global::System.Math.Round((double)(_max - _min) * ((double)e.X / (double)this.Width)));
        }
    }
    protected override void OnMouseDown(global::System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (e.Button == global::System.Windows.Forms.MouseButtons.Left)
        {
            // Rebuilds the thumb rectangle at the current value so the hit test matches what was
            // last drawn; Width - 11 keeps a thumb at the maximum inside the control.
            this._offset = (int)global::System.Math.Round((double)(this._sliderPosition - this._min) / (double)(_max - _min) * (this.Width - 11));
            this._sliderRect = new global::System.Drawing.Rectangle(this._offset, 0, 10, 20);
            // A drag starts only if the press lands on the thumb.
            this._mouseDown = this._sliderRect.Contains(e.Location);
            if (_showTooltip)
            {
                // With jump-on-click, any left press moves the value to the clicked x, using the
                // same mapping as OnMouseMove.
                SetValue(_min + (int)global::System.Math.Round((double)(_max - _min) * ((double)e.X / (double)this.Width)));
            }
        }
    }
    protected override void OnMouseUp(global::System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseUp(e);
        _mouseDown = false;
    }
    protected override void OnResize(global::System.EventArgs e)
    {
        base.OnResize(e);
        // Forces the height back to the expanded or collapsed size, so only the width can really
        // be changed.
        if (_flag)
        {
            this.Height = 40;
        }
        else
        {
            this.Height = 22;
        }
    }
    protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);
        global::System.Drawing.Graphics g = e.Graphics;
        global::System.Drawing.Drawing2D.HatchBrush hatchBrush = new global::System.Drawing.Drawing2D.HatchBrush(global::System.Drawing.Drawing2D.HatchStyle.WideDownwardDiagonal, global::System.Drawing.Color.FromArgb(20, global::System.Drawing.Color.Black), global::System.Drawing.Color.Transparent);
        // Needs a parent control, since it takes the parent's background colour.
        g.Clear(Parent.BackColor);
        g.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        _outerPath = RoundedPathFactory.CreateRoundedPath(1, 6, checked(this.Width - 3), 8, 3);
        try
        {
            // E.g. value 5, range 0 to 10, Width 80: round(5 / 10 * 69) = round(34.5) = 34 under
            // banker's rounding; if the checked cast overflows, the previous _offset is kept.
            this._offset = checked((int)global::System.Math.Round((double)(this._sliderPosition - this._min) / (double)(_max - _min) * (this.Width - 11)));
        }
        catch (global::System.Exception)
        {
        }
        this._sliderRect = new global::System.Drawing.Rectangle(this._offset, 0, 10, 20);
        // Clipping to the rounded outline gives the square fill rectangle the track's rounded
        // ends.
        g.SetClip(_outerPath);
        // The filled part runs from x 1 to just under the thumb's right edge, so it grows with the
        // value.
        _trackRect = new global::System.Drawing.Rectangle(1, 7, checked(this._sliderRect.X + this._sliderRect.Width - 2), 7);
        _trackBrush = new global::System.Drawing.Drawing2D.LinearGradientBrush(_trackRect, _trackColor, _trackColor, 90f);
        g.FillRectangle(_trackBrush, _trackRect);
        if (_useGradient)
        {
            // A faint black diagonal hatch laid over the filled part only.
            g.FillRectangle(hatchBrush, _trackRect);
        }
        g.ResetClip();
        g.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        g.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(180, 180, 180)), _outerPath);
        _innerPath = RoundedPathFactory.CreateRoundedPath(_sliderRect, 3);
        // Start and end colours are the same, so the thumb is filled with a flat Control colour.
        _sliderBrush = new global::System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, global::System.Drawing.SystemColors.Control, global::System.Drawing.SystemColors.Control, 90f);
        g.FillPath(_sliderBrush, _innerPath);
        g.DrawPath(new global::System.Drawing.Pen(global::System.Drawing.Color.FromArgb(180, 180, 180)), _innerPath);
        if (_flag)
        {
            // Shows the scaled fraction under the track when expanded.
            g.DrawString(global::System.Convert.ToString(GetFraction()), Font, global::System.Drawing.Brushes.Gray, 0f, 25f);
        }
    }
}
