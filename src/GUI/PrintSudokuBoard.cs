/*
 * Prints either one puzzle or a page of generated puzzles through a print dialog, optionally
 * followed by a page of solutions. The public methods fill the board arrays and flags, then call
 * Print, which raises PrintPage once per page. PrintPage stores its event args in a field that
 * every drawing helper reads, so those helpers work only during that callback. The first page
 * draws puzzles and asks for a second page only when solutions are wanted. The array length picks
 * the layout: one board gets a single large grid, more get a tiled grid.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using JSudoku.Engine;

namespace JSudoku.GUI {
   internal class PrintSudokuBoard {
      private PrintDialog pd;
      private PrintDocument printDocument;
      private SudokuBoard[] problemBoards;
      private SudokuBoard[] solutionBoards;
      private bool showSolutions;
      /// <summary>
      /// False until the puzzle page is drawn. The next PrintPage call then draws solutions. Both
      /// public methods reset it before printing.
      /// </summary>
      private bool hasPrintedPuzzles;
      /// <summary>
      /// Set at the start of each PrintPage call; the helpers take Graphics and MarginBounds from
      /// it.
      /// </summary>
      private PrintPageEventArgs ppev;
      private SudokuAnalyzer sa;
      /// <summary>
      /// Number of random puzzles generated. PrintPuzzles draws boards until they run out or the
      /// page has no room left.
      /// </summary>
      private static int puzzlesPerPage = 6;

      public PrintSudokuBoard() {
         this.pd = new PrintDialog();
         this.pd.AllowSelection = false;

         this.printDocument = new PrintDocument();
         this.printDocument.PrintPage += new PrintPageEventHandler(this.PrintPage);

         this.pd.Document = this.printDocument;

         this.sa = new SudokuAnalyzer();
      }

      public void PrintSinglePuzzle(SudokuBoard puzzle, bool showSolution) {
         // If the user cancels the dialog, nothing is changed or printed.
         if (this.pd.ShowDialog() == DialogResult.OK) {
            this.hasPrintedPuzzles = false;
            this.showSolutions = showSolution;
            this.problemBoards = new SudokuBoard[1];
            this.problemBoards[0] = puzzle;
            // The slot stays null when solutions are off; PrintPage reads it only when
            // showSolutions is true.
            this.solutionBoards = new SudokuBoard[1];
            if (showSolution) {
               this.sa.Analyze(puzzle);
               this.solutionBoards[0] = this.sa.Solution(1);
            }
            pd.Document.DocumentName = "JSudoku Current Puzzle";
            pd.Document.Print();
         }
      }

      public void PrintPageOfPuzzles(bool showSolutions) {
         if (this.pd.ShowDialog() == DialogResult.OK) {
            this.hasPrintedPuzzles = false;
            this.showSolutions = showSolutions;
            this.problemBoards = new SudokuBoard[puzzlesPerPage];
            this.solutionBoards = new SudokuBoard[puzzlesPerPage];

            for (int i = 0; i < puzzlesPerPage; i++) {
               // Each random puzzle returns its solution through the out parameter, so no separate
               // analysis is needed here.
               problemBoards[i] = sa.RandomSudoku(
                  SudokuAnalyzer.Difficulty.Medium,
                  SudokuAnalyzer.PuzzleStatus.UniqueSolution,
                  out solutionBoards[i]
               );
            }
            pd.Document.DocumentName = "JSudoku Set of Puzzles";
            pd.Document.Print();
         }
      }

      private void WriteCellsToGraphics(float leftMargin, float topMargin, SudokuCell[,] cells, Font printFont) {
         // Each cell is one "M" wide and one font line tall. The digit in row i, column j is drawn
         // at leftMargin + j*width, topMargin + i*height.
         float characterWidth = ppev.Graphics.MeasureString("M", printFont).Width;
         float characterHeight = printFont.Height;
         for (int i = 0; i < 9; i++) {
            for (int j = 0; j < 9; j++) {
               SudokuCell sc = cells[i, j];

               if (sc.ValueDefined) {
                  float x = leftMargin + j * characterWidth;
                  float y = topMargin + i * characterHeight;
                  PrintMessage("" + sc.Value, printFont, Brushes.Black, x, y);
               }
            }
         }
         Pen thickPen = new Pen(Color.Black, 5);
         Pen thinPen = new Pen(Color.Black, 1);
         int n;
         Pen p;
         for (n = 0; n <= 9; n++) {
            p = (n % 3 == 0) ? thickPen : thinPen;
            ppev.Graphics.DrawLine(
               p,
               leftMargin + n * characterWidth,
               topMargin,
               leftMargin + n * characterWidth,
               topMargin + 9 * characterHeight
            );
         }
         for (n = 0; n <= 9; n++) {
            p = (n % 3 == 0) ? thickPen : thinPen;
            ppev.Graphics.DrawLine(
               p,
               leftMargin,
               topMargin + n * characterHeight,
               leftMargin + 9 * characterWidth,
               topMargin + n * characterHeight
            );
         }
         thickPen.Dispose();
         thinPen.Dispose();
      }

      private void PrintMessage(string message, int fontSize, Brush brush, float x, float y) {
         // Creates a font of the given size for this one string and disposes it afterwards.
         using (Font f = new Font("Arial", fontSize))
            ppev.Graphics.DrawString(message, f, brush, x, y);
      }

      private void PrintMessage(string message, Font f, Brush brush, float x, float y) {
         ppev.Graphics.DrawString(message, f, brush, x, y);
      }

      private static string FooterMessage {
         get {
            return string.Format(
               "Created at {0} of {1} by {2}. Learn more here {3}",
               System.DateTime.Now.ToShortTimeString(),
               System.DateTime.Now.ToShortDateString(),
               AboutBox.programName,
               AboutBox.authorPage
            );
         }
      }

      private void PrintPuzzle(string headerMessage, SudokuBoard board) {
         Rectangle r = ppev.MarginBounds;
         // The font scales with the margin width, so the grid of nine characters fills the page.
         // For example, a 650-unit margin gives 650/16.2, about 40.1.
         float fontSize = (r.Right - ppev.MarginBounds.Left) / 16.2f;
         Font printFont = new Font("Arial", fontSize);
         float characterHeight = printFont.Height;

         // The header is drawn at a fixed 30-point size. The grid starts two font lines below the
         // top margin.
         PrintMessage(headerMessage, 30, Brushes.Black, ppev.MarginBounds.Left, ppev.MarginBounds.Top);

         WriteCellsToGraphics(
            ppev.MarginBounds.Left,
            ppev.MarginBounds.Top + 2 * characterHeight,
            board.Cells,
            printFont
         );
         printFont.Dispose();
         // The footer starts at the bottom margin line, below the grid area.
         PrintMessage(FooterMessage, 10, Brushes.Black, ppev.MarginBounds.Left, ppev.MarginBounds.Bottom);
      }

      private void PrintPuzzles(string headerMessage, SudokuBoard[] boards) {
         Rectangle r = ppev.MarginBounds;
         // A smaller scale lets several grids sit side by side. For example, 650/36 is about 18.1.
         float fontSize = (r.Right - ppev.MarginBounds.Left) / 36.0f;
         Font printFont = new Font("Arial", fontSize);
         float characterWidth = ppev.Graphics.MeasureString("M", printFont).Width;
         float characterHeight = printFont.Height;
         float dy = 9 * characterHeight;
         float dx = 9 * characterWidth;

         int puzzleNumber = 0;
         PrintMessage(headerMessage, 20, Brushes.Black, ppev.MarginBounds.Left, ppev.MarginBounds.Top);
         // Each row advances by one grid height plus two lines: one for the "Puzzle n" label and
         // one gap. A row starts only while y is more than one grid height above the bottom
         // margin.
         for (
            float y = ppev.MarginBounds.Top + 2 * characterHeight;
            y < (ppev.MarginBounds.Bottom - dy);
            y += dy + 2 * characterHeight
         ) {
            // Columns advance by one grid width plus one character of spacing.
            for (
               float x = ppev.MarginBounds.Left;
               x < (ppev.MarginBounds.Right - dx);
               x += dx + characterWidth
            ) {
               // Counts grids across all rows. Once it passes boards.Length, this break ends the
               // row and the check below ends the page.
               puzzleNumber++;
               if (puzzleNumber > boards.Length)
                  break;

               ppev.Graphics.DrawString(string.Format("Puzzle {0}", puzzleNumber), printFont, Brushes.Black, x, y);

               WriteCellsToGraphics(x, y + characterHeight, boards[puzzleNumber - 1].Cells, printFont);
            }
            if (puzzleNumber > boards.Length)
               break;
         }
         printFont.Dispose();
         PrintMessage(FooterMessage, 10, Brushes.Black, ppev.MarginBounds.Left, ppev.MarginBounds.Bottom);
      }

      private void PrintPage(object sender, PrintPageEventArgs ev) {
         ppev = ev;
         if (this.hasPrintedPuzzles == false) {
            // PrintSinglePuzzle makes a one-element array; PrintPageOfPuzzles makes one of
            // puzzlesPerPage.
            if (problemBoards.Length == 1) {
               PrintPuzzle("Puzzle", problemBoards[0]);
            } else {
               PrintPuzzles("Puzzles", problemBoards);
            }
            // True requests another PrintPage call, which then takes the solution branch.
            ppev.HasMorePages = showSolutions;
            hasPrintedPuzzles = true;
         } else if (showSolutions) {
            if (solutionBoards.Length == 1) {
               PrintPuzzle("Solution", solutionBoards[0]);
            } else {
               PrintPuzzles("Solutions", solutionBoards);
            }
            // Ends the print job after the solutions page.
            ppev.HasMorePages = false;
         }
      }
   }
}
