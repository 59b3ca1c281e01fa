/*
 * Hosts a 9 by 9 grid of cell views over a SudokuBoard. A button strip chooses what a click does,
 * and a status strip shows the level, the cells left and the elapsed time. Setting Board binds
 * each cell view to the board cell at the same row and column, hooks the board's update and
 * completion events, and redraws. Clicks flow from a cell view to CellViewClicked, which applies
 * the selected button unless the game is paused; completion stops the one-second timer and offers
 * to mail the puzzle. Puzzles are stored as three formatter records (board, level, seconds), and
 * LoadFrom reads them back in that order through a binder that limits the types built. Several
 * members reach the hosting JSudokuForm through Parent, so they work only once the control sits on
 * that form.
 */
namespace JSudoku.GUI {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using JSudoku.Engine;
    using System.IO;

    /// <summary>
    /// Class <c>SudokuBoardView</c> represents the GUI behavour for Sudoku Boards.
    /// The board view has: 
    ///		- a tool strip where the sudoku buttons are presented;
    ///		- a status strip that shows level and cells remaining.
    /// See also: DataModel of <see cref="SudokuBoard">SudokuBoard</see>.
    /// </summary>
    internal partial class SudokuBoardView : System.Windows.Forms.UserControl {
        /// <summary>
        /// Replaced as a whole through the Board setter, and the cell views point into its cells.
        /// </summary>
        private SudokuBoard board;
        /// <summary>
        /// Indexed [row, column]. Created once in the constructor and reused for every board.
        /// </summary>
        private SudokuCellView[,] cellViews;
        private SudokuButtons.PossibleButtons buttonSelected;
        private INotifyUser notifyUser;
        private SudokuLevel level;
        /// <summary>
        /// Null after Reset, for a loaded custom puzzle, or when analysis of a loaded board fails.
        /// </summary>
        private SudokuBoard solution;
        /// <summary>
        /// Counts timer ticks. It is saved with the board and restored by LoadFrom.
        /// </summary>
        private int secondsSinceStart;
        /// <summary>
        /// Toggled only by Pause, which also stops or resumes the timer.
        /// </summary>
        private bool isPaused;
        private bool showCandidates;
        private bool highlightDeducibles;
        private Color oddSquareColor = DefaultOddSquareColor;
        private Color evenSquareColor = DefaultEvenSquareColor;
        private Color deducibleColor = DefaultDeducibleColor;
        private Color wrongColor = DefaultWrongColor;
        private Color givenCellColor = DefaultTextColorForGivenCells;
        private Color enteredCellColor = DefaultTextColorForEnteredCells;
        private bool showWrong = true;

        /// <summary>
        /// Starting values for the instance colors above. UpdateColors later replaces the instance
        /// values from the form's color picker.
        /// </summary>
        internal static Color DefaultOddSquareColor = Color.LimeGreen;
        internal static Color DefaultEvenSquareColor = Color.White;
        internal static Color DefaultDeducibleColor = Color.Aquamarine;
        internal static Color DefaultWrongColor = Color.Red;
        internal static Color DefaultTextColorForGivenCells = Color.Blue;
        internal static Color DefaultTextColorForEnteredCells = Color.Black;

        internal enum BoardSize { Small, Medium, Large };

        /// <summary>
        /// UserCustom is -1, so the other members keep the numbers 0 to 3. NewRandomPuzzle casts a
        /// difficulty to this enum by its number.
        /// </summary>
        internal enum SudokuLevel { UserCustom = -1, Easy, Medium, Hard, Hardest }


        /// <summary>
        /// Creates a new sudoku board view with a Message Box as Notify user
        /// </summary>
        public SudokuBoardView() {
            InitializeComponent();
            notifyUser = new MessageBoxNotifyUser(this);
            // The cell views are created before Board is set, because the Board setter binds
            // existing views to the new cells. Clear is selected rather than Pause, because Pause
            // calls into the parent form and the control has no parent yet.
            sudokuButtons.ButtonClicked += (source, e) => { SetButtonSelected(e.ButtonClicked); };
            SetButtonSelected(SudokuButtons.PossibleButtons.Clear);
            CreateCellViews();
            Board = new SudokuBoard();
        }
    
