namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
		// Converte a tabela SudokuBoard na matriz board de inteiros.
		private void SudokuBoardToInternalBoard(SudokuBoard board)
		{
			int line, col;

			countEmpty = 81;

			foreach (SudokuCell cell in board.Cells)
			{
				line = cell.Line;
				col = cell.Col;
				if (cell.ValueDefined)
				{
					this.board[line, col] = cell.Value;
					countEmpty--;
				}
				else
					this.board[line, col] = 0;
			}
		}

		// Converte a matriz board de inteiros na tabela SudokuBoard
		private SudokuBoard InternalBoardToSudokuBoard
		{
			get
			{
				int line, col;
                // SudokuBoard construtor assume que não conhecemos os valores dos SudokuCell.
				SudokuBoard sudokuBoard = new SudokuBoard();
                
                for (line = 0; line < 9; line++)
                    for (col = 0; col < 9; col++)
                        if (board[line, col] == 0)
                            sudokuBoard.Cells[line, col].UndefineValue();
                        else
                        {
                            sudokuBoard.Cells[line, col].Value = board[line, col];
                            sudokuBoard.Cells[line, col].IsGiven = true;
                        }

				return sudokuBoard;
			}
		}

	}
}
