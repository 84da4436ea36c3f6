/*
 * Bundles the colors and integer sizes used to draw vertices and edges into one mutable object.
 * The constructor fills all eleven properties by position, and each one can still be set on its
 * own afterwards.
 */
using System.Drawing;

namespace DTO {
	public class DesignerSettingsData {

		/// <summary>
		/// Each argument maps to the property of the same name, in the same order. No range check
		/// is made, so a zero or negative width, diameter or tolerance is stored as given.
		/// </summary>
		public DesignerSettingsData(Color vertexBorderColor, Color vertexFillColor, Color vertexHighLightedFillColor,
		    Color vertexLabelColor, Color edgeColor, Color edgeHighlightedColor,
		    int markerSize, int edgeLineWidth, int edgeHighlightedLineWidth, int selfEdgeDiameter, int lineHitTolerance ) {

			VertexBorderColor = vertexBorderColor;
			VertexFillColor = vertexFillColor;
			VertexHighLightedFillColor = vertexHighLightedFillColor;
			VertexLabelColor = vertexLabelColor;
			EdgeColor = edgeColor;
			EdgeHighlightedColor = edgeHighlightedColor;
			MarkerSize = markerSize;
			EdgeLineWidth = edgeLineWidth;
			EdgeHighlightedLineWidth = edgeHighlightedLineWidth;
			SelfEdgeDiameter = selfEdgeDiameter;
			LineHitTolerance = lineHitTolerance;
		}

		public Color VertexBorderColor { get; set; }
		public Color VertexFillColor { get; set; }
		public Color VertexHighLightedFillColor { get; set; }
		public Color VertexLabelColor { get; set; }
		public Color EdgeColor { get; set; }
		public Color EdgeHighlightedColor { get; set; }
		/// <summary>
		/// No unit is fixed here for these five integers; what they mean rests with the code that
		/// reads them.
		/// </summary>
		public int MarkerSize { get; set; }
		public int EdgeLineWidth { get; set; }
		public int EdgeHighlightedLineWidth { get; set; }
		public int SelfEdgeDiameter { get; set; }
		public int LineHitTolerance { get; set; }
	}
}
