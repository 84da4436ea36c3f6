namespace DTO {
	/// <summary>
	/// Six flags saying which graph parts a result shows; they are set only by position in the
	/// constructor.
	/// </summary>
	public class ResultDefinition {

		public ResultDefinition(bool isEdgePartOfResult, bool isEdgeWeightPartOfResult, bool isEdgeResultValuePartOfResult, bool isVertexPartOfResult, bool isVertexResultValuePartOfResult, bool isEdgeDirectionArrowPartOfResult) {
			IsEdgePartOfResult = isEdgePartOfResult;
			IsEdgeWeightPartOfResult = isEdgeWeightPartOfResult;
			IsEdgeResultValuePartOfResult = isEdgeResultValuePartOfResult;
			IsVertexPartOfResult = isVertexPartOfResult;
			IsVertexResultValuePartOfResult = isVertexResultValuePartOfResult;
			// The argument is named with "Arrow" but it fills IsEdgeDirectionPartOfResult.
			IsEdgeDirectionPartOfResult = isEdgeDirectionArrowPartOfResult;
		}


		public bool IsEdgePartOfResult { get; set; }
		public bool IsEdgeWeightPartOfResult { get; set; }
		public bool IsEdgeResultValuePartOfResult { get; set; }
		public bool IsVertexPartOfResult { get; set; }
		public bool IsVertexResultValuePartOfResult { get; set; }
		public bool IsEdgeDirectionPartOfResult { get; set; }
	}
}
