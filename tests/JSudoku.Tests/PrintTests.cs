/*
 * Prints boards to a preview and counts the puzzle grids on each page image. Print sets the
 * printer's private fields by name, prints to a preview controller and returns one image per page.
 * Grids finds connected dark areas by flood fill and counts only those wider than a tenth of the
 * page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using JSudoku.Engine;
using JSudoku.GUI;
using Xunit;

namespace JSudoku.Tests
{
    public class PrintTests
    {
        /// <summary>Prints the boards as PrintSinglePuzzle and PrintPageOfPuzzles set them, to a preview.</summary>
        private static Image[] Print(SudokuBoard[] problems, SudokuBoard[] solutions, bool showSolutions)
        {
            var printer = new PrintSudokuBoard();
            // These four fields are set by name before Print. The page count then depends on
            // showSolutions and on how many boards are given.
            Use.Set(printer, "hasPrintedPuzzles", false);
            Use.Set(printer, "showSolutions", showSolutions);
            Use.Set(printer, "problemBoards", problems);
            Use.Set(printer, "solutionBoards", solutions);
            var preview = new PreviewPrintController();
            var document = Use.Get<PrintDocument>(printer, "printDocument");
            document.PrintController = preview;
            // With the preview controller nothing reaches a printer, and each page becomes an
            // image.
            document.Print();
            return preview.GetPreviewPageInfo().Select(page => page.Image).ToArray();
        }

        /// <summary>Counts the grids on a page: its dark areas wider than a tenth of it.</summary>
        private static int Grids(Image page)
        {
            var bitmap = new Bitmap(page);
            int w = bitmap.Width;
            var argb = new int[w * bitmap.Height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, w, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            // Copies the pixels as one ARGB int each, row after row. At 32 bits per pixel each row
            // is exactly 4 × width bytes.
            Marshal.Copy(data.Scan0, argb, 0, argb.Length);
            bitmap.UnlockBits(data);
            // Dark means alpha above 128 and red below 128, taken from bits 24 to 31 and 16 to 23.
            Func<int, bool> dark = i => (argb[i] >> 24 & 0xff) > 128 && (argb[i] >> 16 & 0xff) < 128;
            var seen = new bool[argb.Length];
            int grids = 0;
            for (int start = 0; start < argb.Length; start++)
            {
                if (seen[start] || !dark(start)) continue;
                // Tracks the horizontal extent of the area being filled, starting inverted so the
                // first pixel sets both ends.
                int minX = w, maxX = 0;
                var stack = new Stack<int>(new[] { start });
                seen[start] = true;
                while (stack.Count > 0)
                {
                    int i = stack.Pop(), x = i % w;
                    minX = Math.Min(minX, x);
                    maxX = Math.Max(maxX, x);
                    // Neighbours above, below, left and right. Left and right become -1 at the row
                    // edges so the fill does not wrap onto the next row.
                    foreach (int n in new[] { i - w, i + w, x > 0 ? i - 1 : -1, x < w - 1 ? i + 1 : -1 })
                        if (n >= 0 && n < argb.Length && !seen[n] && dark(n))
                        {
                            seen[n] = true;
                            stack.Push(n);
                        }
                }
                // Only areas wider than a tenth of the page count, so digits and small marks are
                // ignored. On a 1000-pixel page, the width must exceed 100.
                if (maxX - minX > w / 10) grids++;
            }
            return grids;
        }

        [Fact]
        public void CurrentBoardPrintsPuzzleAndOptionallyItsSolution()
        {
            SudokuBoard puzzle = new SudokuAnalyzer().BenchmarkPuzzle;
            var analyzer = new SudokuAnalyzer();
            analyzer.Analyze(puzzle);

            Image[] pages = Print(new[] { puzzle }, new[] { analyzer.Solution(1) }, true);
            // With solutions shown, the puzzle and its solution come out on two pages, one grid
            // each.
            Assert.Equal(2, pages.Length);
            Assert.All(pages, page => Assert.Equal(1, Grids(page)));

            // Without solutions only one page is printed, and the solution slot is left null.
            Assert.Single(Print(new[] { puzzle }, new SudokuBoard[1], false));
        }

        [Fact]
        public void SetOfSixPrintsSixPuzzlesOnOnePage()
        {
            var analyzer = new SudokuAnalyzer();
            var problems = new SudokuBoard[6];
            var solutions = new SudokuBoard[6];
            for (int i = 0; i < 6; i++)
                problems[i] = analyzer.RandomSudoku(SudokuAnalyzer.Difficulty.Medium, SudokuAnalyzer.PuzzleStatus.UniqueSolution, out solutions[i]);

            // Six puzzles without solutions must fit on a single page holding six grids.
            Image page = Assert.Single(Print(problems, solutions, false));
            Assert.Equal(6, Grids(page));
        }
    }
}
