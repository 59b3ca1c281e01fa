using System;

namespace JSudoku.Engine
{
	public class SolutionNumberNotFoundException : Exception
	{
		public SolutionNumberNotFoundException(int proposedSolutionIndex) : base(string.Format("Solution number {0} requested is larger than the number of solutions retrieved.", proposedSolutionIndex))
		{}
	}
}