        private SudokuCellView.CellSize BoardSizeToCellSize(BoardSize boardSize) {
            // Maps each size to the cell size of the same name. Any other value falls back to
            // Small.
            switch (boardSize) {
                case BoardSize.Small:
                    return SudokuCellView.CellSize.Small;
                case BoardSize.Medium:
                    return SudokuCellView.CellSize.Medium;
                case BoardSize.Large:
                    return SudokuCellView.CellSize.Large;
                default:
                    return SudokuCellView.CellSize.Small;
            }
        }

        /// <summary>
        /// Sets sudoku board size
        /// </summary>
        /// <param name="boardSize"></param>
        public void SetBoardSize(BoardSize boardSize) {                
            SudokuCellView.CellSize side = BoardSizeToCellSize(boardSize);
            foreach (SudokuCellView cellView in cellViews) {                    
                cellView.Side = side;
            }
            // The cells are redrawn at the new side before the form is resized from their
            // positions.
            ShowCells();
            // The width runs to the right edge of the last cell in row 0: its X plus the side in
            // pixels (the enum's numeric value), plus 5. The height stacks the menu, the grid, the
            // button strip and the status strip, plus 35.
            Form.Width = cellViews[0,8].Location.X + (int)side + 5;
            Form.Height = Form.MainMenuStrip.Height + cellViews[8,0].Location.Y + (int)side + sudokuButtons.Height + statusStrip.Height + 35;
        }

        /// <summary>
        /// The notify user manager - gets a INotifyUser object where the user can be 
        /// advertised of errors and other notifications.
        /// </summary>
        public INotifyUser NotifyUser {
            get {
                return notifyUser;
            }
        }

        public SudokuBoard Solution {
            get {
                return solution;
            }
        }

        public Color OddSquareColor {
            get {
                return oddSquareColor;
            }
        }
        
        public Color EvenSquareColor {
            get {
                return evenSquareColor;
            }
        }

        public Color DeducibleColor {
            get {
                return deducibleColor;
            }
        }

        public Color WrongColor {
            get {
                return wrongColor;
            }
        }

        public Color GivenCellColor {
            get {
                return givenCellColor;
            }
        }

        public Color EnteredCellColor {
            get {
                return enteredCellColor;
            }
        }

        public bool HighlightDeducibles {
            get {
                return highlightDeducibles;
            }
            // This setter and the two below redraw every cell so that the change shows at once.
            set {
                highlightDeducibles = value;
                ShowCells();
            }
        }

        public bool ShowCandidates {
            get {
                return showCandidates;
            }
            set {
                showCandidates = value;
                ShowCells();
            }
        }

        public bool ShowWrong {
            get {
                return showWrong;
            }
            set {
                showWrong = value;
                ShowCells();
            }
        }

        /// <summary>
        /// Re-starts a puzzle - only givens are left
        /// </summary>
        public void Restart() {
            // Keeps the solution and the level. Only the clock goes back to zero.
            board.Restart();
            RestartTimer(0);
        }

        /// <summary>
        /// Clears board and sets cusmon level
        /// </summary>
        public void Reset() {
            // A cleared board has no known solution, so the level becomes Custom.
            board.ClearAll();
            solution = null;
            Level = SudokuLevel.UserCustom;
            RestartTimer(0);
        }

