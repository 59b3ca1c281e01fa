/*
 * Carries the data of one exclusive-candidates event: the square number, a row or column index
 * with its direction, and the candidate values found.
 */
using System;
using System.Collections.Generic;

namespace JSudoku.Engine
{
    internal class ExclusiveCandidatesDetectedEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// SudokuSquare passes a row index here with Horizontal and a column index with Vertical.
        /// </summary>
        private int lineNumber;
        private SudokuLine.Direction direction;
        private int squareNumber;
        private IList<int> candidates;
        #endregion

        #region Constructor

        public ExclusiveCandidatesDetectedEventArgs(int squareNumber, int lineNumber, SudokuLine.Direction direction, IList<int> candidates)
        {
            this.lineNumber = lineNumber;
            this.direction = direction;
            this.squareNumber = squareNumber;
            this.candidates = candidates;
        }
        #endregion
    }
}
