/*
 * Maintains the candidate tables used by the backtracking search: the possible[row,col,value]
 * flags and the countPossible tallies. InitPossibles builds fresh tables for an empty grid, and
 * MakePossibles builds them for a loaded one. After that, each placement calls
 * RemoveValueFromPossibles and each removal calls AddValueToPossibles, which keeps the tallies in
 * step.
 */
namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		/* Inicializa as possibilidades para um tabuleiro vazio:
		 * qualquer valor é possível em qualquer posição.
		 */
		private void InitPossibles()
		{
			countEmpty = 81;			
			// The third dimension has 10 slots so that values 1..9 index directly; slot 0 is never
			// set.
			possible = new bool[9,9,10];
			countPossible = new int[9,9];

			for (var i = 0;  i < 9; i++)
				for (var j = 0; j < 9; j++)
				{
					countPossible[i,j] = 9;

					for (var k = 1; k <= 9; k++)
						possible[i,j,k] = true;
				}
		}

		private void MakePossibles()
		{
			// Fresh arrays start all false and zero, so filled cells keep no candidates;
			// countEmpty is not touched here.
			possible = new bool[9,9,10];
			countPossible = new int[9,9];

            for (int i = 0; i < 9; i++)
                for (int j = 0; j < 9; j++)
                    if (board[i,j] == 0)
                    {
                        countPossible[i,j] = 0;
                        for (var k = 1; k <= 9; k++)
                            if (IsPossible(k,i,j))
                            {
                                possible[i,j,k] = true;
                                countPossible[i,j]++;
                            }
                    }
		}

		private void RemoveValueFromPossibles(int value, int row, int col)
		{
			int k;

			// Linha
			for (k=0; k < 9; k++)
				if (possible[row,k,value]) 
				{
					possible[row,k,value] = false;
					// Decrementing only when the flag was true keeps the tally right for cells
					// that lie in both the row and the box and are visited twice.
					countPossible[row,k]--;
				}

			// Coluna
			for (k=0; k < 9; k++)
				if (possible[k,col,value]) 
				{
					possible[k,col,value] = false;
					countPossible[k,col]--;
				}

			// Submatriz que enquadra a posição row,col
			int minLinsubmatrix = 3 * (row/3);
			// Box origin: for row 4 this gives 3*(4/3)=3, so rows 3..5 are scanned.
			int minColsubmatrix = 3 * (col/3);

			for (int kline = minLinsubmatrix; kline < minLinsubmatrix+3; kline++)
				for (int kcol = minColsubmatrix; kcol < minColsubmatrix+3; kcol++)
					if (possible[kline,kcol,value]) 
					{
						possible[kline,kcol,value] = false;
						countPossible[kline,kcol]--;
					}
		}

		private void AddValueToPossibles(int value, int row, int col)
		{
			int k;

			// Linha
			for (k=0; k < 9; k++)
				if (!possible[row,k,value]) 
				{
					// The value is re-tested rather than restored, because another placed copy in
					// the same row, column or box may still forbid it.
					possible[row,k,value] = IsPossible(value,row,k);
					if (possible[row,k,value])
						countPossible[row,k]++;
				}

			// Coluna
			for (k=0; k < 9; k++)
				if (!possible[k,col,value]) 
				{
					possible[k,col,value] = IsPossible(value,k,col);
					if (possible[k,col,value])
						countPossible[k,col]++;
				}

			// Submatriz que enquadra a posição row,col
			int minLinsubmatrix = 3 * (row/3);
			int minColsubmatrix = 3 * (col/3);

			for (int kline = minLinsubmatrix; kline < minLinsubmatrix+3; kline++)
				for (int kcol = minColsubmatrix; kcol < minColsubmatrix+3; kcol++)
					if (!possible[kline,kcol,value]) 
					{
						possible[kline,kcol,value] = IsPossible(value,kline,kcol);
						if (possible[kline,kcol,value])
							countPossible[kline,kcol]++;
					}
		}
    }
}
