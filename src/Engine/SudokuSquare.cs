/*
 * Models one 3x3 box of the board as a cell set. The constructor derives the box's row and column
 * bounds from its number and takes references to its nine cells from the board. When a cell's
 * candidates change, the square looks at that cell's row and column inside the box for candidates
 * absent from the box's other rows or columns, and raises ExclusiveCandidatesDetected for each
 * direction with a non-empty result. PruneCandidatesInNeighbourSquares uses the same search to
 * strip those candidates from cells in the same board row or column outside the box.
 */
using System;
using System.Collections.Generic;

namespace JSudoku.Engine
{
    internal class SudokuSquare : SudokuCellSet
    {
        #region Constants

        /// <summary>
        /// Box side length; squares are numbered row by row, 0 to 8, three per band.
        /// </summary>
        internal const int Side = 3;
        #endregion

        #region Public event

        internal event EventHandler<ExclusiveCandidatesDetectedEventArgs> ExclusiveCandidatesDetected;
        #endregion

        #region Private fields

        private readonly int squareNumber;

        private int startLine;
        private int endLine;
        private int startCol;
        private int endCol;
        #endregion

        #region Constructor

        public SudokuSquare(SudokuBoard board, int squareNumber)
            : base(board)
        {
            this.squareNumber = squareNumber;

            // Sets the bounds and fills cells, which GetCellAt and every candidate search below
            // read, so it runs before TreatCells.
            AssignCellsFromBoard();

            TreatCells();
        }
        #endregion

        #region Square dimentions accessors

        public int Number {
            get {
                return squareNumber;
            }
        }

        public int StartLine {
            get {
                return startLine;
            }
        }

        public int EndLine {
            get {
                return endLine;
            }

        }

        public int StartCol {
            get {
                return startCol;
            }
        }

        public int EndCol {
            get {
                return endCol;
            }

        }
        #endregion

        #region Notifications to subscribers

        private void OnExclusiveCandidatesDetected(ExclusiveCandidatesDetectedEventArgs e)
        {
            // The local copy means a handler that unsubscribes after the null check cannot leave a
            // null delegate to invoke.
            EventHandler<ExclusiveCandidatesDetectedEventArgs> temp = ExclusiveCandidatesDetected;

            if (temp != null) {
                temp(this, e);
            }
        }
        #endregion

        #region Private methods

        protected override void AssignCellsFromBoard()
        {
            base.AssignCellsFromBoard();

            int offset = 0;
            // Worked example: square 5 gives startLine 3*(5/3)=3 and startCol 3*(5%3)=6, so rows
            // 3..5 and columns 6..8.
            startLine = Side * (squareNumber / Side);

            startCol = Side * (squareNumber % Side);

            endLine = startLine + Side - 1;
            endCol = startCol + Side - 1;

            // Cells are stored row by row, which is the layout GetCellAt's offset formula assumes.
            for (int l = startLine; l <= endLine; ++l) {
                for (int c = startCol; c <= endCol; ++c) {
                    cells[offset++] = board.Cells[l, c];
                }
            }
        }

        /// <summary>
        /// The base handling runs first, and then only the changed cell's row and column are
        /// checked, each raising its own event.
        /// </summary>
        protected override void OnCandidatesChanged(object sender, CellCandidatesChangedEventArgs e)
        {
            base.OnCandidatesChanged(sender, e);

            SudokuCell cell = e.Cell;

            IList<int> candidates = ExclusiveCandidatesForLine(cell.Line);

            if (candidates.Count > 0) {
                OnExclusiveCandidatesDetected(new ExclusiveCandidatesDetectedEventArgs(squareNumber, cell.Line, SudokuLine.Direction.Horizontal, candidates));
            }

            candidates = ExclusiveCandidatesForColumn(cell.Col);

            if (candidates.Count > 0) {
                OnExclusiveCandidatesDetected(new ExclusiveCandidatesDetectedEventArgs(squareNumber, cell.Col, SudokuLine.Direction.Vertical, candidates));
            }
        }
        #endregion

        #region Public methods

