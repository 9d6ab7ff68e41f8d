/*
 * Builds a rounded-rectangle outline from four quarter arcs of diameter 2 * radius, going
 * clockwise from the top-left corner, then a line up the left side back to the start of the first
 * arc. Example: radius 5 in bounds (0, 0, 100, 40) puts the 10-pixel corner squares at x 0 and 90,
 * y 0 and 30.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

internal sealed class RoundedRectangles
{
	public static GraphicsPath CreateRoundedRectanglePath(Rectangle bounds, int radius)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		int diameter = radius * 2;
		graphicsPath.AddArc(new Rectangle(bounds.X, bounds.Y, diameter, diameter), -180f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.Width - diameter + bounds.X, bounds.Y, diameter, diameter), -90f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.Width - diameter + bounds.X, bounds.Height - diameter + bounds.Y, diameter, diameter), 0f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.X, bounds.Height - diameter + bounds.Y, diameter, diameter), 90f, 90f);
		graphicsPath.AddLine(new Point(bounds.X, bounds.Height - diameter + bounds.Y), new Point(bounds.X, radius + bounds.Y));
		return graphicsPath;
	}
}
