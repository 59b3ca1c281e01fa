/*
 * Models one cell of a 9×9 sudoku: its value, whether it was given, and the candidate values still
 * open to it. Each cell subscribes to the ValueChanged and CandidatesChanged events of its 20
 * peers in the same line, column and square. A peer's value change then removes or restores
 * candidates here and is re-raised as InfluencingCellValueChanged. IsPossible reads the Values
 * lists kept by the board's line, column and square sets, and DeducedValue compares this cell's
 * candidates with those of its empty peers. RegisterEventHandlerForInfluencingCells reads the
 * board's squares, lines and columns, so they must exist before it runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace JSudoku.Engine
{
    /// <summary>
    /// Raised by a cell when one of its peers changes: CellChanged is the peer, InfluencedCell is
    /// the receiving cell, and Change says whether the peer's value or its candidates changed.
    /// </summary>
    public class InfluencingCellChangedEventArgs : EventArgs
    {
        public enum ChangeType { Value, Candidates };
        private SudokuCell cellChanged;
        private SudokuCell influencedCell;
        private ChangeType changeType;
        public InfluencingCellChangedEventArgs(SudokuCell cellChanged, 
			SudokuCell influencedCell, ChangeType changeType)
        {
            this.cellChanged = cellChanged;
            this.influencedCell = influencedCell;
            this.changeType = changeType;
        }
        public ChangeType Change
        {
            get { return changeType; }
        }
        public SudokuCell CellChanged
        {
            get { return cellChanged; }
        }
        public SudokuCell InfluencedCell
        {
            get { return influencedCell; }
        }
    }
    /// <summary>
    /// Describes a cell's value change; OldValue is meaningful only when OldValueUndefined is
    /// false, otherwise it keeps its default of 0.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        private SudokuCell sudokuCell;
        private bool oldValueUndefined;
        private int oldValue;

        /// <summary>
        /// Used when the cell had no value before the change.
        /// </summary>
        public CellValueChangedEventArgs(SudokuCell sudokuCell)
        {
            this.sudokuCell = sudokuCell;
            oldValueUndefined = true;
        }
        public CellValueChangedEventArgs(SudokuCell sudokuCell, int oldValue)
            : this(sudokuCell)
        {
            this.oldValueUndefined = false;
            this.oldValue = oldValue;
        }
        public bool OldValueUndefined
        {
            get { return oldValueUndefined; }
        }
        public int OldValue
        {
            get { return oldValue; }
        }
        public SudokuCell CellChanged
        {
            get { return sudokuCell; }
        }
    }
    /// <summary>
    /// Describes a single candidate added to or removed from one cell's list.
    /// </summary>
    public class CellCandidatesChangedEventArgs : EventArgs
    {
        private SudokuCell sudokuCell;
        private ChangeType changeType;
        private int candidate;

        public enum ChangeType { Add, Remove };

        public CellCandidatesChangedEventArgs(SudokuCell sudokuCell, 
            ChangeType changeType, int value)
        {
            this.sudokuCell = sudokuCell;
            this.changeType = changeType;
            this.candidate = value;
        }
        public ChangeType Change
        {
            get { return changeType; }
        }
        public int Candidate
        {
            get { return candidate; }
        }
        public SudokuCell Cell
        {
            get { return sudokuCell; }
        }
    }
    /// <summary>
    /// Represents a cell of a sudoku puzzle, can contain a value
    /// at least theoretically from 1 to 9
    /// </summary>
    [Serializable]
    public class SudokuCell : IDeserializationCallback
    {
        #region Fields
        /// <summary>
        /// Values run from minValue to maxValue; undefinedValue, 0, lies outside that range, so
        /// ValidValue treats it as no value.
        /// </summary>
        internal const int minValue = 1;
        internal const int maxValue = 9;
        internal const int undefinedValue = 0;

        readonly SudokuBoard board;
        int value;
        bool isGiven;
        /// <summary>
        /// Handlers and the lists below are not serialized: after deserialization the handlers are
        /// null until subscribed again, and candidates is rebuilt by OnDeserialization.
        /// </summary>
        [NonSerialized]
        EventHandler<CellValueChangedEventArgs> valueChanged;
        [NonSerialized]
        EventHandler<CellCandidatesChangedEventArgs> candidatesChanged;   
		[NonSerialized]
        EventHandler<InfluencingCellChangedEventArgs> influencingCellValueChanged;
        [NonSerialized]
        EventHandler<InfluencingCellChangedEventArgs> influencingCellCandidatesChanged;
        readonly int line;
        readonly int col;
        readonly int squareNumber;
        [NonSerialized]
		IList<int> candidates;
        /// <summary>
        /// The two other squares in this cell's row of squares and in its column of squares, filled
        /// by BuildNeighbourSquares.
        /// </summary>
        [NonSerialized]
        SudokuSquare[] sameLineSquares;
        [NonSerialized]
        SudokuSquare[] sameColSquares;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a sudoku cell.
        /// </summary>
        /// <param name="line">Line, from 0 to 8</param>
        /// <param name="col">Column, from 0 to 8</param>
        /// <remarks>
		/// Cells are read from left to right and top to bottom, and assigned index from 0 to 8.
		/// </remarks>
		public SudokuCell(SudokuBoard board, int line, int col)
		{
			this.board = board;
			this.line = line;
			this.col = col; 
			this.squareNumber = (line/ 3)* 3 + col / 3;
			// Starts with all of 1 to 9; peers' value events narrow the list later.
			InitCandidates();
			isGiven = false;
		}
        #endregion
        #region Events
        public event EventHandler<InfluencingCellChangedEventArgs> InfluencingCellValueChanged
        {
            add { influencingCellValueChanged += value; }
            remove { influencingCellValueChanged -= value; }
        }
        public event EventHandler<InfluencingCellChangedEventArgs> InfluencingCellCandidatesChanged
        {
            add { influencingCellCandidatesChanged += value; }
            remove { influencingCellCandidatesChanged -= value; }
        }
        /// <summary>
        /// Associates an event handler with the overall change of the value of a cell
        /// </summary>
        public event EventHandler<CellValueChangedEventArgs> ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }
        /// <summary>
        /// Whether the cell was given with a value when the puzzle was created
        /// </summary>
        public bool IsGiven
        {
            get { return isGiven; }
            set { isGiven = value; }
        }
        /// <summary>
        /// Associates an event handler with the change of candidates for a cell
        /// </summary>
        public event EventHandler<CellCandidatesChangedEventArgs> CandidatesChanged
        {
            add { candidatesChanged += value; }
            remove { candidatesChanged -= value; }
        }
        #endregion
        #region Methods - Non-Public
        /// <summary>
        /// For square 5, baseNumber is 3, giving same-line squares 3 and 4; squareNumber % 3 is 2,
        /// giving same-column squares 2 and 8. Each array gets exactly two entries because one
        /// index in each triple equals squareNumber.
        /// </summary>
        private void BuildNeighbourSquares()
        {
            this.sameLineSquares = new SudokuSquare[2];
            int baseNumber = (this.squareNumber / 3)*3;
            int iSquare = 0;
            for (int index = baseNumber; index < baseNumber + 3; ++index)
            {
                if (index != this.squareNumber)
                    this.sameLineSquares[iSquare++] = this.board.Squares[index];
            }

            this.sameColSquares = new SudokuSquare[2];
            int superBaseNumber = this.squareNumber % 3;
            int superiSquare = 0;
            for (int index = superBaseNumber; index < 9; index += 3)
            {
                if (index != this.squareNumber)
                    this.sameColSquares[superiSquare++] = this.board.Squares[index];
            }
        }

        /// <summary>
        /// Subscribes this cell to its 20 peers: eight in the column, eight in the line, and the
        /// four square cells sharing neither. Call it once per cell, since a second call would add
        /// every handler again and each peer event would be handled twice.
        /// </summary>
        internal void RegisterEventHandlerForInfluencingCells()
        {
            this.BuildNeighbourSquares();
            foreach (SudokuCell iCell in this.board.Col(this.Col))
            {
                if (!System.Object.ReferenceEquals(iCell, this))
                {
                    iCell.ValueChanged += new EventHandler<CellValueChangedEventArgs>(OnInfluencingCellValueChanged);
                    iCell.CandidatesChanged += new EventHandler<CellCandidatesChangedEventArgs>(OnInfluencingCellCandidatesChanged);
                }
            }
            foreach (SudokuCell iCell in this.board.Line(this.Line))
            {
                if (!System.Object.ReferenceEquals(iCell, this))
                {
                    iCell.ValueChanged += new EventHandler<CellValueChangedEventArgs>(OnInfluencingCellValueChanged);
                    iCell.CandidatesChanged += new EventHandler<CellCandidatesChangedEventArgs>(OnInfluencingCellCandidatesChanged);
                }
            }
            // Square cells in this cell's line or column were already subscribed by the loops
            // above; the condition skips them and this cell itself.
            foreach (SudokuCell iCell in this.board.Squares[this.SquareNumber].Cells)
            {
                if ((iCell.Line != this.Line) && (iCell.Col != this.Col))
                {
                    iCell.ValueChanged += new EventHandler<CellValueChangedEventArgs>(OnInfluencingCellValueChanged);
                    iCell.CandidatesChanged += new EventHandler<CellCandidatesChangedEventArgs>(OnInfluencingCellCandidatesChanged);
                }
            }
        }

        /// <summary>
        /// Only forwards the change; a peer's candidates do not alter this cell's own list.
        /// </summary>
        private void OnInfluencingCellCandidatesChanged(object source, CellCandidatesChangedEventArgs e)
        {
            SudokuCell cell = e.Cell;
            if (this.influencingCellCandidatesChanged != null)
                this.influencingCellCandidatesChanged(this,
                    new InfluencingCellChangedEventArgs(cell, this, InfluencingCellChangedEventArgs.ChangeType.Candidates));
        }

        /// <summary>
        /// Each removal raises its own CandidatesChanged event.
        /// </summary>
        internal void RemoveCandidates(IList<int> candidates)
        {
            foreach (int value in candidates)
            {
                this.RemoveCandidate(value);
            }
        }

        /// <summary>
        /// Values not in the list are ignored, so no event fires for them.
        /// </summary>
        private void RemoveCandidate(int candidate)
        {
            if (this.candidates.Contains(candidate))
            {
                this.candidates.Remove(candidate);
                OnCandidatesChanged(CellCandidatesChangedEventArgs.ChangeType.Remove, candidate);
            }
        }
        /// <summary>
        /// A value comes back only once, and only if no value in the line, column or square still
        /// blocks it.
        /// </summary>
        private void AddCandidate(int candidate)
        {
            if (!this.candidates.Contains(candidate) && this.IsPossible(candidate))
            {
                this.candidates.Add(candidate);
                OnCandidatesChanged(CellCandidatesChangedEventArgs.ChangeType.Add, candidate);
            }
        }

        /// <summary>
        /// The peer's old value is offered back first, then its new value is removed: a peer going
        /// from 3 to 7 restores 3 here if IsPossible(3) holds and removes 7. IsPossible reads the
        /// sets' Values lists, which SudokuCellSet updates from the same ValueChanged event.
        /// </summary>
        private void OnInfluencingCellValueChanged(object source, CellValueChangedEventArgs e)
        {
            SudokuCell cell = e.CellChanged;
            if (!e.OldValueUndefined)
                AddCandidate(e.OldValue);
            if (cell.ValueDefined)
                RemoveCandidate(cell.Value);
            if (influencingCellValueChanged != null)
                influencingCellValueChanged(this, 
                    new InfluencingCellChangedEventArgs(cell, this, InfluencingCellChangedEventArgs.ChangeType.Value));
        }
        private void OnCandidatesChanged(CellCandidatesChangedEventArgs.ChangeType changeType, int value)
        {
            if (candidatesChanged != null)
                candidatesChanged(this, new CellCandidatesChangedEventArgs(this, changeType, value));
        }
        /// <summary>
        /// An old value of 0 means the cell was empty, so the args use the constructor that marks
        /// OldValueUndefined.
        /// </summary>
        private void OnValueChanged(int oldValue)
        {
            if (valueChanged != null)
                if (oldValue == SudokuCell.undefinedValue)
                    valueChanged(this, new CellValueChangedEventArgs(this));
                else
                    valueChanged(this, new CellValueChangedEventArgs(this, oldValue));
        }
        #endregion
        #region Methods - Public
        /// <summary>
        /// A defined cell is consistent while its value is still among its own candidates, and an
        /// empty cell needs at least one candidate left. Example: a cell holding 4 whose peer is
        /// then set to 4 loses candidate 4 and becomes inconsistent.
        /// </summary>
        public bool Consistent
        {
            get 
            { 
                if (this.ValueDefined)
                    return candidates.Contains(value);
                else
                    return (candidates.Count > 0);
            }
        }
        /// <summary>
        /// Whether a value is possible on basis of the other cells in the same column, line and square
        /// </summary>
        /// <param name="val">The value to be checked.</param>
        public bool IsPossible(int val)
		{
            // The cell's own value is already in its line, column and square Values, so it must be
            // accepted before those lists are checked.
            if (val == this.value)
                return true;
            if (this.board.Col(this.col).Values.Contains(val))
				return false;
            if (this.board.Line(this.line).Values.Contains(val))
				return false;
            if (this.board.Squares[SquareNumber].Values.Contains(val))
				return false;
			return true;
		}

        /// <summary>
        /// Union of the candidates of the other empty cells in the line, without duplicates; cells
        /// that hold a value contribute nothing.
        /// </summary>
        private IList<int> OtherCandidatesForLine
        {
            get
            {
                List<int> otherCandidates = new List<int>();
                foreach (SudokuCell iCell in this.board.Line(line).Cells)
                    if (!object.ReferenceEquals(iCell, this) && !iCell.ValueDefined)
                        foreach (int iValue in iCell.Candidates)
                            if (!otherCandidates.Contains(iValue))
                                otherCandidates.Add(iValue);
                return otherCandidates;
            }
        }
        private IList<int> OtherCandidatesForCol
        {
            get
            {
                List<int> otherCandidates = new List<int>();
                foreach (SudokuCell iCell in this.board.Col(this.col).Cells)
                    if (!object.ReferenceEquals(iCell, this) && !iCell.ValueDefined)
                        foreach (int iValue in iCell.Candidates)
                            if (!otherCandidates.Contains(iValue))
                                otherCandidates.Add(iValue);
                return otherCandidates;
            }
        }
        private IList<int> OtherCandidatesForBox
        {
            get
            {
                List<int> otherCandidates = new List<int>();
                foreach (SudokuCell iCell in this.board.Squares[this.SquareNumber].Cells)
                    if (!object.ReferenceEquals(iCell, this) && !iCell.ValueDefined)
                        foreach (int iValue in iCell.Candidates)
                            if (!otherCandidates.Contains(iValue))
                                otherCandidates.Add(iValue);
                return otherCandidates;
            }
        }
        /// <summary>
        /// The deduced value
        /// </summary>
        /// <remarks>Throws an exception if the value can't be deduced</remarks>
        public int DeducedValue
        {
            // Tries a single remaining candidate first, then filters this cell's candidates with
            // Utils.Minus against the other empty cells in the line, then the column, then the
            // square. The first list with exactly one entry wins: with candidates {2, 5}, if the
            // line filter leaves just {5}, 5 is returned although two candidates remain.
            get
            {
                if (this.ValueDefined)
                    throw new CannotDeduceValueForDefinedCellException(this);

                if (candidates.Count == 1)
                    return candidates[0];

                IList<int> filteredCandidatesLine = Utils.Minus(this.candidates, this.OtherCandidatesForLine);
                if (filteredCandidatesLine.Count == 1)
                    return filteredCandidatesLine[0];

                IList<int> filteredCandidatesCol = Utils.Minus(this.candidates, this.OtherCandidatesForCol);
                if (filteredCandidatesCol.Count == 1)
                    return filteredCandidatesCol[0];

                IList<int> filteredCandidatesBox = Utils.Minus(this.candidates, this.OtherCandidatesForBox);
                if (filteredCandidatesBox.Count == 1)
                    return filteredCandidatesBox[0];

                throw new ValueCannotBeDeducedException(this);
            }
        }
        /// <summary>
        /// Runs the same tests as DeducedValue without throwing, so callers can check before
        /// reading it; it is false for a defined cell.
        /// </summary>
        public bool CanDeduceValue
        {
            get
            {
                return !this.ValueDefined && 
                    (candidates.Count == 1 || 
                     Utils.Minus(this.candidates, this.OtherCandidatesForLine).Count == 1 ||
                     Utils.Minus(this.candidates, this.OtherCandidatesForCol).Count == 1 ||
                     Utils.Minus(this.candidates, this.OtherCandidatesForBox).Count == 1);
            }
        }
        #endregion
        #region Properties - Public
        /// <summary>
        /// The list of candidates for this value
        /// </summary>
        /// <remarks>A Read-Only protected version of this.candidates</remarks>
        public System.Collections.ObjectModel.ReadOnlyCollection<int> Candidates
        {
            // Each call wraps the live list in a new read-only view, so the view shows later
            // changes but callers cannot edit the list through it.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<int>(candidates); }
        }
        /// <summary>
        /// The line where this cell is located
        /// </summary>
        public int Line
        {
            get { return line; }
        }
        /// <summary>
        /// The col where this cell is located
        /// </summary>
        public int Col
        {
            get { return col; }
        }
		/// <summary>
		/// The square where this cell is located
		/// </summary>
		public int SquareNumber
		{
			get { return squareNumber; }
		}
		/// <summary>
		/// Whether a value is valid in the overall context of sudoku.
		/// </summary>
        /// <returns>true or false.</returns>
		/// <remarks>Values range from 1 to 9.</remarks>
		internal static bool ValidValue(int value)
		{
			return (value >= SudokuCell.minValue) && (value <= SudokuCell.maxValue);
		}
		/// <summary>
		/// Whether the value of this cell is defined
		/// </summary>
		public bool ValueDefined
		{
            get { return SudokuCell.ValidValue(value); }
		}
		/// <summary>
		/// Makes the value of this cell not defined.
		/// </summary>
		public void UndefineValue()
		{
            // Given cells cannot be cleared; clearing an already empty cell does nothing and
            // raises no event.
            if (this.isGiven)
                throw new GivenCellCannotBeChanged(this);
			if (this.value != SudokuCell.undefinedValue)
			{
				int oldValue = this.value;
				this.value = SudokuCell.undefinedValue;
				this.isGiven = false;
				OnValueChanged(oldValue);
			}
		}
		/// <summary>
		/// The value of the cell.
		/// </summary>
		/// <remarks>Throws exception when undefined</remarks>
		public int Value
		{
			get
			{
				if (!this.ValueDefined)
					throw new CellValueUndefinedException(this);
				return this.value;
			}
			set
			{
                // Only values in the current candidate list are accepted, so this setter cannot
                // clear a cell; UndefineValue does that. Setting the same value again raises no
                // event.
                if (this.isGiven)
                    throw new GivenCellCannotBeChanged(this);
				if (!this.Candidates.Contains(value))
					throw new InvalidValueException(value, this);
				if (this.value != value)
				{
					int oldValue = this.value;
					this.value = value;
					OnValueChanged(oldValue);
				}
			}
		}
        #endregion

        #region Methods - Non-Public
        /// <summary>
        /// Full list 1 to 9, used at construction before any peer is known.
        /// </summary>
        private void InitCandidates()
        {
            candidates = new List<int>();
            for (int i = SudokuCell.minValue; i <= SudokuCell.maxValue; ++i)
                candidates.Add(i);
        }
        /// <summary>
        /// Rebuilds candidates from scratch against the current line, column and square values,
        /// because the candidate list is not serialized.
        /// </summary>
        private void DetermineCandidates()
        {
            this.candidates = new List<int>();
            for (int i = SudokuCell.minValue; i <= SudokuCell.maxValue; i++)
            {
                if (this.IsPossible(i))
                    this.candidates.Add(i);
            }
        }

        #endregion
        #region IDeserializationCallback Members 
        void IDeserializationCallback.OnDeserialization(object sender)
        { 
            this.DetermineCandidates();
        }

        #endregion
    }
}
