/*
 * Exercises the main game window end to end through Game, using menu items, keys, cell clicks,
 * buttons and the mouse wheel. It checks the board, the status bar labels and the last message in
 * the notes. Private members such as OnMouseWheel, timer_Tick, secondsSinceStart, buttonSelected
 * and LoadBoard are reached by name through Use, so renaming them breaks these tests. Each test
 * makes its own Game inside a using block. The temp files and the engine's analyzer are used
 * alongside the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JSudoku.Engine;
using JSudoku.GUI;
using Xunit;

namespace JSudoku.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Reads the text of a named label on a dialog, such as the cell information dialog.
        /// </summary>
        private static string Label(Form dialog, string name) => Use.Get<Label>(dialog, name).Text;

        /// <summary>
        /// Encodes which cells are givens as 81 characters of 1 and 0 in row-major order. Two
        /// boards can then be compared, or their givens counted by the 1s.
        /// </summary>
        private static string Givens(SudokuBoard board) => string.Concat(board.Cells.Cast<SudokuCell>().Select(cell => cell.IsGiven ? 1 : 0));

        [Fact]
        public void CustomClearsTheBoardAndRefusesShowWrongs()
        {
            using (var game = new Game())
            {
                // A custom puzzle starts from an empty board with no givens, at the Custom level.
                game.Menu("customPuzzleToolStripMenuItem").PerformClick();
                Assert.All(game.View.Board.Cells.Cast<SudokuCell>(), cell => Assert.False(cell.ValueDefined || cell.IsGiven));
                Assert.Equal("Level: Custom", game.Status("levelStatusLabel"));
                Assert.Equal("Cells to fill: 81", game.Status("cellsRemainingStatusLabel"));

                // The item ends unchecked after two clicks whether both are refused or both
                // toggle. Only the error message proves the refusal.
                ToolStripMenuItem showWrongs = game.Menu("showWrongCellsStripMenuItem");
                showWrongs.PerformClick();
                showWrongs.PerformClick();
                Assert.False(showWrongs.Checked);
                Assert.Equal("Error: Show wrongs is not available for User Custom Level", game.Notes.Last);
            }
        }

        [Fact]
        public void NewMediumAndHardestHaveUniqueSolutions()
        {
            using (var game = new Game())
            {
                // Each level is generated fresh and checked by a separate analyzer for a unique
                // solution. Medium must also have 24 to 27 givens.
                foreach (string level in new[] { "Medium", "Hardest" })
                {
                    game.Menu(level.ToLower() + "PuzzleToolStripMenuItem").PerformClick();
                    Assert.Equal("Level: " + level, game.Status("levelStatusLabel"));
                    var analyzer = new SudokuAnalyzer();
                    analyzer.Analyze(game.View.Board);
                    Assert.Equal(SudokuAnalyzer.PuzzleStatus.UniqueSolution, analyzer.Puzzle_Status);
                    if (level == "Medium")
                        Assert.InRange(Givens(game.View.Board).Count(c => c == '1'), 24, 27);
                }
                // After Hardest is chosen, the board equals the benchmark puzzle.
                Assert.Equal(new SudokuAnalyzer().BenchmarkPuzzle.AsString, game.View.Board.AsString);
            }
        }

        [Fact]
        public void DigitsByButtonKeyAndWheelFillAnEmptyCell()
        {
            using (var game = new Game())
            {
                // The cell must allow 9 and at least one other digit, so both the typed value and
                // the wheel's 9 are legal there.
                SudokuCell cell = game.Empty(c => c.Candidates.Contains(9) && c.Candidates.Count > 1);
                int value = cell.Candidates.First(v => v != 9);
                int toFill = game.View.Board.UndefinedCells.Count;
                // Clicks the cell with the current choice, then checks its value and the
                // cells-to-fill count. The count is one lower only while the cell holds a value.
                Action<int?> clickAndExpect = expected =>
                {
                    game.ClickCell(cell.Line, cell.Col);
                    Assert.Equal(expected, cell.ValueDefined ? cell.Value : (int?)null);
                    Assert.Equal("Cells to fill: " + (expected == null ? toFill : toFill - 1), game.Status("cellsRemainingStatusLabel"));
                };

                // Digit keys and the b buttons choose the value a click places. Delete, 0 and
                // Backspace choose to clear the cell instead.
                game.Key(Keys.D0 + value);
                clickAndExpect(value);
                game.Key(Keys.Delete);
                clickAndExpect(null);
                game.Button("b" + value);
                clickAndExpect(value);
                game.Key(Keys.D0);
                clickAndExpect(null);
                // A delta of -120 is one notch down. After the clearing choice of 0, it selects 9.
                Use.Call(game.View, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                clickAndExpect(9);
                game.Key(Keys.Back);
                clickAndExpect(null);

                // A click on a given cell is refused, and the message shows its line and column
                // counted from 1.
                SudokuCell given = game.Given;
                game.ClickCell(given.Line, given.Col);
                Assert.Equal($"Error: Cell at ({given.Line + 1}, {given.Col + 1}) is given and cannot be changed or undefined", game.Notes.Last);

                // The first digit missing from the candidates is already used in the cell's line,
                // column or square. Placing it is refused and the cell stays empty.
                int taken = Enumerable.Range(1, 9).First(v => !cell.Candidates.Contains(v));
                game.Key(Keys.D0 + taken);
                clickAndExpect(null);
                Assert.StartsWith($"Error: Cannot set value - Value {taken} is impossible", game.Notes.Last);
            }
        }

        [Fact]
        public void CellInfoShowsEmptyAndGivenCells()
        {
            using (var game = new Game())
            {
                game.Menu("hardestPuzzleToolStripMenuItem").PerformClick();
                // In the Hardest puzzle, (0,1) is empty with candidates 2, 3, 5 and 8. A right
                // click opens its information dialog.
                SudokuCell empty = game.View.Board[0, 1];
                Use.WhileModal(() => game.ClickCell(0, 1, MouseButtons.Right), dialog =>
                {
                    Assert.Equal("Line=1 Col=2 Square = 1", Label(dialog, "lbl_location_value"));
                    Assert.Equal("No", Label(dialog, "lbl_originallyGiven_value"));
                    Assert.Equal("No value assigned yet", Label(dialog, "lbl_value_value"));
                    Assert.Equal(" 2 3 5 8", Label(dialog, "lbl_candidates_value"));
                    // The expected answer comes from the engine's own CanDeduceValue for the cell
                    // rather than from a fixed text.
                    Assert.Equal(empty.CanDeduceValue ? "Yes, it's the " + empty.DeducedValue : "No, not enough information",
                        Label(dialog, "lbl_canDeduceValue_value"));
                });

                game.Button("bQuery");
                Use.WhileModal(() => game.ClickCell(4, 3), dialog =>
                {
                    Assert.Equal("Line=5 Col=4 Square = 5", Label(dialog, "lbl_location_value"));
                    Assert.Equal("Yes", Label(dialog, "lbl_originallyGiven_value"));
                    Assert.Equal("3", Label(dialog, "lbl_value_value"));
                    Assert.Equal("No, because cell value is already defined", Label(dialog, "lbl_canDeduceValue_value"));
                });
            }
        }

        [Fact]
        public void HintsShowCandidatesDeduciblesAndWrongs()
        {
            using (var game = new Game())
            {
                // Wrong values are shown red without turning any option on. Placing a candidate
                // other than the solution's value makes the cell red, and the right value clears
                // the red.
                SudokuCell cell = game.Empty(c => c.Candidates.Count > 1);
                int wrong = cell.Candidates.First(v => v != game.View.Solution[cell.Line, cell.Col].Value);
                game.Key(Keys.D0 + wrong);
                game.ClickCell(cell.Line, cell.Col);
                Assert.Equal(Color.Red, game.Cell(cell.Line, cell.Col).Color);
                game.Key(Keys.D0 + game.View.Solution[cell.Line, cell.Col].Value);
                game.ClickCell(cell.Line, cell.Col);
                Assert.NotEqual(Color.Red, game.Cell(cell.Line, cell.Col).Color);

                game.Menu("hardestPuzzleToolStripMenuItem").PerformClick();
                game.Menu("showCandidatesToolStripMenuItem").PerformClick();
                // Candidates are drawn in three rows, one for each group of three digits, with
                // blanks where digits are missing.
                Assert.Equal("    2 3\n    5   \n    8   \n", game.Text(0, 1));

                // Row 1 holding 2 to 9 leaves cell (1, 1) the single candidate 1.
                game.Menu("customPuzzleToolStripMenuItem").PerformClick();
                for (int col = 1; col < 9; col++)
                    game.View.Board[0, col].Value = col + 1;
                // With deducibles shown, (0,0) turns aquamarine while (8,8) keeps the plain white.
                game.Menu("showDeduciblesToolStripMenuItem").PerformClick();
                Assert.Equal(Color.Aquamarine, game.Cell(0, 0).Color);
                Assert.Equal(Color.White, game.Cell(8, 8).Color);
            }
        }

        [Fact]
        public void AnalysisReportsSolutionsAndShowsThem()
        {
            using (var game = new Game())
            {
                // Cardinality and the solution items must stay disabled until an analysis has run.
                ToolStripMenuItem analyze = game.Menu("performAnalyzeToolStripMenuItem"), cardinality = game.Menu("cardinalityToolStripMenuItem"),
                    solution1 = game.Menu("solution1ToolStripMenuItem"), solution2 = game.Menu("solution2ToolStripMenuItem");
                game.Menu("hardestPuzzleToolStripMenuItem").PerformClick();
                Assert.False(cardinality.Enabled);
                // The note includes the time taken, so it is matched by pattern.
                analyze.PerformClick();
                Assert.Matches(@"^Information: Analysis complete\. Took \d+ milliseconds\. Unique solution\.$", game.Notes.Last);
                cardinality.PerformClick();
                Assert.Equal("Information: Unique solution.", game.Notes.Last);
                Assert.False(solution2.Enabled);
                solution1.PerformClick();
                Assert.Empty(game.View.Board.UndefinedCells);
                Assert.True(game.View.Board.Correct);

                // An empty custom board has many solutions. The report says at least 2, and the
                // two solutions shown must differ.
                game.Menu("customPuzzleToolStripMenuItem").PerformClick();
                analyze.PerformClick();
                Assert.EndsWith(" At least 2 solutions.", game.Notes.Last);
                Assert.True(solution2.Enabled);
                solution1.PerformClick();
                string first = game.View.Board.AsString;
                solution2.PerformClick();
                Assert.True(game.View.Board.Correct);
                Assert.NotEqual(first, game.View.Board.AsString);

                game.Menu("customPuzzleToolStripMenuItem").PerformClick();
                analyze.PerformClick();
                // Any change to the board after an analysis disables the cardinality and solution
                // items again.
                game.Key(Keys.D5);
                game.ClickCell(0, 0);
                Assert.False(cardinality.Enabled || solution1.Enabled || solution2.Enabled);
            }
        }

        [Fact]
        public void SaveAndLoadKeepBoardLevelAndTime()
        {
            // junk first holds text that is not a saved puzzle.
            string file = Path.GetTempFileName(), junk = Path.GetTempFileName();
            File.WriteAllText(junk, "not a puzzle");
            string board;
            using (var game = new Game())
            {
                SudokuCell cell = game.Empty(c => true);
                game.Key(Keys.D0 + game.View.Solution[cell.Line, cell.Col].Value);
                game.ClickCell(cell.Line, cell.Col);
                // Sets the clock directly so the saved time is known: 42 seconds shows as
                // 00:00:42.
                Use.Set(game.View, "secondsSinceStart", 42);
                board = game.View.Board.AsString;
                string givens = Givens(game.View.Board);
                game.View.SaveTo(file);

                // Switching to Hardest first proves that the load really replaces the board, its
                // givens, the level and the time.
                game.Menu("hardestPuzzleToolStripMenuItem").PerformClick();
                Use.Call(game.Form, "LoadBoard", file);
                Assert.Equal(board, game.View.Board.AsString);
                Assert.Equal(givens, Givens(game.View.Board));
                Assert.Equal("Level: Easy", game.Status("levelStatusLabel"));
                Assert.Equal("Time: 00:00:42", game.Status("timeStatusLabel"));

                // A failed load reports the file name with the reason. Writing the file afterwards
                // needs the load to have closed it.
                Use.Call(game.Form, "LoadBoard", junk);
                Assert.StartsWith($"Error: Error loading board from {junk} - ", game.Notes.Last);
                File.WriteAllText(junk, "closed after the failed load");

                // A file of another program's objects is refused before any of them is made.
                using (var stream = File.Create(junk))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new Version(1, 85));
                Use.Call(game.Form, "LoadBoard", junk);
                // The message names the refused type, and the board keeps what was loaded before.
                Assert.Equal($"Error: Error loading board from {junk} - System.Version is not part of a puzzle file", game.Notes.Last);
                Assert.Equal(board, game.View.Board.AsString);
            }
            // A file passed to the Game constructor is loaded at start.
            using (var opened = new Game(file))
                Assert.Equal(board, opened.View.Board.AsString);
            File.Delete(file);
        }

        [Fact]
        public void RestartKeepsOnlyGivensAndRestartsTime()
        {
            using (var game = new Game())
            {
                string puzzle = game.View.Board.AsString, givens = Givens(game.View.Board);
                SudokuCell cell = game.Empty(c => true);
                game.Key(Keys.D0 + game.View.Solution[cell.Line, cell.Col].Value);
                game.ClickCell(cell.Line, cell.Col);
                // Each timer_Tick adds one second, so three ticks show 00:00:03.
                for (int tick = 0; tick < 3; tick++)
                    Use.Click(game.View, "timer_Tick");
                Assert.Equal("Time: 00:00:03", game.Status("timeStatusLabel"));

                // Restart brings back only the givens, with the same given flags, and sets the
                // clock to zero.
                game.Menu("restartToolStripMenuItem").PerformClick();
                Assert.Equal(puzzle, game.View.Board.AsString);
                Assert.Equal(givens, Givens(game.View.Board));
                Assert.Equal("Time: 00:00:00", game.Status("timeStatusLabel"));
            }
        }

        [Fact]
        public void PauseHidesTheBoardUntilResumed()
        {
            using (var game = new Game())
            {
                SudokuCell given = game.Given;
                ToolStripMenuItem pause = game.Menu("pauseToolStripMenuItem");
                pause.PerformClick();
                Assert.Equal("PAUSE", string.Concat(Enumerable.Range(2, 5).Select(col => game.Text(4, col))));
                Assert.Equal("Resume", pause.Text);
                game.ClickCell(given.Line, given.Col);
                Assert.Equal("Error: Cannot see/change board while game is paused.", game.Notes.Last);

                // P, the menu item and bPause all toggle the same pause state. The menu text
                // switches between Pause and Resume.
                game.Key(Keys.P);
                Assert.Equal("Pause", pause.Text);
                Assert.Equal(given.Value.ToString(), game.Text(given.Line, given.Col));
                game.Button("bPause");
                Assert.True(game.View.IsPaused);
                // The wheel still moves the button choice while paused: one notch up selects One.
                Use.Call(game.View, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(SudokuButtons.PossibleButtons.One, Use.Get<SudokuButtons.PossibleButtons>(game.View, "buttonSelected"));
                game.Button("bPause");
                Assert.False(game.View.IsPaused);

                // Showing solution 1 completes the board, and after that a pause is refused.
                game.Menu("performAnalyzeToolStripMenuItem").PerformClick();
                game.Menu("solution1ToolStripMenuItem").PerformClick();
                pause.PerformClick();
                Assert.Equal("Information: Game already finished. You can't pause a finnished game", game.Notes.Last);
                Assert.False(game.View.IsPaused);
            }
        }

        [Fact]
        public void SizeMenuResizesCells()
        {
            using (var game = new Game())
                foreach (var (size, side) in new[] { ("medium", 37), ("large", 50), ("small", 25) })
                {
                    game.Menu(size + "ToolStripMenuItem").PerformClick();
                    Assert.Equal(new Rectangle(8 * (side + 1), 8 * (side + 1), side, side), game.Cell(8, 8).Bounds);
                }
        }

        [Fact]
        public void ColorsReachTheBoardAndResetToDefaults()
        {
            using (var game = new Game())
            {
                SudokuCell given = game.Given;
                Label givenLabel = Use.Get<Label>(game.Cell(given.Line, given.Col), "label");
                // The dialog numbers the squares from 1: its even squares are the board's SquareNumber 1, 3, 5, 7.
                Use.WhileModal(() => game.Menu("colorsToolStripMenuItem").PerformClick(), dialog =>
                {
                    // Closing the dialog applies the colours chosen on its buttons.
                    Use.Get<Button>(dialog, "btn_colorForEven").BackColor = Color.Purple;
                    Use.Get<Button>(dialog, "btn_colorForGiven").BackColor = Color.Orange;
                });
                // (0,3) lies in square 1 and takes the even colour, while (0,0) in square 0 stays
                // white.
                Assert.Equal(Color.Purple, game.Cell(0, 3).Color);
                Assert.Equal(Color.White, game.Cell(0, 0).Color);
                Assert.Equal(Color.Orange, givenLabel.ForeColor);

                // The defaults bring back LimeGreen for even squares and Blue for given digits.
                Use.WhileModal(() => game.Menu("colorsToolStripMenuItem").PerformClick(), dialog => Use.Click(dialog, "btn_default_Click"));
                Assert.Equal(Color.LimeGreen, game.Cell(0, 3).Color);
                Assert.Equal(Color.Blue, givenLabel.ForeColor);
            }
        }

        [Fact]
        public void FinishingStopsTheClockCongratulatesAndOffersMail()
        {
            using (var game = new Game())
            {
                // Fills every empty cell but the first straight on the board, then places that
                // last one through a key and a click, so the game's completion handling runs.
                SudokuBoard solution = game.View.Solution;
                List<SudokuCell> empty = game.View.Board.UndefinedCells.ToList();
                foreach (SudokuCell cell in empty.Skip(1))
                    cell.Value = solution[cell.Line, cell.Col].Value;
                // 75 seconds appears as 00:01:15 in the congratulation.
                Use.Set(game.View, "secondsSinceStart", 75);

                game.Key(Keys.D0 + solution[empty[0].Line, empty[0].Col].Value);
                game.ClickCell(empty[0].Line, empty[0].Col);
                // Finishing stops the timer and leaves exactly these two notes, in this order.
                Assert.False(Use.Get<Timer>(game.View, "timer").Enabled);
                Assert.Equal(new[]
                {
                    "Information: Congratulations. You finnished this sudoku puzzle in 00:01:15!",
                    "Question: Do you want to send this puzzle as a challenge to a friend?",
                }, game.Notes.Messages);
            }
        }
    }
}
