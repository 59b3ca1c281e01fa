/*
 * Renders one Sudoku cell as a label that fills a small user control on the board view, and
 * reports clicks on it to subscribers. Assigning Cell places and colors the control and subscribes
 * to the cell's change events. Any change to the value or candidates, in this cell or in a cell
 * that influences it, then redraws it through ShowCell. ShowCell reads the display switches,
 * colors, pause state and optional solution from the board view, which is both the parent control
 * and the shared source of settings. Side sets the pixel size, and the fonts and position are
 * derived from it.
 */
using System.Drawing;
using System.Windows.Forms;
using JSudoku.Engine;
using System;
using System.Collections.Generic;

namespace JSudoku.GUI
{
    /// <summary>
    /// Carries the clicked cell view and the mouse button that clicked it, so one handler can serve
    /// every cell on the board.
    /// </summary>
    internal class CellViewClickedEventArgs : EventArgs
    {
        private SudokuCellView sudokuCellView;
        private MouseButtons mouseButton;

        public CellViewClickedEventArgs(SudokuCellView sudokuCellView, MouseButtons mouseButton)
        {
            this.sudokuCellView = sudokuCellView;
            this.mouseButton = mouseButton;
        }

        public MouseButtons Button
        {
            get{ return mouseButton; }
        }

        public SudokuCellView CellView
        {
            get{ return sudokuCellView; }
        }
    }

    internal partial class SudokuCellView : UserControl
    {
        private SudokuCell sudokuCell;
        private event EventHandler<CellViewClickedEventArgs> cellClicked;

        internal event EventHandler<CellViewClickedEventArgs> CellClicked
        {
            add{ cellClicked += value; }
            remove{ cellClicked -= value; }
        }

        /// <summary>
        /// The values are pixel edge lengths, and Side casts the control height straight to this
        /// enum, so the control stays square at one of these sizes.
        /// </summary>
        internal enum CellSize
        {
            Small = 25,
            Medium = 37,
            Large = 50
        }

        private SudokuBoardView sudokuBoardView;

        /// <summary>
        /// The fixed 25 by 25 size overrides the designer size, so Side starts as Small; setting
        /// Parent adds the control to the board view's controls.
        /// </summary>
        public SudokuCellView(SudokuBoardView sudokuBoardView)
        {
            InitializeComponent();
            this.Size = new Size(25, 25);

            this.sudokuBoardView = sudokuBoardView;
            this.Parent = this.sudokuBoardView;
        }

