/*
 * A link label that fixes its font, gives it a transparent background and orange link colors, and
 * always underlines the link.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class StyledLinkLabel : LinkLabel
{
	public StyledLinkLabel()
	{
		Font = new Font("Segoe UI", 11f, FontStyle.Regular);
		BackColor = Color.Transparent;
		base.LinkColor = Color.FromArgb(240, 119, 70);
		base.ActiveLinkColor = Color.FromArgb(221, 72, 20);
		// The visited color matches the normal link color, so a link never looks visited.
		base.VisitedLinkColor = Color.FromArgb(240, 119, 70);
		base.LinkBehavior = LinkBehavior.AlwaysUnderline;
	}
}
