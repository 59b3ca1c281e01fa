using System;

namespace JSudoku.Engine
{
	public class AnalyzerNotExecutedException : Exception
	{
		public AnalyzerNotExecutedException() : base ("Trying to get (board or puzzle) status when the Analyzer hasn't yet been executed.")
		{}
	} // AnalyzerNotExecutedException
}
