using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibraryExamples
{
	/// <summary>
	/// 021: three canisters (Onetub) at a full, a warning and a low level of their 2000 maximum,
	/// each with its level mark (Info: green above the warning level, yellow down to the
	/// minimum, red below). The slider sets the first canister's level; its change event moves
	/// the mark.
	/// </summary>
	public partial class FrmTubLevels : Form
	{
		public FrmTubLevels()
		{
			InitializeComponent();
			Fill(tubWhite, infoWhite, "White", Color.White, 1500);
			Fill(tubOxide, infoOxide, "Oxide red", Color.FromArgb(160, 50, 30), 280);
			Fill(tubBlue, infoBlue, "Blue", Color.FromArgb(30, 90, 160), 120);
		}

		private void Fill(SollaTra.Tint.Onetub tub, SollaTra.Tint.Info info, string name, Color color, float level)
		{
			tub.Mymaximum = 2000;
			tub.Mywarnmum = info.Mywarnmum = 300;
			tub.Myminimum = info.Myminimum = 250;
			tub.Mytext = name;
			tub.Mycolor = color;
			tub.CanCapacity = "2.0 L";
			tub.mycolormumchanged += delegate { info.Mycolormum = tub.Myzcolormum; info.Invalidate(); };
			tub.Myzcolormum = level;
		}

		private void trkLevel_Scroll(object sender, EventArgs e)
		{
			tubWhite.Myzcolormum = trkLevel.Value;
		}
	}
}
