/*
 * Gives out vertical positions for lines on PDF pages and opens a new A4 page whenever the next
 * line would cross the bottom limit. GetLinePosition checks the running position against that
 * limit and calls StartNewPage if needed, then returns the position and moves it down. Page and
 * Gfx expose the page in use and its drawing surface.
 */
using PdfSharp.Drawing;
using PdfSharp.Pdf;

public class LayoutHelper
{
    private readonly PdfSharp.Pdf.PdfDocument _document;
    private readonly PdfSharp.Drawing.XUnit _topPosition;
    /// <summary>
    /// Compared directly with positions, so it acts as the largest y a line's end may reach, not as
    /// a margin width.
    /// </summary>
    private readonly PdfSharp.Drawing.XUnit _bottomMargin;
    private PdfSharp.Drawing.XUnit _currentPosition;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private PdfSharp.Drawing.XGraphics _gfx;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private PdfSharp.Pdf.PdfPage _page;

    public LayoutHelper(PdfDocument document, XUnit topPosition, XUnit bottomMargin)
    {
        _document = document;
        _topPosition = topPosition;
        _bottomMargin = bottomMargin;
        // Starts 10,000 units past the limit, so the first GetLinePosition call opens a page for
        // any height above -10,000. Page and Gfx are null until then.
        _currentPosition = (double)bottomMargin + 10_000d;
    }

    public XUnit GetLinePosition(XUnit requestedHeight)
    {
        // If there is no space to add requested line, "LayoutHelper" 
        // adds a new page and places requested line onto it.
        return GetLinePosition(requestedHeight, -1);
    }

    /// <summary>
    /// Example: position 700, limit 800, requested 20, required 120. Since 700 + 120 &gt; 800, a
    /// page starts, the top is returned and the position becomes top + 20.
    /// </summary>
    public XUnit GetLinePosition(XUnit requestedHeight, XUnit requiredHeight)
    {
        // When "requiredHeight" equals -1 we assume that the size 
        // of line is equal to "requestedHeight".
        XUnit thisHeight = requiredHeight == -1 ? requestedHeight : requiredHeight;
        // Start a new page if there is no free space for this line.
        if ((double)_currentPosition + (double)thisHeight > (double)_bottomMargin)
        {
            StartNewPage();
        }
        XUnit result = _currentPosition;
        _currentPosition = (double)_currentPosition + (double)requestedHeight;
        return result;
    }

    public PdfSharp.Drawing.XGraphics Gfx
    {
        get
        {
            { return this._gfx; }
        }
    }
    private void SetGfx(PdfSharp.Drawing.XGraphics value)
    {
        this._gfx = value;
    }
    public PdfSharp.Pdf.PdfPage Page
    {
        get
        {
            { return this._page; }
        }
    }
    private void SetPage(PdfSharp.Pdf.PdfPage value)
    {
        this._page = value;
    }

    private void StartNewPage()
    {
        SetPage(_document.AddPage());
        Page.Size = PdfSharp.PageSize.A4;
        // We need a new graphic each time Page property is changed.
        SetGfx(XGraphics.FromPdfPage(Page));
        _currentPosition = _topPosition;
    }
}
