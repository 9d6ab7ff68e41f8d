/*
 * Drop-down list combo box that paints itself as a rounded light-gray box with a border, the
 * selected text and a chevron. Items are owner-drawn using a configurable highlight color.
 * pendingIndex records the last requested index even when the selection cannot be applied.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal sealed class StyledComboBox : ComboBox
{
    /// <summary>
    /// May differ from SelectedIndex, because it keeps the requested value even when that index is
    /// out of range.
    /// </summary>
    private int pendingIndex = 0;

    private System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(241, 241, 241);

    public StyledComboBox()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw | ControlStyles
            .AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.Selectable, false);
        DrawMode = DrawMode.OwnerDrawFixed;
        DropDownStyle = ComboBoxStyle.DropDownList;
        BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
        ForeColor = System.Drawing.Color.FromArgb(142, 142, 142);
        Size = new Size(135, 26);
        ItemHeight = 20;
        DropDownHeight = 100;
        Font = new System.Drawing.Font(StringTable.Lookup(-61946026), 10F, FontStyle.Regular);
    }

    public int GetPendingIndex()
    {
        return pendingIndex;
    }

    /// <summary>
    /// An invalid index, e.g. 5 with three items, throws from SelectedIndex and is swallowed.
    /// pendingIndex then holds 5 while the selection is unchanged.
    /// </summary>
    public void SetPendingIndex(int index)
    {
        pendingIndex = index;
        try
        {
            SelectedIndex = index;
        }
        catch { }
        Invalidate();
    }

    public System.Drawing.Color GetHighlightColor()
    {
        return highlightColor;
    }

    public void SetHighlightColor(System.Drawing.Color color)
    {
        highlightColor = color;
        Invalidate();
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        // Only the selected row uses highlightColor; other rows are filled white.
        bool isSelected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);
        if (isSelected)
        {
            e.Graphics.FillRectangle(new SolidBrush(highlightColor), e.Bounds);
        }
        else
        {
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
        }
        // Index is -1 when there is no item to draw, so only the background is painted.
        bool hasItem = !(e.Index == -1);
        if (hasItem)
        {
            e.Graphics.DrawString(this.GetItemText(Items[e.Index]), e.Font, Brushes.DimGray, e.Bounds);
        }
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        SuspendLayout();
        // Update forces any pending paint to happen at once after focus is lost.
        Update();
        ResumeLayout();
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.Clear(BackColor);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        // The path is one pixel smaller than the control so the one-pixel border stays inside the
        // client area.
        GraphicsPath path = RoundedPathFactory.CreateRoundedPath(0, 0, this.Width - 1, this.Height - 1, 5);
        // Both gradient ends are the same color, so the clipped fill is solid.
        LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, System.Drawing.Color.FromArgb(241, 241, 241), System.Drawing.Color.FromArgb(241, 241, 241), 90f);
        e.Graphics.SetClip(path);
        e.Graphics.FillRectangle(brush, ClientRectangle);
        e.Graphics.ResetClip();
        e.Graphics.DrawPath(new Pen(System.Drawing.Color.FromArgb(204, 204, 204)), path);
        // The text rectangle stops 20 pixels short of the right edge, leaving room for the
        // chevron.
        e.Graphics.DrawString(Text, Font, new SolidBrush(System.Drawing.Color.FromArgb(142, 142, 142)), new System.Drawing.Rectangle(3, 0, Width - 20,
Height), new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near });
        // The chevron is two 2-pixel lines meeting at (Width - 14, 14); the third, thinner line
        // fills in the tip.
        e.Graphics.DrawLine(new Pen(System.Drawing.Color.FromArgb(160, 160, 160), 2f), new Point(Width - 18, 10), new Point(Width - 14, 14));
        e.Graphics.DrawLine(new Pen(System.Drawing.Color.FromArgb(160, 160, 160), 2f), new Point(Width - 14, 14), new Point(Width - 10, 10));
        e.Graphics.DrawLine(new Pen(System.Drawing.Color.FromArgb(160, 160, 160)), new Point(Width - 14, 15), new Point(Width - 14, 14));
        path.Dispose();
        brush.Dispose();
    }
}
