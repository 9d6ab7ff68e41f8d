/*
 * Builds GraphicsPath outlines for custom drawing: a rectangle with all four corners rounded, or
 * one with only the top two rounded. Each corner is a 90-degree arc inside a square whose side is
 * twice the radius. GDI+ joins consecutive segments of a figure with straight lines, and those
 * joins form the edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

internal static class RoundedPathFactory2
{
	public static GraphicsPath CreateRoundedRectPath(Rectangle bounds, int radius)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		// Example: bounds (10, 20, 100, 40) with radius 5 gives 10-pixel squares at (10,20),
		// (100,20), (100,50) and (10,50). The right and bottom squares are placed by subtracting
		// num from Width and Height.
		int num = radius * 2;
		graphicsPath.AddArc(new Rectangle(bounds.X, bounds.Y, num, num), -180f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.Width - num + bounds.X, bounds.Y, num, num), -90f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.Width - num + bounds.X, bounds.Height - num + bounds.Y, num, num), 0f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.X, bounds.Height - num + bounds.Y, num, num), 90f, 90f);
		graphicsPath.AddLine(new Point(bounds.X, bounds.Height - num + bounds.Y), new Point(bounds.X, radius + bounds.Y));
		return graphicsPath;
	}

	/// <summary>
	/// Same outline as the Rectangle overload, built from separate coordinates.
	/// </summary>
	public static GraphicsPath CreateRoundedRectPath(int x, int y, int width, int height, int radius)
	{
		Rectangle rectangle = new Rectangle(x, y, width, height);
		GraphicsPath graphicsPath = new GraphicsPath();
		int num = radius * 2;
		graphicsPath.AddArc(new Rectangle(rectangle.X, rectangle.Y, num, num), -180f, 90f);
		graphicsPath.AddArc(new Rectangle(rectangle.Width - num + rectangle.X, rectangle.Y, num, num), -90f, 90f);
		graphicsPath.AddArc(new Rectangle(rectangle.Width - num + rectangle.X, rectangle.Height - num + rectangle.Y, num, num), 0f, 90f);
		graphicsPath.AddArc(new Rectangle(rectangle.X, rectangle.Height - num + rectangle.Y, num, num), 90f, 90f);
		graphicsPath.AddLine(new Point(rectangle.X, rectangle.Height - num + rectangle.Y), new Point(rectangle.X, radius + rectangle.Y));
		return graphicsPath;
	}

	public static GraphicsPath CreateTopRoundedPath(Rectangle bounds, int radius)
	{
		GraphicsPath graphicsPath = new GraphicsPath();
		int num = radius * 2;
		graphicsPath.AddArc(new Rectangle(bounds.X, bounds.Y, num, num), -180f, 90f);
		graphicsPath.AddArc(new Rectangle(bounds.Width - num + bounds.X, bounds.Y, num, num), -90f, 90f);
		// The right edge stops at Y + Height - 1, the last pixel row inside bounds. The bottom
		// edge comes from GDI+ joining this line's end to the next line's start.
		graphicsPath.AddLine(new Point(bounds.X + bounds.Width, bounds.Y + num), new Point(bounds.X + bounds.Width, bounds.Y + bounds.Height - 1));
		graphicsPath.AddLine(new Point(bounds.X, bounds.Height - 1 + bounds.Y), new Point(bounds.X, bounds.Y + radius));
		return graphicsPath;
	}
}
