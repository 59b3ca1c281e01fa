/*
 * Runs a full analysis: resets the internal grid and the solution count, loads the board, builds
 * candidates, backtracks, and returns the elapsed milliseconds.
 */
using System.Diagnostics;

namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		public int Analyze(SudokuBoard board)
		{
			var sw = new Stopwatch();
			sw.Start();

			this.board = new int[9,9];
			countSolutions = 0;

			SudokuBoardToInternalBoard(board);
			MakePossibles();

			SolveAux();

			analyzerStatus = AnalyzerStatus.AnalyzerExecuted;
			return (int)sw.ElapsedMilliseconds;
		} // Analyze
	} // class SudokuAnalyzer
}
