/*
 * Base class for a group of board cells, such as a line, column or square, holding the cells and a
 * running list of the values they contain. Derived types provide GetCellAt and fill cells;
 * TreatCells then seeds Values from the filled cells and subscribes to each cell's ValueChanged so
 * the list follows later edits. SudokuCell.IsPossible reads these Values lists.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace JSudoku.Engine
{
	class PositionNotAtThisSetException : System.ApplicationException
	{
		public PositionNotAtThisSetException(int line, int col): base(
			string.Format("Position ({0}, {1}) doesn't belong to this set", line + 1, col + 1))
		{ }
	}

	abstract class SudokuCellSet
	{
		protected readonly SudokuBoard board;
		protected SudokuCell[] cells;
		protected List<int> values;

		public abstract SudokuCell GetCellAt(int line, int col);

		public SudokuCellSet(SudokuBoard board)
		{
			this.board = board;
			values = new List<int>();
			cells = new SudokuCell[SudokuBoard.Side];
		}
		/// <summary>
		/// Every slot must hold a cell by now, since each is dereferenced.
		/// </summary>
		protected virtual void TreatCells()
		{
			foreach (SudokuCell cell in cells)
			{
				if (cell.ValueDefined)
					values.Add(cell.Value);
				cell.ValueChanged += new EventHandler<CellValueChangedEventArgs>(OnCellValueChanged);
			}
		}

		protected virtual void AssignCellsFromBoard()
		{ }

		public IEnumerator GetEnumerator()
		{
			return cells.GetEnumerator();
		}

		/// <summary>
		/// A cell going from 3 to 7 removes one 3 and adds 7; List.Remove drops only the first
		/// match, so a repeated value stays listed and Consistent can detect it.
		/// </summary>
		private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			SudokuCell cell = e.CellChanged;
			if (!e.OldValueUndefined)
				values.Remove(e.OldValue);
			if (cell.ValueDefined)
				values.Add(cell.Value);
		}
        protected virtual void OnCandidatesChanged(object sender, CellCandidatesChangedEventArgs e)
        {
        }
		/// <summary>
		/// The cells in this set
		/// </summary>
		public SudokuCell[] Cells
		{
			get
			{
				return cells;
			}
		}
		/// <summary>
		/// The values for this set
		/// </summary>
		public List<int> Values
		{
			get
			{
				return values;
			}
		}
		/// <summary>
		/// Whether the set has no repeated values
		/// </summary>
		public bool Consistent
		{
			get
			{
				return Utils.AllDifferent(Values);
			}
		}
	}
}
