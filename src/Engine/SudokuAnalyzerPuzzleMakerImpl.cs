namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		// Returns the number of squares to fill in the puzzle we are generating.
		// The squares to fill in the puzzle depends on the difficulty, 
		// but it is also random, controlled by numbers set in this method.
		private int SquaresToFill(Difficulty difficulty)
		{
			switch (difficulty)
			{
				case Difficulty.Easy:
					return rand.Next(28,32);
				case Difficulty.Medium:
					return rand.Next(24,28);
				case Difficulty.Hard:
					return rand.Next(20,24);
				default:
					return 0;
			}
		}
		
		// Finds an empty position where the value val is currently possible. 
		// This point is chosen randomly.
		private void FindPossibleValueForRandomEmptyPosition(out int row, out int col, out int val)
		{
			do
			{
				row = rand.Next(0,9);
				col = rand.Next(0,9);
				val = rand.Next(1,10);
			} while (board[row,col] != 0 || !possible[row,col,val]);
		}

        // Generates any kind of sudoku
		private void GenerateAnyRandomPuzzle(Difficulty difficulty)
		{
			if (difficulty == Difficulty.Hardest)
			{
				SetInternalPuzzleToBenchmarkPuzzle();
				return;
			}

			board = new int[9,9];

			int squaresToFill = SquaresToFill(difficulty);

			// Here we initialize with true the possible array because we can put any
			// number in any position as long as we respect the sudoku standards
			InitPossibles();

			int row, col, val;			// variables to assign to the opretor out of the function
			for (var i=0; i<squaresToFill; i++)
			{
				FindPossibleValueForRandomEmptyPosition(out row, out col, out val);
				PutValueInBoard(val,row,col);
			}
		}

		public SudokuBoard RandomSudoku(Difficulty difficulty, PuzzleStatus puzzleStatus)
		{
			SudokuBoard notUsedSolution;			// In this case we don't care about the solution
			return RandomSudoku(difficulty, puzzleStatus, out notUsedSolution);
		}
		
		// Generates random sudokus
		public SudokuBoard RandomSudoku(Difficulty difficulty, PuzzleStatus puzzleStatus, out SudokuBoard solution)
		{
			analyzerStatus = AnalyzerStatus.AnalyzerExecuted;
			do
			{
				countSolutions = 0;
				GenerateAnyRandomPuzzle(difficulty);
				SolveAux();
			} while (puzzleStatus != Puzzle_Status);

			solution = puzzleStatus == PuzzleStatus.NoSolution ? null : Solution(1);

			analyzerStatus = AnalyzerStatus.AnalyzerNotExecuted;
			return InternalBoardToSudokuBoard;
		}
	}
}
