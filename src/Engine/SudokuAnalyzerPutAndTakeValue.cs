namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		// The following two functions takes a value and a position and ...
        // ... puts in the board or take (clear) from the board in the position setting countEmpty suitably

		private void PutValueInBoard(int value, int row, int col)
		{
			board[row,col] = value;
			RemoveValueFromPossibles(value,row,col);
			countEmpty--;
		}

		private void TakeValueFromBoard(int value, int row, int col)
		{
			board[row,col] = 0;
			AddValueToPossibles(value,row,col);
			countEmpty++;
		}
	}
}
