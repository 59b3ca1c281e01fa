using System;

namespace JSudoku.Engine
{
    /// <summary>
    /// Defines methods to analyze a <see cref="SudokuBoard"/>.
    /// </summary>
	public partial class SudokuAnalyzer
	{
		// The maximum number of solutions to ask for to see if puzzle is unique
		const int maxSolutions = 2;

		// board[i,j] stores the value at line i and column j (value = 0 if position is empty)
		int[,] board;

		// Number of solutions for board.
		int countSolutions;
		
		// Stores the number of empty positions in board.
		int countEmpty;
		
		// possible[i,j,k] is true when k can be put at line i and column j without repeating the same number
		// in the same line, column or submatrix
		bool[,,] possible;

		// countPossible[i,j] stores the number of different numbers that can be put legally in board[i,j]
		int[,] countPossible;

		System.Random rand = new System.Random();
   }
}
