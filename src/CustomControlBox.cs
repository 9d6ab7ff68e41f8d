/*
 * Draws a row of round minimize, maximize and close buttons and turns clicks on them into
 * window-state changes on the form that hosts the control. Mouse events store the pointer's x
 * position and a MouseState, then call Invalidate, and OnPaint reads both to decide which button
 * gets the hover gradient. OnMouseUp tests the same x ranges as OnPaint, so the button that is
 * highlighted is always the one a click acts on. EnableMaximize decides whether the middle button
 * is drawn and clickable, and OnResize holds the control at its fixed size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

public class CustomControlBox : Control
{
    #region " Drawing stuff "

    // MouseState is used to Get -- Set to check if it's Over the button, or Left and etc...
    private MouseState _state;

    /// <summary>
    /// Last pointer x in client coordinates, set only by OnMouseMove; both clicks and hover test
    /// against this value, not against the click event's own position.
    /// </summary>
    private int mouseX;

    // Set Points for each button
    private Rectangle button1 = new Rectangle(3, 2, 17, 17);
    /// <summary>
    /// Each button is 17 px wide with a 3 px gap between them, so the x ranges tested elsewhere are
    /// 3 to 20, 23 to 40 and 43 to 60.
    /// </summary>
    private Rectangle button2 = new Rectangle(23, 2, 17, 17);
    private Rectangle button3 = new Rectangle(43, 2, 17, 17);

    // EnableMaximize is used to GET - SET the Button Maximize Visibility!
    private bool _enableMaximize = true;

    /// <summary>
    /// Turns on user painting, double buffering and transparent back color, so OnPaint alone draws
    /// the control over the parent's background.
    /// </summary>
    public CustomControlBox()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
        DoubleBuffered = true;
        BackColor = Color.Transparent;
        Font = new Font("Tw Cen MT Condensed Extra Bold", 7);
        Anchor = AnchorStyles.Top | AnchorStyles.Left;
    }
    #endregion

    #region "Public Properties"
    /// <summary>
    /// Setting this keeps the control at 64 x 22, with or without the middle button, so the close
    /// button stays whole, then repaints; while it is false, releases in the 23 to 40 range do nothing.
    /// </summary>
    public bool EnableMaximize
    {
        get { return _enableMaximize; }
        set
        {
            _enableMaximize = value;
            Size = new Size(64, 22);
            Invalidate();
        }
    }

    #endregion

    #region "Show Balls & clicking"
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // OnPaint has no case for Down, so while the mouse button is held only the plain buttons
        // are drawn, with no hover highlight.
        _state = MouseState.Down;
        Invalidate(); // RePaint
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        // Buttons are visible
        // Minimized Button OnClick Event i thought it should be 3to20 of the Button Radius, same for Forms Maximized and Closed!.
        if (mouseX > 3 && mouseX < 20)
        {
            // Example: a release at mouseX 10 falls in 3 to 20 and minimizes the form, while x 21
            // or 22 falls in the gap and changes nothing. FindForm must return a form here, so the
            // control has to be hosted on one.
            FindForm().WindowState = FormWindowState.Minimized;
        }

        else if (mouseX > 23 && mouseX < 40)
        {
            if (_enableMaximize)
            {
                // Toggles between Maximized and Normal; in both branches the form passes through
                // Minimized before the target state is set.
                if (FindForm().WindowState == FormWindowState.Maximized)
                {
                    FindForm().WindowState = FormWindowState.Minimized;
                    FindForm().WindowState = FormWindowState.Normal;
                }

                else
                {
                    FindForm().WindowState = FormWindowState.Minimized;
                    FindForm().WindowState = FormWindowState.Maximized;
                }
            }
        }

        else if (mouseX > 43 & mouseX < 60)
        {
            // Normal Close Button Event ...
            FindForm().Close();
        }

        // Any release returns the state to Over, so the next paint highlights whichever button is
        // still under the pointer.
        _state = MouseState.Over;
        Invalidate();
    }

    /// <summary>
    /// Hides the hosting form instead of changing its WindowState, so the form stays open and can
    /// be shown again.
    /// </summary>
    public void MinimizeForm()
    {
        FindForm().Hide();
        _state = MouseState.Over;
        Invalidate();
    }

    protected override void OnMouseEnter(System.EventArgs e)
    {
        base.OnMouseEnter(e);
        _state = MouseState.Over;
        Invalidate();
    }

    protected override void OnMouseLeave(System.EventArgs e)
    {
        base.OnMouseLeave(e);
        // Clearing the state when the pointer leaves makes OnPaint draw every button without a
        // highlight.
        _state = MouseState.None;
        Invalidate();
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);

        // X The GETTING / SHOWING x on what balls your mouse is touching!
        mouseX = e.Location.X;
        // Repaints on every move so the highlight follows the pointer from one button to the next.
        Invalidate();
    }

    // Forcing Size on Maximize
    protected override void OnResize(System.EventArgs e)
    {
        // Any resize, whether from the designer, docking or code, is replaced by the fixed size.
        // Assigning a size equal to the current one raises no further resize, so this does not
        // recurse.
        base.OnResize(e);
        Size = new Size(64, 22);
    }

    // Forcing Location on ... Onload!
    protected override void OnCreateControl()
    {
        // Pins the control to a fixed point on its parent once the control is created, replacing
        // any location set earlier.
        base.OnCreateControl();
        // Set the X and Y of the Control ON Loading!
        Location = new Point(1185, 2);
    }
    #endregion

    #region "Paint"
    protected override void OnPaint(PaintEventArgs e)
    {
        // Everything is drawn into an off-screen bitmap the size of the control, then copied onto
        // e.Graphics at the end; G and B are disposed after the copy.
        Bitmap B = new Bitmap(Width, Height);
        Graphics G = Graphics.FromImage(B);
        var colorA = System.Drawing.ColorTranslator.FromHtml("#575855");
        var colorb = System.Drawing.ColorTranslator.FromHtml("#555652");
        var colorC = System.Drawing.ColorTranslator.FromHtml("#4c4c49");
        var colord = System.Drawing.ColorTranslator.FromHtml("#353432");

        // Default Button is not hover. Dark Backround. 
        var colore = System.Drawing.ColorTranslator.FromHtml("#303030");

        base.OnPaint(e);
        G.SmoothingMode = SmoothingMode.AntiAlias;

        // Draw Minimized Button -----------------------------------
        LinearGradientBrush LgBtn1 = new LinearGradientBrush(button1, colorA, colorb, 90);
        // Base pass: every visible button gets the normal gradient, outline and glyph before the
        // state-specific pass below.
        G.FillEllipse(LgBtn1, button1);
        G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button1);
        G.DrawString("_", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(6, 4, 0, 0));

        // Draw Maximized Button if Maximize is enabled----------- 
        LinearGradientBrush LgBtn2;
        // The middle button is drawn only while EnableMaximize is true; the other two are always
        // drawn.
        if (_enableMaximize)
        {
            LgBtn2 = new LinearGradientBrush(button2, colorA, colorb, 90);
            G.FillEllipse(LgBtn2, button2);
            G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button2);
            G.DrawString("☐", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(26, 7, 0, 0));
        }

        // Draw Closed Button --------------------------------------
        LinearGradientBrush LgBtn3 = new LinearGradientBrush(button3, colorA, colorb, 90);
        G.FillEllipse(LgBtn3, button3);
        G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button3);
        G.DrawString("X", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(46, 8, 0, 0));

        // Mouse State -----------------------------------
        switch (_state)
        {
            // By Default set the balls with Maximize or WithOut Maximize ...
            case MouseState.None:
                // Minimized button
                LinearGradientBrush lgb1 = new LinearGradientBrush(button1, colorA, colorb, 90);
                G.FillEllipse(lgb1, button1);
                G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button1);
                G.DrawString("_", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(6, 4, 0, 0));

                // Maximized Button if Maximize is enabled
                LinearGradientBrush lgb2;
                if (_enableMaximize)
                {
                    lgb2 = new LinearGradientBrush(button2, colorA, colorb, 90);
                    G.FillEllipse(lgb2, button2);
                    G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button2);
                    G.DrawString("☐", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(26, 7, 0, 0));
                }

                // Closed Button
                LinearGradientBrush lgb3 = new LinearGradientBrush(button3, colorA, colorb, 90);
                G.FillEllipse(lgb3, button3);
                G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button3);
                G.DrawString("X", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(46, 8, 0, 0));

                break;
            // Mouse state on Hover. Show the Gray color, and work on OnMouseUp() what color to hide
            case MouseState.Over:
                // Minimized Button.
                if (mouseX > 3 && mouseX < 20)
                {
                    // Over repaints only the button whose x range contains mouseX, using the
                    // colorC to colord gradient on top of the base pass. For example, mouseX 50
                    // selects the close button, and a mouseX in a gap adds nothing.
                    LinearGradientBrush hoverBrush = new LinearGradientBrush(button1, colorC, colord, 90);
                    G.FillEllipse(hoverBrush, button1);
                    G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button1);
                    G.DrawString("_", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(6, 4, 0, 0));
                }

                // Maximized Button
                else if (mouseX > 23 && mouseX < 40)
                {
                    // With maximize disabled, hovering over the middle range adds nothing, since
                    // that button is not drawn.
                    if (_enableMaximize)
                    {
                        LinearGradientBrush hoverBrush = new LinearGradientBrush(button2, colorC, colord, 90);
                        G.FillEllipse(hoverBrush, button2);
                        G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button2);
                        G.DrawString("☐", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(26, 7, 0, 0));
                    }
                }
                // Closed Button!
                else if (mouseX > 43 && mouseX < 60)
                {
                    LinearGradientBrush hoverBrush = new LinearGradientBrush(button3, colorC, colord, 90);
                    G.FillEllipse(hoverBrush, button3);
                    G.DrawEllipse(new Pen(Color.FromArgb(57, 56, 53)), button3);
                    G.DrawString("X", new Font("Tw Cen MT Condensed Extra Bold", 7), new SolidBrush(Color.FromArgb(52, 50, 46)), new Rectangle(46, 8, 0, 0));
                }

                break;
        }

        e.Graphics.DrawImage((Image)B.Clone(), 0, 0);
        G.Dispose();
        B.Dispose();
    }

    #endregion

    /// <summary>
    /// Pointer states read by OnPaint: None outside the control, Over while inside or after a
    /// release, and Down between a press and its release.
    /// </summary>
    public enum MouseState
    {
        None = 0,
        Over = 1,
        Down = 2
    }

    public void MaximizeForm()
    {
        // Sets the hosting form's WindowState to Normal; like the click handlers, it needs
        // FindForm to return a form.
        FindForm().WindowState = FormWindowState.Normal;
    }
}
