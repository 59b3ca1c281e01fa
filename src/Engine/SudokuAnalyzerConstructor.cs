/*
 * Allocates room for maxSolutions boards and marks that no analysis has run.
 */
namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		public SudokuAnalyzer()
		{
			solutions = new SudokuBoard[maxSolutions];

			analyzerStatus = AnalyzerStatus.AnalyzerNotExecuted;
		}
	}
}
