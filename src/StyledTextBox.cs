/*
 * The licence window's key box: a borderless TextBox inside a control that draws a white framed
 * field around it or, in the underlined style, only a line under it. The text lives in the inner
 * box, so what the user types is what Text returns. The Set methods push their value onto the
 * inner box; OnSizeChanged and OnFontChanged fit it into the field again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class StyledTextBox : Control
{
	private bool underlined;
	public TextBox InnerTextBox = new TextBox();


	public StyledTextBox()
	{
		// As in RoundedTextBox, this must be set before a transparent BackColor is given.
		SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		InnerTextBox.BorderStyle = BorderStyle.None;
		InnerTextBox.TextChanged += (sender, e) => OnTextChanged(e);
		Controls.Add(InnerTextBox);
	}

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


	public void SetMaxLength(int value)
	{
		InnerTextBox.MaxLength = value;
	}

	public void SetMultiline(bool value)
	{
		InnerTextBox.Multiline = value;
		FitInnerBox();
	}

	public void SetPasswordChar(bool value)
	{
		InnerTextBox.UseSystemPasswordChar = value;
	}

	public void SetTextAlignment(HorizontalAlignment value)
	{
		InnerTextBox.TextAlign = value;
	}

	public void SetUnderlinedStyle(bool value)
	{
		underlined = value;
		Invalidate();
	}


	/// <summary>
	/// A single-line box keeps the height its font gives it and is centred in the field; a
	/// multiline one fills the field less a 4 pixel margin.
	/// </summary>
	private void FitInnerBox()
	{
		int width = Math.Max(1, this.Width - 8);
		if (InnerTextBox.Multiline)
		{
			InnerTextBox.Bounds = new Rectangle(4, 4, width, Math.Max(1, this.Height - 8));
		}
		else
		{
			InnerTextBox.Bounds = new Rectangle(4, (this.Height - InnerTextBox.Height) / 2, width, InnerTextBox.Height);
		}
	}

	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);
		FitInnerBox();
	}

	protected override void OnFontChanged(EventArgs e)
	{
		base.OnFontChanged(e);
		InnerTextBox.Font = Font;
		FitInnerBox();
	}

	protected override void OnForeColorChanged(EventArgs e)
	{
		base.OnForeColorChanged(e);
		InnerTextBox.ForeColor = ForeColor;
	}

	protected override void OnGotFocus(EventArgs e)
	{
		base.OnGotFocus(e);
		InnerTextBox.Focus();
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		InnerTextBox.Focus();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		if (underlined)
		{
			e.Graphics.DrawLine(Pens.Gray, 0, this.Height - 1, this.Width, this.Height - 1);
		}
		else
		{
			Rectangle field = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			e.Graphics.FillRectangle(SystemBrushes.Window, field);
			e.Graphics.DrawRectangle(Pens.Silver, field);
		}
	}
}
