/*
 * Exception for operations that need results from Analyze when Analyze has not been run yet.
 */
using System;

namespace JSudoku.Engine
{
    internal class AnalyzerNotExecutedException : ApplicationException
    {
        #region Constructor
        public AnalyzerNotExecutedException() : base(
            string.Format("Analyze needs to be executed before doing this operation"))
        { }
        #endregion
    }
}
