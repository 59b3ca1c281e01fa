namespace JSudoku.GUI {
    partial class SudokuBoardView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.levelStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.cellsRemainingStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.sudokuButtons = new SudokuButtons();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelStatusLabel,
            this.cellsRemainingStatusLabel,
            this.timeStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 123);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(227, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip";
            // 
            // levelStatusLabel
            // 
            this.levelStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.levelStatusLabel.Name = "levelStatusLabel";
            this.levelStatusLabel.Size = new System.Drawing.Size(36, 17);
            this.levelStatusLabel.Text = "Level:";
            // 
            // cellsRemainingStatusLabel
            // 
            this.cellsRemainingStatusLabel.Name = "cellsRemainingStatusLabel";
            this.cellsRemainingStatusLabel.Size = new System.Drawing.Size(82, 17);
            this.cellsRemainingStatusLabel.Text = "Cells remaining:";
            this.cellsRemainingStatusLabel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeStatusLabel
            // 
            this.timeStatusLabel.Name = "timeStatusLabel";
            this.timeStatusLabel.Size = new System.Drawing.Size(33, 17);
            this.timeStatusLabel.Text = "Time:";
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // sudokuButtons
            // 
            this.sudokuButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sudokuButtons.Location = new System.Drawing.Point(0, 103);
            this.sudokuButtons.Name = "sudokuButtons";
            this.sudokuButtons.Size = new System.Drawing.Size(227, 20);
            this.sudokuButtons.TabIndex = 1;
            // 
            // SudokuBoardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sudokuButtons);
            this.Controls.Add(this.statusStrip);
            this.Name = "SudokuBoardView";
            this.Size = new System.Drawing.Size(227, 145);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel levelStatusLabel;
        private SudokuButtons sudokuButtons;
        private System.Windows.Forms.ToolStripStatusLabel cellsRemainingStatusLabel;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripStatusLabel timeStatusLabel;
    }
}
