namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		private SudokuBoard[] solutions;		// Contains the solutions found in the analysis
		private AnalyzerStatus analyzerStatus;	// Status of the analyzer

		public PuzzleStatus Puzzle_Status
		{
			get
			{
				if (analyzerStatus == AnalyzerStatus.AnalyzerNotExecuted)
					throw new AnalyzerNotExecutedException();
				else
					return (PuzzleStatus)countSolutions;
			}
		} // PuzzleStatus

		public AnalyzerStatus Analyzer_Status
		{
			get { return analyzerStatus;}
		} // AnalyzerStatus
	}
}
