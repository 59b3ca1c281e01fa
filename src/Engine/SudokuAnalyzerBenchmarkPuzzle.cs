/*
 * Loads a fixed 25-given benchmark grid into the analyzer's internal state and exposes it as a
 * SudokuBoard; reading BenchmarkPuzzle replaces whatever board the analyzer held before.
 */
namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		// Configura a matriz board para o puzzle do benchmark
		private void SetInternalPuzzleToBenchmarkPuzzle()
		{
			board = new int[9, 9];
			// InitPossibles must run before the placements: it sets countEmpty to 81 and allocates
			// the candidate arrays that each PutValueInBoard updates, so 56 cells end up empty.
			InitPossibles();
			
			PutValueInBoard(7, 0, 0);
			PutValueInBoard(1, 0, 7);
			PutValueInBoard(9, 0, 8);

			PutValueInBoard(4, 1, 0);
			PutValueInBoard(6, 1, 1);
			PutValueInBoard(1, 1, 3);
			PutValueInBoard(9, 1, 4);

			PutValueInBoard(6, 2, 3);
			PutValueInBoard(8, 2, 4);
			PutValueInBoard(2, 2, 5);
			PutValueInBoard(7, 2, 6);
			PutValueInBoard(4, 2, 8);

			PutValueInBoard(9, 3, 1);
			PutValueInBoard(7, 3, 8);

			PutValueInBoard(3, 4, 3);
			PutValueInBoard(4, 4, 6);
			PutValueInBoard(5, 4, 8);

			PutValueInBoard(6, 5, 2);
			PutValueInBoard(7, 5, 3);

			PutValueInBoard(1, 6, 2);

			PutValueInBoard(2, 7, 0);
			PutValueInBoard(7, 7, 4);
			PutValueInBoard(4, 7, 5);

			PutValueInBoard(2, 8, 3);
			PutValueInBoard(3, 8, 6);
			return;
		}
		// Returns the benchmark puzzle
		public SudokuBoard BenchmarkPuzzle
		{
			get
			{
				SetInternalPuzzleToBenchmarkPuzzle();
				return InternalBoardToSudokuBoard;
			}
		}
	}
}
