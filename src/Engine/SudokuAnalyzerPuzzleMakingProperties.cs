/*
 * Turns the solution count into a message; the search stops at two solutions, so a count of 2
 * means at least two.
 */
namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		public string PuzzleStatusAsMsg
		{
			get
			{
				if (analyzerStatus != AnalyzerStatus.AnalyzerExecuted)
					throw new AnalyzerNotExecutedException();
				else
					if (countSolutions == 0)
						return "No solution.";
					else
						if (countSolutions == 1)
							return "Unique solution.";
						else
							return "At least 2 solutions.";
			}
		} // PuzzleStatusAsMsg
	}
}
