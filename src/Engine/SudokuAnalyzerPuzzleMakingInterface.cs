namespace JSudoku.Engine
{
	public partial class SudokuAnalyzer
	{
        /// <summary>
        /// Difficulty for random sudoku puzzles
        /// </summary>
        public enum Difficulty 
        {
            /// <summary>
            ///  One of the easiest expert puzzles-to-solve you can find in board-games magazines
            /// </summary>
            Easy, 
         
            /// <summary>
            /// One of the more hardest puzzles in board-games magazines or one of the ... 
            /// ... easiest in your newspaper probably.
            /// </summary>
            Medium, 

            /// <summary>
            /// Surely one of the most hardest puzzles in newspapers
            /// </summary>
            Hard,   

            /// <summary>
            /// The fixed benchmark puzzle
            /// </summary>
            Hardest,
        }

        public enum PuzzleStatus { NoSolution, UniqueSolution, SeveralSolutions };
	}
}