        public override SudokuCell GetCellAt(int line, int col)
        {
            if ((!Utils.Inside(line, startLine, endLine)) || (!Utils.Inside(col, startCol, endCol))) {
                throw new PositionNotAtThisSetException(line, col);
            }

            // Example for square 5: position (4,7) gives offset (4-3)*3+(7-6)=4, the middle cell.
            int offset = (line - startLine) * Side + (col - startCol);

            return cells[offset];
        }

        #region Exclusive candidate detection methods

        /// <summary>
        /// Collects distinct candidates, in first-seen order, from the undefined cells of the given
        /// row within this box's three columns. Cells with a defined value contribute nothing, so
        /// an all-filled row yields an empty list.
        /// </summary>
        private IList<int> UniqueCandidatesPerLine(int line)
        {
            IList<int> uniques = new List<int>();

            for (int col = startCol; col <= endCol; ++col) {
                if (!board.Cells[line, col].ValueDefined) {
                    foreach (int candidate in board.Cells[line, col].Candidates) {
                        if (!uniques.Contains(candidate)) {
                            uniques.Add(candidate);
                        }
                    }
                }
            }

            return uniques;
        }

        /// <summary>
        /// Gathers this row's candidates, merges the other two box rows' candidates with
        /// Utils.Union, and passes both sets to Utils.Minus. Callers treat a non-empty result as
        /// candidates confined to this row inside the box.
        /// </summary>
        public IList<int> ExclusiveCandidatesForLine(int line)
        {
            IList<int> set = UniqueCandidatesPerLine(line);
            // The set starts empty, so the first Union has nothing to merge with.
            IList<int> otherSet = new List<int>();

            for (int l = startLine; l <= endLine; ++l) {
                if (l != line) {
                    otherSet = Utils.Union(UniqueCandidatesPerLine(l), otherSet);
                }
            }

            return Utils.Minus(set, otherSet);
        }

        /// <summary>
        /// Column counterpart of UniqueCandidatesPerLine, scanning this box's three rows.
        /// </summary>
        private IList<int> UniqueCandidatesPerCol(int col)
        {
            IList<int> uniques = new List<int>();

            for (int line = startLine; line <= endLine; ++line) {
                if (!board.Cells[line, col].ValueDefined) {
                    foreach (int candidate in board.Cells[line, col].Candidates) {
                        if (!uniques.Contains(candidate)) {
                            uniques.Add(candidate);
                        }
                    }
                }
            }

            return uniques;
        }

        /// <summary>
        /// Column counterpart of ExclusiveCandidatesForLine, comparing against the box's other two
        /// columns.
        /// </summary>
        public IList<int> ExclusiveCandidatesForColumn(int col)
        {
            IList<int> set = UniqueCandidatesPerCol(col);
            IList<int> otherSet = new List<int>();

            for (int c = startCol; c <= endCol; ++c) {
                if (c != col) {
                    otherSet = Utils.Union(UniqueCandidatesPerCol(c), otherSet);
                }
            }

            return Utils.Minus(set, otherSet);
        }
        #endregion

        private bool DifferentSquareCell(SudokuCell cell)
        {
            // doesn't belong to this square? -> true
            return !(cell.SquareNumber == squareNumber);
            // don't change it with == false ever
        }

        /// <summary>
        /// Passes the whole candidate list to each cell in turn; an empty cell array does nothing.
        /// </summary>
        private static void RemoveCandidatesInCells(IList<int> candidates, SudokuCell[] cells)
        {
            foreach (SudokuCell cell in cells) {
                cell.RemoveCandidates(candidates);
            }
        }

        /// <summary>
        /// If a value can only go in one row of this box, it has to sit in that row inside the box.
        /// That lets it be removed from the same board row in other squares, and the same applies
        /// to columns. DifferentSquareCell keeps this square's own cells untouched.
        /// </summary>
        internal void PruneCandidatesInNeighbourSquares()
        {
            for (int l = startLine; l <= endLine; ++l) {
                RemoveCandidatesInCells(ExclusiveCandidatesForLine(l), Array.FindAll(board.Line(l).Cells, DifferentSquareCell));

            }

            for (int c = startCol; c <= endCol; ++c) {
                RemoveCandidatesInCells(ExclusiveCandidatesForColumn(c), Array.FindAll(board.Col(c).Cells, DifferentSquareCell));
            }
        }
        #endregion
    }
}
