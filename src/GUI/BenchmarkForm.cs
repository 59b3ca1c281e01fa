/*
 * Small fixed tool window that analyzes the analyzer's built-in benchmark puzzle when it is
 * constructed. It then shows that board and the elapsed milliseconds returned by Analyze next to a
 * fixed reference timing.
 */
using System.Windows.Forms;

namespace JSudoku.GUI
{
    public class BenchmarkForm : System.Windows.Forms.Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_introduction;
        private System.Windows.Forms.Label lbl_board;
        private System.Windows.Forms.Label lbl_result;
        private System.Windows.Forms.Label lbl_reference;
        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer Generated Code

        private void InitializeComponent()
        {
            this.lbl_introduction = new System.Windows.Forms.Label();
            this.lbl_board = new System.Windows.Forms.Label();
            this.lbl_result = new System.Windows.Forms.Label();
            this.lbl_reference = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lbl_introduction
            //
            this.lbl_introduction.AutoSize = true;
            this.lbl_introduction.Location = new System.Drawing.Point(5, 6);
            this.lbl_introduction.Name = "lbl_introduction";
            this.lbl_introduction.Size = new System.Drawing.Size(171, 13);
            this.lbl_introduction.TabIndex = 0;
            this.lbl_introduction.Text = "For this benchmark sudoku puzzle:";
            //
            // lbl_board
            //
            this.lbl_board.AutoSize = true;
            this.lbl_board.Location = new System.Drawing.Point(10, 28);
            this.lbl_board.Name = "lbl_board";
            this.lbl_board.Size = new System.Drawing.Size(35, 13);
            this.lbl_board.TabIndex = 1;
            this.lbl_board.Text = "Board";
            //
            // lbl_result
            //
            this.lbl_result.AutoSize = true;
            this.lbl_result.Location = new System.Drawing.Point(5, 158);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(220, 13);
            this.lbl_result.TabIndex = 2;
            this.lbl_result.Text = "this computer takes x milliseconds to analyze.";
            //
            // lbl_reference
            //
            this.lbl_reference.AutoSize = true;
            this.lbl_reference.Location = new System.Drawing.Point(4, 175);
            this.lbl_reference.Name = "lbl_reference";
            this.lbl_reference.Size = new System.Drawing.Size(211, 13);
            this.lbl_reference.TabIndex = 3;
            this.lbl_reference.Text = "(a Athlon XP 1700+ takes 130 milliseconds)";
            //
            // BenchmarkForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 195);
            this.Controls.Add(this.lbl_reference);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.lbl_board);
            this.Controls.Add(this.lbl_introduction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BenchmarkForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Benchmark";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor

        public BenchmarkForm()
        {
            this.InitializeComponent();
            // The analysis runs inside the constructor, so the caller waits for it before the form
            // can be shown.
            this.ShowBenchmarkResult();
        }
        #endregion

        #region Private Method
        private void ShowBenchmarkResult()
        {
            Engine.SudokuAnalyzer analyzer = new Engine.SudokuAnalyzer();

            Engine.SudokuBoard board = analyzer.BenchmarkPuzzle;
            // The return value of Analyze is shown as the elapsed time in milliseconds.
            int millisecondsUsed = analyzer.Analyze(board);

            // The placeholder text is replaced, and AutoSize lets the label grow to fit the board
            // string.
            this.lbl_board.Text = board.AsString;
            this.lbl_result.Text = string.Format("this computer takes {0} milliseconds to analyze.", millisecondsUsed);
        }
        #endregion
    }
}
