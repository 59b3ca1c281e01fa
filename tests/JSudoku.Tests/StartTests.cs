/*
 * Checks the game at start and its side dialogs. The game must open with a new Easy puzzle whose
 * givens agree with its solution. The tests also cover the benchmark dialog, the about box and its
 * donation button, and loading a saved puzzle that has no solution. The donation test puts a
 * script named xdg-open first on PATH. The script writes the address it receives to a file, so the
 * test can read which page was handed to it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using JSudoku.Engine;
using JSudoku.GUI;
using Xunit;

namespace JSudoku.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithNewEasyPuzzle()
        {
            using (var game = new Game())
            {
                Assert.Equal("Level: Easy", game.Status("levelStatusLabel"));
                // The solution must be correct, and every given must equal the solution's value in
                // the same cell.
                Assert.True(game.View.Solution.Correct);
                int givens = 0;
                foreach (SudokuCell cell in game.View.Board.Cells)
                    if (cell.IsGiven)
                    {
                        givens++;
                        Assert.Equal(game.View.Solution[cell.Line, cell.Col].Value, cell.Value);
                    }
                // Easy starts with 28 to 31 givens, and the rest of the 81 cells are to fill: 30
                // givens leave 51.
                Assert.InRange(givens, 28, 31);
                Assert.Equal("Cells to fill: " + (81 - givens), game.Status("cellsRemainingStatusLabel"));
            }
        }

        [Fact]
        public void BenchmarkAnalysesTheFixedPuzzle()
        {
            using (var game = new Game())
                Use.WhileModal(() => game.Menu("benchmarkToolStripMenuItem").PerformClick(), dialog =>
                {
                    SudokuBoard puzzle = new SudokuAnalyzer().BenchmarkPuzzle;
                    Assert.Equal(puzzle.AsString, Use.Get<Label>(dialog, "lbl_board").Text);
                    // The result text includes the time, so it is matched by pattern. The board
                    // label must show the benchmark puzzle's string.
                    Assert.Matches(@"^this computer takes \d+ milliseconds to analyze\.$", Use.Get<Label>(dialog, "lbl_result").Text);
                    var analyzer = new SudokuAnalyzer();
                    analyzer.Analyze(puzzle);
                    Assert.Equal("Unique solution.", analyzer.PuzzleStatusAsMsg);
                });
        }

        [Fact]
        public void AboutBoxShowsProductAndVersion()
        {
            using (var game = new Game())
                Use.WhileModal(() => game.Menu("aboutToolStripMenuItem").PerformClick(), dialog =>
                {
                    Assert.Equal("About JSudoku", dialog.Text);
                    Assert.Equal("JSudoku", Use.Get<Label>(dialog, "labelProductName").Text);
                    Assert.StartsWith("Version 1.85", Use.Get<Label>(dialog, "labelVersion").Text);
                    Assert.NotEqual("", Use.Get<Label>(dialog, "labelCopyright").Text);
                    Assert.NotEqual("", Use.Get<TextBox>(dialog, "textBoxDescription").Text);
                });
        }

        [Fact]
        public void AboutBoxDonationHandsPageToDesktopOpener()
        {
            // A fresh random folder holds the script, so nothing else on PATH is touched.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string opened = Path.Combine(dir, "opened");
            // Writes to a .part file and then renames it, so the test never reads a half-written
            // file.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), $"#!/bin/sh\necho \"$1\" > {opened}.part && mv {opened}.part {opened}\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (var game = new Game())
                    Use.WhileModal(() => game.Menu("aboutToolStripMenuItem").PerformClick(),
                        dialog => Use.Click(dialog, "btn_MakeDonation_Click"));
                // Another process writes the file, so the test polls up to 100 times, 50 ms apart,
                // about five seconds in all.
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                    Thread.Sleep(50);
                Assert.Equal("http://puzzles.example/JSudoku/donation.htm\n", File.ReadAllText(opened));
            }
            finally
            {
                // PATH is restored and the folder removed even if the assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LoadingPuzzleWithoutSolutionIsReportedNotThrown()
        {
            string file = Path.GetTempFileName();
            using (var game = new Game())
            {
                // Saves a board with no solution, so the load must fail while finding its
                // solution.
                game.View.Board = Boards.NoSolution();
                game.View.SaveTo(file);

                game.View.LoadFrom(file);

                // The failure is noted rather than thrown. The level shows Easy, the solution is
                // null and wrong cells stay shown.
                Assert.StartsWith("Error: Error finding solution for loaded board - ", game.Notes.Last);
                Assert.Equal("Level: Easy", game.Status("levelStatusLabel"));
                Assert.Null(game.View.Solution);
                Assert.True(game.View.ShowWrong);
            }
            File.Delete(file);
        }
    }
}
