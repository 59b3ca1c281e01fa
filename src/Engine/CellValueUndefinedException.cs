/*
 * Exception types the sudoku engine raises when a cell's value is read while undefined, a given
 * cell is edited, a value is not allowed for a cell, or a value is requested for deduction but
 * cannot be found or the cell is already defined. Each builds its message from the cell's Line and
 * Col plus one, so positions read from 1 to 9 rather than 0 to 8.
 */
using System;

namespace JSudoku.Engine
{
	class CellValueUndefinedException:ApplicationException
	{
		public CellValueUndefinedException(SudokuCell cell)
			: base(string.Format("Cell at ({0}, {1}) has value undefined",
				cell.Line + 1, cell.Col + 1))
		{ }
	}
	class GivenCellCannotBeChanged : ApplicationException
	{
		public GivenCellCannotBeChanged(SudokuCell cell)
			: base(string.Format("Cell at ({0}, {1}) is given and cannot be changed or undefined",
				cell.Line + 1, cell.Col + 1))
		{ }
	}
	class InvalidValueException : ApplicationException
	{
		public InvalidValueException(int val, SudokuCell cell)
			: base(string.Format("Value {0} is impossible for cell at ({1}, {2})",
				val, cell.Line + 1, cell.Col + 1))
		{ }
	}
	class ValueCannotBeDeducedException : ApplicationException
	{
		public ValueCannotBeDeducedException(SudokuCell cell)
			: base(string.Format("Value for cell at ({0}, {1}) cannot be deduced",
				cell.Line + 1, cell.Col + 1))
		{ }
	}
    class CannotDeduceValueForDefinedCellException : ApplicationException
    {
        public CannotDeduceValueForDefinedCellException(SudokuCell cell)
            : base(string.Format("Value for cell at ({0}, {1} cannot be deduced since it's already defined)",
                cell.Line + 1, cell.Col + 1))
        { }
    }

}
