/*
 * Lists the fonts installed on the machine through System.Drawing, recording each family's name
 * and which of regular, italic, bold and bold-italic it supports.
 */
namespace nsPDFEditor_CLR
{
	public class ClrFontMgr
	{
		public ClrFontMgr() {
		}

		/// <summary>
		/// Adds the font families this machine has, with the styles each has.
		/// </summary>
		public static void GetInstalledFonts(System.Collections.Generic.List<ClrFontData> fonts) {
			using (System.Drawing.Text.InstalledFontCollection installed = new System.Drawing.Text.InstalledFontCollection()) {
				foreach (System.Drawing.FontFamily family in installed.Families) {
					// Entries are appended, so calling twice with one list repeats every family.
					fonts.Add(new ClrFontData(family.Name, family.IsStyleAvailable(System.Drawing.FontStyle.Regular), family.IsStyleAvailable(System.Drawing.FontStyle.Italic),
						family.IsStyleAvailable(System.Drawing.FontStyle.Bold), family.IsStyleAvailable(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
				}
			}
		}
	}
}
