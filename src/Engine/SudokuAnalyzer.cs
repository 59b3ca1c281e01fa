/*
 * Tracks whether analysis results can be read; property getters throw while not executed.
 */
namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		public enum AnalyzerStatus { AnalyzerNotExecuted, AnalyzerExecuted };
	}
}