        /// <summary>
        /// Point size for the candidate digits, scaled to Side so that three rows of three fit in
        /// the cell; a new font is built on each read.
        /// </summary>
        private Font SmallCellFont
        {
            get
            {
                float fSize = 0f;

                switch(Side)
                {
                    case CellSize.Small:
                        fSize = 5.5f;
                        break;
                    case CellSize.Medium:
                        fSize = 8f;
                        break;
                    case CellSize.Large:
                        fSize = 10.5f;
                        break;
                }

                return new Font("Microsoft Sans Serif", fSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        private Font BigCellFont
        {
            get{
                float fSize = 0f;

                switch(Side)
                {
                    case CellSize.Small:
                        fSize = 16f;
                        break;
                    case CellSize.Medium:
                        fSize = 22f;
                        break;
                    case CellSize.Large:
                        fSize = 30f;
                        break;
                }

                return new Font("Microsoft Sans Serif", fSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Setting Side resizes the square and recomputes Location, because the pixel position
        /// depends on the size; Cell must already be set, since CellToLocation reads its line and
        /// column.
        /// </summary>
        public CellSize Side
        {
            get{ return (CellSize)Size.Height; }
            set{
                Size = new Size((int)value, (int)value);
                Location = CellToLocation;
            }
        }

        /// <summary>
        /// The setter places and colors the control and routes all four change events to ShowCell,
        /// but it does not fill in the text itself; that waits for the first ShowCell call.
        /// </summary>
        public SudokuCell Cell
        {
            get{ return sudokuCell; }
            set{
                this.sudokuCell = value;

                this.Location = CellToLocation;
                Color = CellToColor;

                sudokuCell.ValueChanged += OnCellFeedbackChanged;
                sudokuCell.CandidatesChanged += OnCellFeedbackChanged;
                sudokuCell.InfluencingCellValueChanged += OnCellFeedbackChanged;
                sudokuCell.InfluencingCellCandidatesChanged += OnCellFeedbackChanged;
            }
        }

        private void OnCellFeedbackChanged(object sender, EventArgs e)
        {
            ShowCell();
        }

        /// <summary>
        /// Raises CellClicked only when at least one handler is subscribed, because an empty event
        /// is null.
        /// </summary>
        private void OnCellClicked(MouseEventArgs e)
        {
            if (cellClicked != null)
            {
                cellClicked(this, new CellViewClickedEventArgs(this, e.Button));
            }
        }

        private Point CellToLocation
        {
            get
            {
                int col = (sudokuCell.Col * (int)Side) + sudokuCell.Col;
                int line = (sudokuCell.Line * (int)Side) + sudokuCell.Line;
                return new Point(col, line);
            }
        }

        /// <summary>
        /// Alternates the two board colors box by box: an even SquareNumber gets EvenSquareColor
        /// and an odd one gets OddSquareColor.
        /// </summary>
        private Color CellToColor
        {
            get{ return sudokuCell.SquareNumber % 2 == 0 ? sudokuBoardView.EvenSquareColor : sudokuBoardView.OddSquareColor;}
        }

        public Color Color
        {
            get{return label.BackColor;}
            set{label.BackColor = value;}
        }

        /// <summary>
        /// Clear undefines the value, and any other button whose integer passes
        /// SudokuCell.ValidValue becomes the cell's value; all other buttons are ignored. Changing
        /// a given cell throws GivenCellCannotBeChanged, which is shown to the user instead of
        /// propagating.
        /// </summary>
        public void ApplyButton(SudokuButtons.PossibleButtons button)
        {
            try
            {
                if (button == SudokuButtons.PossibleButtons.Clear)
                {
                    sudokuCell.UndefineValue();
                }
                else if (SudokuCell.ValidValue((int)button))
                {
                    sudokuCell.Value = (int)button;
                }
            }
            catch(GivenCellCannotBeChanged ex)
            {
                sudokuBoardView.NotifyUser.Error(ex.Message);
            }
        }

        private void SetText(string text)
        {
            label.Text = text;
        }

        private void SetTextColor(Color c)
        {
            label.ForeColor = c;
        }

        private void SetFont(Font f)
        {
            Font oldFont = label.Font;
            label.Font = f;
            // A label given a font equal to its own keeps the one it has.
            if (label.Font == f)
                oldFont.Dispose();
            else
                f.Dispose();
        }

        /// <summary>
        /// Without a solution on the board view no cell counts as wrong; otherwise the value is
        /// compared with the solution cell at the same line and column.
        /// </summary>
        private bool IsWrong
        {
            get
            {
                if (sudokuBoardView.Solution == null)
                {
                    return false;
                }

                return sudokuCell.Value != sudokuBoardView.Solution[sudokuCell.Line,sudokuCell.Col].Value;
            }
        }

        private string TextForCell
        {
            get
            {
                if (sudokuCell.Line == 4){
                    if (sudokuCell.Col == 2){
                        return "P";}
                    if (sudokuCell.Col == 3){
                        return "A";}
                    if (sudokuCell.Col == 4){
                        return "U";}
                    if (sudokuCell.Col == 5){
                        return "S";}
                    if (sudokuCell.Col == 6){
                        return "E";}
                }

                return string.Empty;
            }
        }

        public void ShowCell ()
        {
            // Resetting to the square color first clears any wrong or deducible highlight left
            // from an earlier draw.
            Color = CellToColor;

            // Pause mode hides values and candidates, and the early return skips all value-based
            // coloring.
            if (sudokuBoardView.IsPaused)
            {
                SetFont(BigCellFont);
                SetTextColor(sudokuBoardView.EnteredCellColor);

                SetText(TextForCell);

                return;
            }

            SetTextColor(sudokuCell.IsGiven? sudokuBoardView.GivenCellColor : sudokuBoardView.EnteredCellColor);

            if (sudokuCell.ValueDefined)
            {
                SetFont(BigCellFont);
                SetText(string.Empty+sudokuCell.Value);

                // The wrong highlight applies only to cells that have a value, and only when
                // ShowWrong is on.
                if (sudokuBoardView.ShowWrong && IsWrong)
                {
                    Color = sudokuBoardView.WrongColor;
                }
            }
            else{
                if (sudokuBoardView.ShowCandidates)
                {
                    SetFont(SmallCellFont);
                    SetText(CandidatesAsText(true));
                }
                else
                {
                    SetText(string.Empty);
                }

                // The deducible highlight applies to empty cells whether or not their candidates
                // are shown.
                if (sudokuBoardView.HighlightDeducibles && sudokuCell.CanDeduceValue)
                {
                    Color = sudokuBoardView.DeducibleColor;
                }
            }
        }

        /// <summary>
        /// Walks 1 to 9. In multi-line form every digit takes a slot, either " n" when it is a
        /// candidate or three spaces when it is not, and a newline follows every third slot, so the
        /// text is a 3 by 3 grid that ends in a newline. For example, candidates {1,5,9} put 1, 5
        /// and 9 on the diagonal. The single-line form skips absent digits and gives " 1 5 9". An
        /// empty list gives "No candidates" in both forms.
        /// </summary>
        internal string CandidatesAsText(bool multiLine)
        {
            string txt = "";
            IList<int> candidates = sudokuCell.Candidates;
            if (candidates.Count == 0)
            {
                txt = "No candidates";
            }
            else{
                int countLines=0;
                for (int i = 1; i <= 9; i++) {
                    if (candidates.Contains(i)){
                        txt += " " + i;
                    }
                    else if (multiLine){
                        txt += "   ";
                    }
                    if (multiLine){
                        countLines++;
                        if (countLines % 3 == 0){
                            txt += "\n";
                        }
                    }
                }
            }
            return txt;
        }

        /// <summary>
        /// The label fills the control, so its Click is the cell's click; the event args are cast
        /// to MouseEventArgs to read the pressed button before CellClicked is raised.
        /// </summary>
        private void label_Click(object sender, System.EventArgs e)
        {
            OnCellClicked((MouseEventArgs)e);
        }
    }
}
