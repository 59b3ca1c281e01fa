/*
 * Exception for a requested solution number that does not exist, with that number in its message.
 */
using System;

namespace JSudoku.Engine
{
    internal class SolutionNumberNotFoundException : ApplicationException
    {
        #region Constructor
        public SolutionNumberNotFoundException(int solutionNumber)
            : base(string.Format("Solution number {0} doesn't exist", solutionNumber))
        { }
        #endregion
    }
}