        internal SudokuLevel Level { 
            get {
                return level;
            }
            set {
                level = value;
                switch (level) {
                    // Values outside the enum land here and leave the label text as it was.
                    default:
                        break;
                    case SudokuLevel.UserCustom:
                        levelStatusLabel.Text = "Level: Custom";
                        break;
                    case SudokuLevel.Easy:
                        levelStatusLabel.Text = "Level: Easy";
                        break;
                    case SudokuLevel.Medium:
                        levelStatusLabel.Text = "Level: Medium";
                        break;
                    case SudokuLevel.Hard:
                        levelStatusLabel.Text = "Level: Hard";
                        break;
                    case SudokuLevel.Hardest:
                        levelStatusLabel.Text = "Level: Hardest";
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the numeric keys by trying to press the correspondent 
        /// Sudoku button.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public SudokuButtons.KeyType HandleKey(Keys key) {
            // The button strip decides the returned KeyType.
            return sudokuButtons.HandleKey(key);
        }

        private void ShowCells() {
            foreach (SudokuCellView cellView in cellViews) {
                cellView.ShowCell();
            }
        }

        /// <summary>
        /// Sets the button that will be aplied when you click a cell or press a key
        /// </summary>
        /// <param name="buttonSelected"></param>
        public void SetButtonSelected(SudokuButtons.PossibleButtons buttonSelected) {
            this.buttonSelected = buttonSelected;
            // The choice is stored first. Choosing Pause toggles pause on the hosting form at
            // once, instead of waiting for a cell click.
            if (this.buttonSelected == SudokuButtons.PossibleButtons.Pause) {
                Form.Pause();
            }
        }

        private void UpdateCellsRemaining(
            object sender, CellValueChangedEventArgs e) {
                // Runs after each successful cell update, and once from the Board setter with null
                // arguments, which it never reads.
                cellsRemainingStatusLabel.Text = 
                    string.Format("Cells to fill: {0}", board.UndefinedCells.Count);
        }

        private string SecondsAsString {
            get {
                // TimeSpan formats as hours:minutes:seconds; for example, 125 seconds shows as
                // 00:02:05.
                TimeSpan time = TimeSpan.FromSeconds(secondsSinceStart);
                return time.ToString();
            }
        }

        private void IncrementSecondsElapsed() {
            secondsSinceStart++;
        }

        private void DisplayTimeElapsed() {
            timeStatusLabel.Text = string.Format("Time: {0}", SecondsAsString);
        }

        /// <summary>
        /// Resumes counting from the current value; unpausing uses this overload.
        /// </summary>
        private void RestartTimer() {
            DisplayTimeElapsed();
            timer.Enabled = true;
        }

        private void RestartTimer(int seconds) {
            // The count is set first, so the label shows the new start value before the next tick.
            secondsSinceStart = seconds;
            RestartTimer();
        }

        private void StopTimer() {
            timer.Enabled = false;
        }

        private void OnComplete(object sender, EventArgs e) {
            // Runs when the board reports completion. SavePuzzle is passed as a delegate together
            // with the final seconds, so the mail form gets a way to write the puzzle file rather
            // than a file name.
            StopTimer();
            notifyUser.Informational("Congratulations. You finnished this sudoku puzzle in {0}!", SecondsAsString);
            DialogResult result = notifyUser.YesNoQuestion(
                    MessageBoxDefaultButton.Button1, "Do you want to send this puzzle as a challenge to a friend?");
            if (result == DialogResult.Yes) {
                using (SendMailForm sendMailForm = new SendMailForm(new SendMailForm.GenOriginalPuzzle(SavePuzzle), secondsSinceStart)) {
                    sendMailForm.ShowDialog();
                }
            }
        }

        public bool IsPaused {
            get {
                return isPaused;
            }
        }

        public void Pause() {
            // A board with no undefined cells is treated as finished, so pausing is refused.
            if (board.UndefinedCells.Count == 0) {
                notifyUser.Informational("Game already finished. You can't pause a finnished game");
                return;
            }
            if (IsPaused) {
                RestartTimer();
                isPaused = false;
            } else {
                StopTimer();
                isPaused = true;
            } 
            // Redraws every cell in the new pause state.
            ShowCells();
        }

        internal SudokuBoard Board {
            get {
                return board;
            }
            set {
                board = value;
                // UpdateCellsRemaining is also called directly below, so the label is right before
                // any cell changes.
                board.CellSuccessfullyUpdated += new EventHandler<CellValueChangedEventArgs>(UpdateCellsRemaining);
                AssociateCellViewsWithBoardCells();
                ShowCells();
                UpdateCellsRemaining(this, null);
                board.Complete += new EventHandler<EventArgs>(OnComplete);
            }
        }

        /// <summary>
        /// Lets a puzzle file name none but this program's own types and the saved time's int, so
        /// that a file received from someone else can make the formatter build no other object.
        /// </summary>
        private class PuzzleFileBinder : SerializationBinder {
            /// <summary>
            /// Accepts a name when it is exactly System.Int32 from any assembly, or when its
            /// assembly's simple name matches this program's and the type exists there; the level
            /// enum passes as a nested type of this program. Anything else, such as System.String
            /// from the core library, leaves the type null and throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName) {
                Assembly program = typeof(SudokuBoard).Assembly;
                Type type = typeName == typeof(int).FullName ? typeof(int)
                    : new AssemblyName(assemblyName).Name == program.GetName().Name ? program.GetType(typeName) : null;
                if (type == null) {
                    throw new SerializationException(string.Format("{0} is not part of a puzzle file", typeName));
                }
                return type;
            }
        }

        /// <summary>
        /// Loads a sudoku board
        /// </summary>
        /// <param name="fileName"></param>
        public void LoadFrom(string fileName) {
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder is set before the first Deserialize call, so it governs every record
            // read.
            formatter.Binder = new PuzzleFileBinder();
            using (FileStream stream = new FileStream(fileName, FileMode.Open)) {
                // Wrong-entry display is off while the board is swapped in and analysed. It comes
                // back only when a solution is found or analysis fails; for a custom level it
                // stays off.
                bool oldWrong = showWrong;
                showWrong = false;
                Board = (SudokuBoard)formatter.Deserialize(stream);
                // The records must be read in the order SaveToFile wrote them: board, level,
                // seconds.
                Level = (SudokuLevel)formatter.Deserialize(stream);
                try {
                    if (Level != SudokuLevel.UserCustom) {
                        SudokuAnalyzer analyzer = new SudokuAnalyzer();
                        analyzer.Analyze(Board);
                        solution =  analyzer.Solution(1);
                        showWrong = oldWrong;
                    } else {
                        solution = null;
                    }
                } catch (ApplicationException e) {
                    solution = null;
                    showWrong = oldWrong;
                    notifyUser.Error(e, "Error finding solution for loaded board");
                }
                // This local shadows the field, and RestartTimer writes its value into the field.
                int secondsSinceStart;
                try {
                    // A missing or unreadable third record, as in a file that holds only board and
                    // level, starts the clock at zero.
                    secondsSinceStart = (int)formatter.Deserialize(stream);
                } catch {
                    secondsSinceStart = 0;
                }
                RestartTimer(secondsSinceStart);
            }
        }

        /// <summary>
        /// Saves the board into a temporary file. (used when sending mail the puzzle)
        /// </summary>

        public string SavePuzzle() {
            // Works on a clone so that the live board keeps the player's entries. For non-custom
            // puzzles the clone is cut back to its givens.
            SudokuBoard board = (SudokuBoard)this.board.Clone();
            if (Level != SudokuLevel.UserCustom) {
                board.Restart();                
            }
            // Each call uses the same temp file name, and FileMode.Create in SaveToFile overwrites
            // it. The time is written as 0, so the recipient starts fresh.
            string fileName = System.IO.Path.GetTempPath() + @"puzzle.sdk";
            SaveToFile(fileName, board, level, 0);
            return fileName;
        }

        /// <summary>
        /// Writes three consecutive records in the order LoadFrom reads them.
        /// </summary>
        private static void SaveToFile(string fileName, SudokuBoard board, SudokuLevel level, int secondsSinceStart) {
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = new FileStream(fileName, FileMode.Create);
            formatter.Serialize(stream, board);
            formatter.Serialize(stream, level);
            formatter.Serialize(stream, secondsSinceStart);
            stream.Close();
        }

        public void SaveTo(string fileName) {
            SaveToFile(fileName, board, level, secondsSinceStart);
        }

        /// <summary>
        /// Generates a random puzzle
        /// </summary>
        /// <param name="difficulty"></param>

        public void NewRandomPuzzle(SudokuAnalyzer.Difficulty difficulty) {
            // The cast keeps the numeric value, so difficulty 2 becomes SudokuLevel.Hard.
            Level = (SudokuLevel)difficulty;
            // The analyzer returns the solution through the out parameter straight into the field,
            // so the solution is known before the board is shown.
            Board = new SudokuAnalyzer().RandomSudoku(difficulty,
                SudokuAnalyzer.PuzzleStatus.UniqueSolution, out solution);
            RestartTimer(0);
        }

        private void AssociateCellViewsWithBoardCells() {
            for (int li = 0; li < 9; li++) {
                for (int col = 0; col < 9; col++) {
                    cellViews[li,col].Cell = board.Cells[li, col];
                }
            }
        }

        private void CreateCellViews() {
            cellViews = new SudokuCellView[9, 9];
            for (int li = 0; li < 9; li++) {
                for (int col = 0; col < 9; col++) {
                    // Each view gets this control as its owner and reports clicks to
                    // CellViewClicked.
                    SudokuCellView view = new SudokuCellView(this);
                    view.CellClicked += new EventHandler<CellViewClickedEventArgs>(CellViewClicked);
                    cellViews[li, col] = view;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            // A negative delta steps back through the buttons; zero or a positive delta steps
            // forward.
            if (e.Delta < 0) {
                sudokuButtons.SelectPreviousButton();
            } else {
                sudokuButtons.SelectNextButton();
            }
        }

        /// <summary>
        /// Copies all six colors from the form's color picker and redraws.
        /// </summary>
        internal void UpdateColors() {
            evenSquareColor = Form.colorPickerDialog.EvenSquareColor;
            oddSquareColor = Form.colorPickerDialog.OddSquareColor;
            deducibleColor = Form.colorPickerDialog.DeducibleCellColor;
            givenCellColor = Form.colorPickerDialog.GivenCellColor;
            enteredCellColor = Form.colorPickerDialog.EnteredCellColor;
            wrongColor = Form.colorPickerDialog.WrongColor;
            ShowCells();
        }

        internal JSudokuForm Form {
            get {
                // Null until the control is placed on a form; the cast throws InvalidCastException
                // if the parent is any other kind of control.
                return (JSudokuForm)this.Parent;
            }
        }

        private void CellViewClicked(object sender, CellViewClickedEventArgs args) {
            // While paused, every click is refused. A right click or the Query button opens the
            // info dialog; otherwise the selected button is applied and the form's analysis menu
            // is reset. An InvalidValueException skips the menu reset and is shown as an error.
            try {
                if (IsPaused) {
                    notifyUser.Error("Cannot see/change board while game is paused.");
                } else if (args.Button ==  MouseButtons.Right || buttonSelected == SudokuButtons.PossibleButtons.Query) {
                    using (CellInfoDialog dialog = new CellInfoDialog(args.CellView)) {
                        dialog.ShowDialog(this);
                    }
                } else {
                    args.CellView.ApplyButton(buttonSelected);
                    Form.RestartPerformAnalysisMenu();
                }
            } catch (InvalidValueException e) {
                notifyUser.Error(e, "Cannot set value");
            }
        }

        /// <summary>
        /// Timer event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void timer_Tick(object sender, EventArgs e) {
            // Runs once per second (the designer sets the interval to 1000 ms) while the timer is
            // enabled.
            IncrementSecondsElapsed();
            DisplayTimeElapsed();
        }

    }
}
