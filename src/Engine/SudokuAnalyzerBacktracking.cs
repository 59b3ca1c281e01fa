namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		// Backtracking search that stores at most maxSolutions solutions
		private void SolveAux()
		{
			int row, col, val;

			if (countEmpty == 0)
			{
				solutions[countSolutions++] = InternalBoardToSudokuBoard;
				return;
			}

			if (countSolutions < maxSolutions)
			{
				FindPositionToFill(out row, out col);
				for (val = 1; val <= 9; val++)
					if (possible[row,col,val])
					{
						PutValueInBoard(val,row,col);
						SolveAux();
						TakeValueFromBoard(val,row,col);
					}
			}
		}

		// It doesn't change the board
		private bool IsIllegal
		{
			get
			{
				for (var i=0; i < 9; i++)
					for (var j=0; j < 9; j++)
						// Only the filled positions are checked
						if (board[i,j] != 0)
							if (!IsPossible(board[i,j], i,j))
								return true;
				return false;
			}
		}
	}
}
