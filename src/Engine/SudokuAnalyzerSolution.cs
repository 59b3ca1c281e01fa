/*
 * Returns a stored solution numbered from 1, so 1 reads solutions[0]; throws before any analysis
 * or when the number exceeds countSolutions.
 */
namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		public SudokuBoard Solution(int solutionNumber)
		{
			if (analyzerStatus == AnalyzerStatus.AnalyzerNotExecuted)
				throw new AnalyzerNotExecutedException();
			
			if (solutionNumber > countSolutions)
				throw new SolutionNumberNotFoundException(solutionNumber);

			return solutions[solutionNumber-1]; 
		}
	}
}
