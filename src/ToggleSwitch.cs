/*
 * Draws a fixed-size on/off switch: a rounded track, a gray text label picked by the display state
 * and the on/off value, and a knob whose horizontal position follows animationProgress. A mouse
 * click flips the value through SetToggled, which repaints and calls the handlers registered with
 * AddToggledChangedHandler. A timer, started once the window handle exists, moves
 * animationProgress by 10 per tick toward 100 when on or toward 0 when off, repainting at each
 * step, so the knob slides over ten ticks. OnPaint reads toggled, toggleState and
 * animationProgress, and rebuilds trackBounds on every paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[DefaultEvent("ToggledChanged")]
internal sealed partial class ToggleSwitch : Control
{
	/// <summary>
	/// Chooses, for each end, whether CreateTrackPath draws a half-circle cap or a straight
	/// vertical edge.
	/// </summary>
	public sealed class TrackOptions
	{
		public bool RoundLeft;
		public bool RoundRight;
	}

	public delegate void ToggledChangedHandler();

	/// <summary>
	/// Knob travel from 0 (off) to 100 (on) in steps of 10; only the timer tick changes it.
	/// </summary>
	private int animationProgress;

	private bool toggled;

	private ToggleState toggleState;

	/// <summary>
	/// Recomputed at the start of every paint from the control size; the label and knob positions
	/// are offsets from it.
	/// </summary>
	private Rectangle trackBounds;

	private ToggledChangedHandler toggledChanged;

	/// <summary>
	/// A Windows Forms timer ticks on the UI thread, so the tick handler can change fields and
	/// invalidate without locking.
	/// </summary>
	private System.Windows.Forms.Timer animationTimer = new System.Windows.Forms.Timer { Interval = 1 };

	/// <summary>
	/// The knob is drawn knobSize.Width wide and knobSize.Height - 5 tall, which is 15 by 15; the
	/// track height also uses knobSize.Height - 5.
	/// </summary>
	private Size knobSize = new Size(15, 20);

	public ToggleSwitch()
	{
		// Owner-drawn, double-buffered and repainted on resize so the animated repaints don't
		// flicker.
		SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, value: true);
		animationTimer.Tick += OnAnimationTimerTick;
	}

	/// <summary>
	/// Adds without a lock: it combines the handler with a snapshot of the list and retries through
	/// CompareExchange until no other thread replaced the list in between.
	/// </summary>
	public void AddToggledChangedHandler(ToggledChangedHandler handler)
	{
		ToggledChangedHandler current = toggledChanged;
		ToggledChangedHandler previous;
		do
		{
			previous = current;
			ToggledChangedHandler combined = (ToggledChangedHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange(ref toggledChanged, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Uses the same retry loop with Delegate.Remove; removing a handler that isn't registered
	/// leaves the list unchanged.
	/// </summary>
	public void RemoveToggledChangedHandler(ToggledChangedHandler handler)
	{
		ToggledChangedHandler current = toggledChanged;
		ToggledChangedHandler previous;
		do
		{
			previous = current;
			ToggledChangedHandler remaining = (ToggledChangedHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange(ref toggledChanged, remaining, previous);
		}
		while (current != previous);
	}

	public bool IsToggled()
	{
		return toggled;
	}

	/// <summary>
	/// Calls the handlers on every call, even when the value is unchanged; the knob then moves
	/// later, through the timer.
	/// </summary>
	public void SetToggled(bool value)
	{
		toggled = value;
		Invalidate();
		if (toggledChanged != null)
		{
			toggledChanged();
		}
	}

	public ToggleState GetToggleState()
	{
		return toggleState;
	}

	public void SetToggleState(ToggleState state)
	{
		toggleState = state;
		Invalidate();
	}

	/// <summary>
	/// Starts with a semicircle of diameter bounds.Height on the left, or a straight edge, then a
	/// right semicircle or edge; CloseAllFigures adds the top and bottom lines between the two
	/// ends.
	/// </summary>
	public GraphicsPath CreateTrackPath(Rectangle bounds, TrackOptions options)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		if (options.RoundLeft)
		{
			graphicsPath.AddArc(new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Height), -270f, 180f);
		}
		else
		{
			graphicsPath.AddLine(bounds.X, bounds.Y + bounds.Height, bounds.X, bounds.Y);
		}
		if (options.RoundRight)
		{
			graphicsPath.AddArc(new Rectangle(bounds.X + bounds.Width - bounds.Height, bounds.Y, bounds.Height, bounds.Height), -90f, 180f);
		}
		else
		{
			graphicsPath.AddLine(bounds.X + bounds.Width, bounds.Y, bounds.X + bounds.Width, bounds.Y + bounds.Height);
		}
		graphicsPath.CloseAllFigures();
		return graphicsPath;
	}

	/// <summary>
	/// Overload for integer coordinates; it returns the path typed as object, so callers cast it
	/// back to GraphicsPath.
	/// </summary>
	public object CreateTrackPath(int x, int y, int width, int height, TrackOptions options)
	{
		return CreateTrackPath(new Rectangle(x, y, width, height), options);
	}

	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		// Pins the size to 41 by 23 whatever the layout asks for; all the pixel offsets in OnPaint
		// assume this size.
		base.Width = 41;
		base.Height = 23;
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		// The release of any mouse button inside the control flips the state.
		SetToggled(!IsToggled());
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		animationTimer.Start();
	}

	/// <summary>
	/// Example: switching on from 0 takes ten ticks to reach 100; switching off halfway reverses
	/// from the current value, so the knob never jumps.
	/// </summary>
	private void OnAnimationTimerTick(object sender, EventArgs e)
	{
		if (toggled)
		{
			if (animationProgress < 100)
			{
				animationProgress += 10;
				Invalidate(false);
			}
		}
		else if (animationProgress > 0)
		{
			animationProgress -= 10;
			Invalidate(false);
		}
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		Graphics graphics = e.Graphics;
		// Clears with the parent's colour so the corners outside the rounded track blend in; this
		// needs Parent to be set.
		graphics.Clear(Parent.BackColor);
		LinearGradientBrush trackBrush = new LinearGradientBrush(new Point(0, checked((int)Math.Round((double)Height / 2.0 - (double)knobSize.Height / 2.0))), new Point(0, checked((int)Math.Round((double)Height / 2.0 + (double)knobSize.Height / 2.0))), Color.FromArgb(250, 250, 250), Color.FromArgb(240, 240, 240));
		// At the fixed 41 by 23 size this gives (8, 10, 20, 2).
		trackBounds = new Rectangle(8, 10, checked(Width - 21), checked(Height - 21));
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		// Track top is round(11.5 - 10) = 2, width 40 and height 15; the same outline is filled
		// and then stroked.
		graphics.FillPath(trackBrush, (GraphicsPath)CreateTrackPath(0, checked((int)Math.Round((double)Height / 2.0 - (double)knobSize.Height / 2.0)), checked(Width - 1), checked(knobSize.Height - 5), new TrackOptions
		{
			RoundLeft = true,
			RoundRight = true
		}));
		graphics.DrawPath(new Pen(Color.FromArgb(177, 177, 176)), (GraphicsPath)CreateTrackPath(0, checked((int)Math.Round((double)Height / 2.0 - (double)knobSize.Height / 2.0)), checked(Width - 1), checked(knobSize.Height - 5), new TrackOptions
		{
			RoundLeft = true,
			RoundRight = true
		}));
		trackBrush.Dispose();
		// Picks a pair of labels for a state value of 0, 1 or 2; any other value draws no label.
		// The "on" text is centred at trackBounds.X + 7, left of the knob, and the "off" text at X
		// + 18, right of it.
		switch ((int)GetToggleState())
		{
		case 0:
			if (IsToggled())
			{
				graphics.DrawString(StringTable.Lookup(-61942566), new Font(StringTable.Lookup(-61946026), 7f), Brushes.Gray, checked(trackBounds.X + 7), trackBounds.Y, new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				});
			}
			else
			{
				graphics.DrawString(StringTable.Lookup(-61942573), new Font(StringTable.Lookup(-61946026), 7f), Brushes.Gray, checked(trackBounds.X + 18), trackBounds.Y, new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				});
			}
			break;
		case 1:
			if (IsToggled())
			{
				graphics.DrawString(StringTable.Lookup(-61895659), new Font(StringTable.Lookup(-61946026), 7f), Brushes.Gray, checked(trackBounds.X + 7), trackBounds.Y, new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				});
			}
			else
			{
				graphics.DrawString(StringTable.Lookup(-61895652), new Font(StringTable.Lookup(-61946026), 7f), Brushes.Gray, checked(trackBounds.X + 18), trackBounds.Y, new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				});
			}
			break;
		case 2:
			if (IsToggled())
			{
				graphics.DrawString(StringTable.Lookup(-61946690), new Font(StringTable.Lookup(-61946026), 7f), Brushes.Gray, checked(trackBounds.X + 7), trackBounds.Y, new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				});
			}
			else
			{
				graphics.DrawString(StringTable.Lookup(-61946714), new Font(StringTable.Lookup(-61946026), 7f), Brushes.Gray, checked(trackBounds.X + 18), trackBounds.Y, new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				});
			}
			break;
		}
		checked
		{
			// x = 8 + round(20 * progress / 80) - 8, so progress 0 gives 0 and progress 100 gives
			// 25, and the 15-wide knob then ends at pixel 40; y = 10 + 1 - 9 = 2, which matches
			// the track top.
			graphics.FillEllipse(new SolidBrush(Color.FromArgb(249, 249, 249)), trackBounds.X + (int)Math.Round((double)trackBounds.Width * ((double)animationProgress / 80.0)) - (int)Math.Round((double)knobSize.Width / 2.0), trackBounds.Y + (int)Math.Round((double)trackBounds.Height / 2.0) - (int)Math.Round((double)knobSize.Height / 2.0 - 1.0), knobSize.Width, knobSize.Height - 5);
		}
		checked
		{
			// Draws the outline at the same position as the filled knob.
			graphics.DrawEllipse(new Pen(Color.FromArgb(177, 177, 176)), trackBounds.X + (int)Math.Round((double)trackBounds.Width * ((double)animationProgress / 80.0) - (double)(int)Math.Round((double)knobSize.Width / 2.0)), trackBounds.Y + (int)Math.Round((double)trackBounds.Height / 2.0) - (int)Math.Round((double)knobSize.Height / 2.0 - 1.0), knobSize.Width, knobSize.Height - 5);
		}
	}
}
