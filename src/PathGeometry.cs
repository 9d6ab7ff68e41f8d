/*
 * Builds GDI+ outlines of rectangles with all corners rounded, or with only the top corners
 * rounded, for callers to fill or draw. Each corner is an arc inside a square whose side is twice
 * the radius, and GraphicsPath joins consecutive arcs with straight lines automatically.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

internal static class PathGeometry
{
    public static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int radius)
    {
        GraphicsPath graphicsPath = new GraphicsPath();
        // For rect (0,0,100,40) and radius 5 the side is 10, so the arc squares sit at (0,0),
        // (90,0), (90,30) and (0,30), and the final line runs from (0,30) up to (0,5).
        int num = radius * 2;
        graphicsPath.AddArc(new Rectangle(rect.X, rect.Y, num, num), -180f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Y, num, num), -90f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Height - num + rect.Y, num, num), 0f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.X, rect.Height - num + rect.Y, num, num), 90f, 90f);
        graphicsPath.AddLine(new Point(rect.X, rect.Height - num + rect.Y), new Point(rect.X, radius + rect.Y));
        return graphicsPath;
    }

    public static GraphicsPath CreateRoundedRectanglePath(int X, int Y, int Width, int Height, int radius)
    {
        // Wraps the numbers in a Rectangle, then repeats the steps of the Rectangle overload.
        Rectangle rect = new Rectangle(X, Y, Width, Height);
        GraphicsPath graphicsPath = new GraphicsPath();
        int num = radius * 2;
        graphicsPath.AddArc(new Rectangle(rect.X, rect.Y, num, num), -180f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Y, num, num), -90f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Height - num + rect.Y, num, num), 0f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.X, rect.Height - num + rect.Y, num, num), 90f, 90f);
        graphicsPath.AddLine(new Point(rect.X, rect.Height - num + rect.Y), new Point(rect.X, radius + rect.Y));
        return graphicsPath;
    }

    public static GraphicsPath CreateTopRoundedPath(Rectangle rect, int radius)
    {
        GraphicsPath graphicsPath = new GraphicsPath();
        int num = radius * 2;
        graphicsPath.AddArc(new Rectangle(rect.X, rect.Y, num, num), -180f, 90f);
        graphicsPath.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Y, num, num), -90f, 90f);
        // The right edge drops straight from the end of the top-right arc to one pixel above the
        // bottom; the bottom edge comes from the automatic join to the left-hand line.
        graphicsPath.AddLine(new Point(rect.X + rect.Width, rect.Y + num), new Point(rect.X + rect.Width, rect.Y + rect.Height - 1));
        graphicsPath.AddLine(new Point(rect.X, rect.Height - 1 + rect.Y), new Point(rect.X, rect.Y + radius));
        return graphicsPath;
    }
}
