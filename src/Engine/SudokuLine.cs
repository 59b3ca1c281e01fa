/*
 * A row or column view over the board: it holds references to the board's own cells in order,
 * writes their values as text, and maps board coordinates back to its cells.
 */
using System.IO;

namespace JSudoku.Engine
{
    internal class SudokuLine : SudokuCellSet
    {
        internal enum Direction { Vertical = 0, Horizontal = 1 };

        private readonly int lineNumber;
        private readonly Direction lineType;

        public SudokuLine(SudokuBoard board, int lineNumber, Direction lineType) : base(board)
        {
            // Both fields are set before AssignCellsFromBoard because the override reads them to
            // pick its cells.
            this.lineNumber = lineNumber;
            this.lineType = lineType;

            AssignCellsFromBoard();
            TreatCells();
        }

        protected override void AssignCellsFromBoard()
        {
            base.AssignCellsFromBoard();
            for (int i = 0; i < SudokuBoard.Side; i++)
                cells[i] = lineType == Direction.Horizontal ? board.Cells[lineNumber,i] : board.Cells[i,lineNumber];
        }

        public void WriteTo(TextWriter tw, bool spaced)
        {            
            foreach (SudokuCell sc in cells)
            {
                if (spaced) tw.Write(" ");
                // Undefined cells print as 0.
                if(sc.ValueDefined)
                    tw.Write(sc.Value);
                else
                    tw.Write(0);
            }
        }

        public override SudokuCell 
            GetCellAt(int line, int col)
        {
            if((lineType == Direction.Horizontal && lineNumber == line) 
                || (lineType == Direction.Vertical && lineNumber == col))
                return cells[lineType==Direction.Horizontal?col:line];
            else
                throw new PositionNotAtThisSetException(line, col);
        }
    }
}
