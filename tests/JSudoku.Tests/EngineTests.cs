/*
 * Tests the engine's board model and analyzer without any window. Setting, changing and clearing a
 * value must update the candidates of the cells in the same line, column and square. A cell's
 * value can be deduced from a single candidate or from being the only place left in its line. The
 * tests also cover Correct and Consistent, cloning, Restart and ClearAll, and how the analyzer
 * refuses calls before Analyze or beyond its solutions. Solved analyzes the benchmark puzzle and
 * returns its first solution, because Solution only answers after Analyze.
 */
using System.Linq;
using JSudoku.Engine;
using Xunit;

namespace JSudoku.Tests
{
    public class EngineTests
    {
        private static SudokuBoard Solved()
        {
            var analyzer = new SudokuAnalyzer();
            analyzer.Analyze(analyzer.BenchmarkPuzzle);
            // Solution numbers start at 1. The benchmark puzzle has a unique solution, so asking
            // for 2 throws.
            return analyzer.Solution(1);
        }

        [Fact]
        public void CandidatesFollowValuesInLineColumnAndSquare()
        {
            var board = new SudokuBoard();
            // A 5 at (0,0) takes 5 from its line (0,8), its column (8,0) and its square (2,2), but
            // not from the unrelated cell (4,4).
            board[0, 0].Value = 5;
            foreach (SudokuCell cell in new[] { board[0, 8], board[8, 0], board[2, 2] })
                Assert.DoesNotContain(5, cell.Candidates);
            Assert.Contains(5, board[4, 4].Candidates);

            // Changing the value must give 5 back to those cells and take 6 away instead.
            board[0, 0].Value = 6;
            Assert.Contains(5, board[0, 8].Candidates);
            Assert.DoesNotContain(6, board[0, 8].Candidates);

            // Undefining the value restores all nine candidates. Their order is not fixed, which
            // is why they are sorted.
            board[0, 0].UndefineValue();
            Assert.Equal(Enumerable.Range(1, 9), board[0, 8].Candidates.OrderBy(v => v));
        }

        [Fact]
        public void DeducedValueFromSingleCandidateOrOnlyPlaceInLine()
        {
            var single = new SudokuBoard();
            for (int col = 1; col < 9; col++)
                single[0, col].Value = col + 1;
            Assert.Equal(new[] { 1 }, single[0, 0].Candidates);
            Assert.Equal(1, single[0, 0].DeducedValue);

            // Each other cell of line 1 sees a 1 in its column or square; cell (1, 1) keeps all nine candidates.
            var onlyPlace = new SudokuBoard();
            onlyPlace[3, 1].Value = 1;
            onlyPlace[6, 2].Value = 1;
            onlyPlace[1, 4].Value = 1;
            onlyPlace[2, 7].Value = 1;
            // All nine candidates remain here, so the deduction comes from the line and not from a
            // single candidate.
            Assert.Equal(9, onlyPlace[0, 0].Candidates.Count);
            Assert.True(onlyPlace[0, 0].CanDeduceValue);
            Assert.Equal(1, onlyPlace[0, 0].DeducedValue);

            // A cell that already holds a value throws one exception. A cell with nothing to
            // deduce throws another.
            Assert.Throws<CannotDeduceValueForDefinedCellException>(() => single[0, 1].DeducedValue);
            Assert.False(onlyPlace[8, 8].CanDeduceValue);
            Assert.Throws<ValueCannotBeDeducedException>(() => onlyPlace[8, 8].DeducedValue);
        }

        [Fact]
        public void CorrectAndConsistent()
        {
            Assert.True(Solved().Correct);
            // The benchmark puzzle still has empty cells, so it is not Correct, yet it breaks no
            // rule, so it is Consistent.
            SudokuBoard puzzle = new SudokuAnalyzer().BenchmarkPuzzle;
            Assert.False(puzzle.Correct);
            Assert.True(puzzle.Consistent);

            // The board used for the no-solution case must also be reported as not Consistent.
            Assert.False(Boards.NoSolution().Consistent);
        }

        [Fact]
        public void CloneRestartAndClearAll()
        {
            SudokuBoard board = new SudokuAnalyzer().BenchmarkPuzzle;
            string puzzle = board.AsString;
            // Fills the first empty cell with one of its candidates, so the board holds a value
            // that is not a given.
            SudokuCell empty = board.UndefinedCells[0];
            empty.Value = empty.Candidates[0];

            // The clone must match both the values and the given flags, yet stay separate:
            // undefining its cell leaves the board's cell set.
            var clone = (SudokuBoard)board.Clone();
            Assert.Equal(board.AsString, clone.AsString);
            Assert.Equal(board.Cells.Cast<SudokuCell>().Select(c => c.IsGiven), clone.Cells.Cast<SudokuCell>().Select(c => c.IsGiven));
            clone[empty.Line, empty.Col].UndefineValue();
            Assert.True(board[empty.Line, empty.Col].ValueDefined);

            // Restart drops the filled value and keeps the givens, so the string matches the
            // starting puzzle again.
            board.Restart();
            Assert.Equal(puzzle, board.AsString);
            Assert.True(board[0, 0].IsGiven);

            // ClearAll empties all 81 cells and also removes every given flag.
            board.ClearAll();
            Assert.Equal(81, board.UndefinedCells.Count);
            Assert.DoesNotContain(board.Cells.Cast<SudokuCell>(), c => c.IsGiven);
        }

        [Fact]
        public void AnalyzerRefusesBeforeAnalyzeAndPastItsSolutions()
        {
            var analyzer = new SudokuAnalyzer();
            // Before any Analyze, both Solution and the status message throw.
            Assert.Throws<AnalyzerNotExecutedException>(() => analyzer.Solution(1));
            Assert.Throws<AnalyzerNotExecutedException>(() => analyzer.PuzzleStatusAsMsg);

            analyzer.Analyze(analyzer.BenchmarkPuzzle);
            Assert.Throws<SolutionNumberNotFoundException>(() => analyzer.Solution(2));

            // The same analyzer can analyze again, and its status then reflects the latest board.
            analyzer.Analyze(Boards.NoSolution());
            Assert.Equal("No solution.", analyzer.PuzzleStatusAsMsg);
            Assert.Equal(SudokuAnalyzer.PuzzleStatus.NoSolution, analyzer.Puzzle_Status);
        }
    }
}
