using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace JSudoku.Engine
{
    /// <summary>
    /// <see cref="SudokuBoard"/> represents a sudoku board and is the structure 
    /// that a <see cref="SudokuAnalyzer"/> analyzes. All the information that you
    /// want to know about a board should be loked for in this structure.
    /// </summary>
    [Serializable()]
    public class SudokuBoard : ICloneable
    {
        internal const int Side = 9;

        /// <summary>
        /// Cells that sums up to the whole board.
        /// </summary>
        private SudokuCell[,] cells;

        [NonSerialized]
        private SudokuSquare[] squares;
        [NonSerialized]
        private SudokuLine[] lines;
        [NonSerialized]
        private SudokuLine[] cols;

		/// <summary>
		/// Register the empty cells
		/// </summary>
		[NonSerialized]
		private List<SudokuCell> undefinedCells;
        
		[field:NonSerialized]
		public event EventHandler<System.EventArgs> Complete;
        [field: NonSerialized]
        public event EventHandler<CellValueChangedEventArgs> CellSuccessfullyUpdated;

        public SudokuBoard()
        {
            CreateCells();
            CreateAuxiliaryStructures();
            RegisterEventHandlerForCells();
        }

        public void WriteTo(TextWriter tw)
        {
            foreach(SudokuLine line in lines)
            {
                line.WriteTo(tw, true);
                tw.WriteLine();
            }
        }

        /// <summary>
        /// Accesses the cell at line, col
        /// </summary>
        /// <param name="line">desired line</param>
        /// <param name="col">desired column</param>
        /// <returns></returns>
        public SudokuCell this[int line, int col] 
        {
            set { Cells[line,col] = value; }
            get { return Cells[line,col]; }
        }

        /// <summary>
        /// Method to initialize all the cells that the board will have
        /// </summary>
        private void CreateCells()
        {
            this.cells = new SudokuCell[Side,Side];
            for(int i = 0; i < Side; i++)
                for(int j=0; j < Side; j++)
                    cells[i,j] = new SudokuCell(this,i,j);
        }
        
        /// <summary>
        /// Method to initialize the auxiliary structures
        /// that are common to different methods during the life of the board.
        /// </summary>
        private void CreateAuxiliaryStructures()
        {
            // Capacity of 81 because the board may be completely empty
            this.undefinedCells = new List<SudokuCell>(81);
           
            // Inserts the cells that are empty in undefinedCells
            foreach(SudokuCell sc in cells)
                if (!sc.ValueDefined)
                    undefinedCells.Add(sc);

            this.lines = new SudokuLine[Side];
            this.cols = new SudokuLine[Side];
            for (int i=0; i < Side; i++)
            {
                this.lines[i] = new SudokuLine(this, i, SudokuLine.Direction.Horizontal);
                this.cols[i] = new SudokuLine(this, i, SudokuLine.Direction.Vertical);
            }

            this.squares = new SudokuSquare[Side];
            for (int i=0; i < Side; i++)
                this.squares[i] = new SudokuSquare(this,i);
        }

        private void OnBoardComplete()
        {
            if (Complete != null)
                Complete(this, EventArgs.Empty);
        }


        public string AsString
        {
            get
            {
                StringWriter sw = new StringWriter();
                foreach(SudokuLine line in lines)
                {
                    line.WriteTo(sw, true);
                    sw.WriteLine();
                }
                sw.Close();
                return sw.ToString();
            }
        }

        private void PruneExtraCandidates() {
            foreach(SudokuSquare square in squares)
                square.PruneCandidatesInNeighbourSquares();
        }

		private void OnCellValueSucessfullyUpdated(SudokuCell cell)
		{
			if (CellSuccessfullyUpdated != null)
				CellSuccessfullyUpdated(this, new CellValueChangedEventArgs(cell));
			
			if (undefinedCells.Count == 0)
				OnBoardComplete();
		}

        private void RegisterEventHandlerForCells()
        {
            foreach(SudokuCell cell in cells)
                cell.ValueChanged += new EventHandler<CellValueChangedEventArgs>(OnCellValueChanged);

            foreach(SudokuCell cell in cells)
                cell.RegisterEventHandlerForInfluencingCells();

			foreach (SudokuCell cell in cells)
			{
				SudokuCell updatedCell = cell;
				cell.ValueChanged += delegate(object source, CellValueChangedEventArgs e)
				{
					OnCellValueSucessfullyUpdated(updatedCell);
				};
			}
        }

		private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			SudokuCell changedCell = e.CellChanged;

			if (e.OldValueUndefined && changedCell.ValueDefined)
				undefinedCells.Remove(changedCell);

			else if(!e.OldValueUndefined && !changedCell.ValueDefined)
				undefinedCells.Add(changedCell);
		}

        /// <summary>
        /// When we know a particular candidate is correct (determined) for a cell we say the cell is deducible.
        /// </summary>
        public List<SudokuCell> DeducibleCells
        {
            get
            {
                List<SudokuCell> deducibleCells = new List<SudokuCell>();
                foreach(SudokuCell cell in cells)
                    if (cell.CanDeduceValue)
                        deducibleCells.Add(cell);
                return deducibleCells;
            }
        }

        /// <summary>
        /// List for undefined cells (those whose values we still don't know) at the time we access it.
        /// </summary>
        public List<SudokuCell> UndefinedCells { get { return undefinedCells; } }

        #region Internal usage methods

        /// <summary>
        /// Internal use method to return the line <paramref name="line"/> starting with 0.
        /// </summary>
        /// <param name="line">Number of the line to retrieve from the sudoku</param>
        /// <returns>The SudokuLine with the specified index</returns>
        internal SudokuLine Line(int line)
        {
            return this.lines[line];
        }

        /// <summary>
        /// Internal use method to return the column <paramref name="col"/> starting with 0.
        /// </summary>
        /// <param name="col">Number of the column to retrieve from the sudoku</param>
        /// <returns>The SudokuLine with the specified index</returns>
        internal SudokuLine Col(int col) 
        {
            return this.cols[col];
        }
                
        /// <summary>
        /// Internal method to return the array of cells associated with the sudoku board
        /// </summary>
        /// <returns>Array of cells</returns>
        internal SudokuCell[,] Cells { get { return this.cells;} }

        /// <summary>
        /// Internal method to return the collection of squares associated with the sudoku board
        /// </summary>
        /// <returns>Array of squares</returns>
        internal SudokuSquare[] Squares { get { return this.squares;} }
        #endregion

        #region Comparison methods

		// Indica que esse sudoku é consistente, isto é, não tem nenhum caixa que assume um
		// valor logicamente (seguindo a regra do jogo) impossível
        public bool Consistent
        {
            get
            {
                foreach(SudokuCell cell in cells)
                    if (!cell.Consistent) return false;
                return true;
            }    
        } // Consistent
        
		// Para saber se esse sudoku é correto, isto é, não está descumprindo nenhuma regra do jogo
        public bool Correct
        {
            get
            {
                int i;
                for (i = 0; i < Side; i++)
                    if(!(Utils.AllDifferent(lines[i].Values) && Utils.AllDifferent(cols[i].Values)))
                        return false;

                foreach(SudokuSquare square in squares)
                    if (!square.Consistent) return false;

                return true;
            }    
        } // Correct
        #endregion 

        /// <summary>
        /// Resets <see cref="SudokuBoard"/> so that all the cells but the ones 
        /// that you gave the value (before starting the game) are undefined  
        /// </summary>
        public void Restart()
        {
			foreach (SudokuCell cell in cells)
				if (!cell.IsGiven) 
					cell.UndefineValue();
        }

        /// <summary>
        /// Clears every cell of the board, including the given ones.
        /// </summary>
        public void ClearAll()
        {
            foreach(SudokuCell cell in cells)
            {
                cell.IsGiven = false;
                cell.UndefineValue();
            }
        }

		/// <summary>
		/// When serializing the lines and square structures we make references 
		/// what we don't want to serialize. Only the cells.
		/// Therefore, we need to recreate structures such as lines, rows, squares 
		/// and undefinedCells, which is exactly what this method does
		/// </summary>
		/// <param name="context"></param>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			CreateAuxiliaryStructures();
			RegisterEventHandlerForCells();
		}

		public object Clone()
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();

			bf.Serialize(ms, this);
			ms.Seek(0,SeekOrigin.Begin);
			
			var sb = (SudokuBoard)bf.Deserialize(ms);
			ms.Close();
			return sb;
		}

    }
}
