/*
 * Holds six independent flags that say which edge and vertex parts, such as weight, direction and
 * result values, belong to a result.
 */
namespace DTO {
	public class ResultDefinition {

		/// <summary>
		/// The flags are stored as given with no cross-check. Edge weight can be marked true even
		/// while edges themselves are marked false.
		/// </summary>
		public ResultDefinition(bool isEdgePartOfResult, bool isEdgeWeightPartOfResult, bool isEdgeResultValuePartOfResult, bool isVertexPartOfResult, bool isVertexResultValuePartOfResult, bool isEdgeDirectionPartOfResult) {
			IsEdgePartOfResult = isEdgePartOfResult;
			IsEdgeWeightPartOfResult = isEdgeWeightPartOfResult;
			IsEdgeResultValuePartOfResult = isEdgeResultValuePartOfResult;
			IsVertexPartOfResult = isVertexPartOfResult;
			IsVertexResultValuePartOfResult = isVertexResultValuePartOfResult;
			IsEdgeDirectionPartOfResult = isEdgeDirectionPartOfResult;
		}


		public bool IsEdgePartOfResult { get; set; }
		public bool IsEdgeWeightPartOfResult { get; set; }
		public bool IsEdgeResultValuePartOfResult { get; set; }
		public bool IsVertexPartOfResult { get; set; }
		public bool IsVertexResultValuePartOfResult { get; set; }
		public bool IsEdgeDirectionPartOfResult { get; set; }
	}
}
