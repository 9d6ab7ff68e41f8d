/*
 * Label preset with an 11-point bold font, dark gray text and transparent background.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class HeaderLabel : Label
{
	public HeaderLabel()
	{
		Font = new System.Drawing.Font(StringTable.Lookup(-61946026), 11f, FontStyle.Bold);
		ForeColor = System.Drawing.Color.FromArgb(76, 76, 77);
		BackColor = System.Drawing.Color.Transparent;
	}
}
