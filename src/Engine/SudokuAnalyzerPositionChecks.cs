namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		private bool IsPossible(int val, int row, int col)
		{
			int k; // Índice auxiliar usado em todas as verificações

			// linha: a linha fixa e coluna variável
			for (k = 0; k < 9; k++)
				if ((k != col) && (board[row,k] == val))
					return false;

			// coluna: a coluna fixa e linha variável
			for (k = 0; k < 9; k++)
				if ((k != row) && (board[k,col] == val))
					return false;
		
            // minimum values for the indices of the lines and columns of the 3x3 submatrix
			int minLinsubmatrix = 3 * (row/3); // normal division with integer is integer div
			int minColsubmatrix = 3 * (col/3);

            // testing the 3x3 submatrix where 'board' lies.
			for (int kline = minLinsubmatrix; kline < minLinsubmatrix+3; kline++)
				for (int kcol = minColsubmatrix; kcol < minColsubmatrix+3; kcol++)
					if (kline != row || kcol != col)
						if (board[kline,kcol] == val)
							return false;

			// Se não tem nenhum quadrado com o valor
			return true;
        }

		private void FindPositionToFill(out int row, out int col)
		{
			int minCountPos = 10;	// minCountPos = Minimum retrieved Count of Possibilities
			row = col = -1;
			
			for (int i = 0; i < 9; i++)
				for (int j = 0; j < 9; j++) 
					if (board[i,j] == 0)
						if (countPossible[i,j] < minCountPos) 
						{
							minCountPos = countPossible[i,j];
							row = i;
							col = j;
						}
			return;
		}
	}
}
