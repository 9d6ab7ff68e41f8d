/*
 * Builds a rounded-rectangle outline as a GraphicsPath from four quarter-circle arcs, clockwise
 * from the top-left corner; both overloads build the same path, one from a Rectangle and one from
 * separate coordinates.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

internal static class RoundedPathFactory
{
    public static GraphicsPath CreateRoundedPath(Rectangle bounds, int radius)
    {
        var p = new GraphicsPath();
        // Each arc sits in a square twice the radius wide; for bounds (10,10,100,50) and radius 8,
        // the top-right square starts at x = 100 - 16 + 10 = 94.
        int num = radius * 2;
        p.AddArc(new Rectangle(bounds.X, bounds.Y, num, num), -180f, 90f);
        p.AddArc(new Rectangle(bounds.Width - num + bounds.X, bounds.Y, num, num), -90f, 90f);
        p.AddArc(new Rectangle(bounds.Width - num + bounds.X, bounds.Height - num + bounds.Y, num, num), 0f, 90f);
        p.AddArc(new Rectangle(bounds.X, bounds.Height - num + bounds.Y, num, num), 90f, 90f);
        // GraphicsPath joins consecutive arcs itself; this line adds the left edge up to y +
        // radius, where the first arc starts, and leaves the figure open.
        p.AddLine(new Point(bounds.X, bounds.Height - num + bounds.Y), new Point(bounds.X, radius + bounds.Y));
        return p;
    }

    public static GraphicsPath CreateRoundedPath(int x, int y, int width, int height, int radius)
    {
        var rect = new Rectangle(x, y, width, height);
        var p = new GraphicsPath();
        int num = radius * 2;
        p.AddArc(new Rectangle(rect.X, rect.Y, num, num), -180f, 90f);
        p.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Y, num, num), -90f, 90f);
        p.AddArc(new Rectangle(rect.Width - num + rect.X, rect.Height - num + rect.Y, num, num), 0f, 90f);
        p.AddArc(new Rectangle(rect.X, rect.Height - num + rect.Y, num, num), 90f, 90f);
        p.AddLine(new Point(rect.X, rect.Height - num + rect.Y), new Point(rect.X, radius + rect.Y));
        return p;
    }
}
