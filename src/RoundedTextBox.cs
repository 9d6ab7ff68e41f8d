/*
 * Draws a rounded white frame around an embedded RichTextBox and forwards text, font, color and
 * editing flags to it. The constructor sets up the inner box, adds it as a child and then sizes
 * the control. That sizing triggers OnSizeChanged, which fits the inner box, and OnResize, which
 * rebuilds the rounded border path that OnPaint later fills and strokes. When focus moves into or
 * out of the inner box, the border pen is swapped and the control repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

[DefaultEvent("TextChanged")]
internal sealed class RoundedTextBox : Control
{
	/// <summary>
	/// Backing values for the Get/Set pairs below; each setter also copies its value onto
	/// InnerTextBox.
	/// </summary>
	private bool readOnly;
	private bool wordWrap;
	private bool autoWordSelection;
	private GraphicsPath borderPath;
	private Pen borderPen;
	public RichTextBox InnerTextBox = new RichTextBox();


	public RoundedTextBox()
	{
		// This must be set before BackColor is made transparent below, or Control rejects the
		// transparent color.
		SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		SetStyle(ControlStyles.UserPaint, true);
		InitializeTextBox();
		Controls.Add(InnerTextBox);
		BackColor = Color.Transparent;
		ForeColor = Color.FromArgb(76, 76, 76);
		borderPen = new Pen(Color.FromArgb(180, 180, 180));
		this.Text = null;
		Font = new Font(StringTable.Lookup(-61946261), 10f);
		// At this size OnSizeChanged gives the inner box 137 by 89 pixels at (7,5), so it ends at
		// (144,94), inside the 150 by 100 frame.
		Size = new Size(150, 100);
		SetWordWrap(true);
		SetAutoWordSelection(false);
		DoubleBuffered = true;
		InnerTextBox.Enter += new EventHandler(OnInnerEnter);
		InnerTextBox.Leave += new EventHandler(OnInnerLeave);
		TextChanged += new EventHandler(OnTextChangedSync);
	}

	/// <summary>
	/// The text lives only in the inner box and the outer control keeps no copy of it; setting it
	/// also repaints the frame.
	/// </summary>
	public override string Text
	{
		get
		{
			return InnerTextBox.Text;
		}
		set
		{
			InnerTextBox.Text = value;
			Invalidate();
		}
	}


	public bool GetReadOnly()
	{
		return readOnly;
	}

	public void SetReadOnly(bool value)
	{
		readOnly = value;
		// InnerTextBox is a public field that can be reassigned, so the value is pushed on only
		// when a box is present.
		if (InnerTextBox != null)
		{
			InnerTextBox.ReadOnly = value;
		}
	}


	public bool GetWordWrap()
	{
		return wordWrap;
	}

	public void SetWordWrap(bool value)
	{
		wordWrap = value;
		if (InnerTextBox != null)
		{
			InnerTextBox.WordWrap = value;
		}
	}


	public bool GetAutoWordSelection()
	{
		return autoWordSelection;
	}

	public void SetAutoWordSelection(bool value)
	{
		autoWordSelection = value;
		if (InnerTextBox != null)
		{
			InnerTextBox.AutoWordSelection = value;
		}
	}


	protected override void OnForeColorChanged(EventArgs e)
	{
		base.OnForeColorChanged(e);
		InnerTextBox.ForeColor = ForeColor;
		Invalidate();
	}

	protected override void OnFontChanged(EventArgs e)
	{
		base.OnFontChanged(e);
		InnerTextBox.Font = Font;
	}

	protected override void OnPaintBackground(PaintEventArgs e)
	{
		base.OnPaintBackground(e);
	}

	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);
		// Leaves a margin so the frame drawn in OnPaint stays visible around the inner box.
		InnerTextBox.Size = new Size(this.Width - 13, this.Height - 11);
	}


	private void OnInnerEnter(object sender, EventArgs e)
	{
		// Enter and Leave swap between a focus color and the default gray; Refresh repaints
		// immediately instead of waiting for the next paint cycle.
		borderPen = new Pen(Color.FromArgb(205, 87, 40));
		Refresh();
	}

	private void OnInnerLeave(object sender, EventArgs e)
	{
		borderPen = new Pen(Color.FromArgb(180, 180, 180));
		Refresh();
	}

	protected override void OnResize(EventArgs e)
	{
		base.OnResize(e);
		// The path is rebuilt on every resize so the corners follow the new size; each corner is a
		// 10 by 10 arc with radius 5. For a 150 by 100 control the arcs sit at x 0 and 139 and at
		// y 0 and 89.
		borderPath = new GraphicsPath();
		GraphicsPath path = borderPath;
		path.AddArc(0, 0, 10, 10, 180f, 90f);
		path.AddArc(this.Width - 11, 0, 10, 10, -90f, 90f);
		path.AddArc(this.Width - 11, this.Height - 11, 10, 10, 0f, 90f);
		path.AddArc(0, this.Height - 11, 10, 10, 90f, 90f);
		path.CloseAllFigures();
	}

	public void OnTextChangedSync(object sender, EventArgs e)
	{
		InnerTextBox.Text = this.Text;
	}


	public void InitializeTextBox()
	{
		RichTextBox box = InnerTextBox;
		box.BackColor = Color.White;
		box.Size = new Size(this.Width - 10, 100);
		box.Location = new Point(7, 5);
		box.Text = string.Empty;
		box.BorderStyle = BorderStyle.None;
		box.Font = new Font(StringTable.Lookup(-61946261), 10f);
		box.Multiline = true;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		// Drawing goes to an offscreen bitmap first, cleared to transparent and antialiased, and
		// is then copied onto the control in one call.
		Bitmap bitmap = new Bitmap(this.Width, this.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		graphics.SmoothingMode = SmoothingMode.AntiAlias;
		graphics.Clear(Color.Transparent);
		graphics.FillPath(Brushes.White, borderPath);
		graphics.DrawPath(borderPen, borderPath);
		graphics.Dispose();
		e.Graphics.DrawImage((Image)bitmap.Clone(), 0, 0);
		bitmap.Dispose();
	}
}
