/*
 * Holds eleven colors, one for each ten-percent step from 0 to 100. They can be set through the
 * constructor and also one by one afterwards.
 */
using System.Drawing;

namespace DTO {
	public class ResultSettingsData {

		/// <summary>
		/// The parameters are taken in ascending percent order. All of them share the Color type,
		/// so two swapped arguments compile fine and quietly swap their steps.
		/// </summary>
		public ResultSettingsData(Color color000Percent, Color color010Percent, Color color020Percent,
			Color color030Percent, Color color040Percent, Color color050Percent,
			Color color060Percent, Color color070Percent, Color color080Percent,
			Color color090Percent, Color color100Percent) {

			Color000Percent = color000Percent;
			Color010Percent = color010Percent;
			Color020Percent = color020Percent;
			Color030Percent = color030Percent;
			Color040Percent = color040Percent;
			Color050Percent = color050Percent;
			Color060Percent = color060Percent;
			Color070Percent = color070Percent;
			Color080Percent = color080Percent;
			Color090Percent = color090Percent;
			Color100Percent = color100Percent;
		}


		public Color Color000Percent { get; set; }
		public Color Color010Percent { get; set; }
		public Color Color020Percent { get; set; }
		public Color Color030Percent { get; set; }
		public Color Color040Percent { get; set; }
		public Color Color050Percent { get; set; }
		public Color Color060Percent { get; set; }
		public Color Color070Percent { get; set; }
		public Color Color080Percent { get; set; }
		public Color Color090Percent { get; set; }
		public Color Color100Percent { get; set; }
	}
}
