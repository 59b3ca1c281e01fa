namespace JSudoku.GUI
{
    partial class PrintBoardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkBox_PrintSolutions = new System.Windows.Forms.CheckBox();
            this.btn_Print = new System.Windows.Forms.Button();
            this.rdb_CurBoard = new System.Windows.Forms.RadioButton();
            this.rdb_SetOfBoards = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // chkBox_PrintSolutions
            // 
            this.chkBox_PrintSolutions.AutoSize = true;
            this.chkBox_PrintSolutions.Location = new System.Drawing.Point(25, 101);
            this.chkBox_PrintSolutions.Name = "chkBox_PrintSolutions";
            this.chkBox_PrintSolutions.Size = new System.Drawing.Size(88, 17);
            this.chkBox_PrintSolutions.TabIndex = 0;
            this.chkBox_PrintSolutions.Text = "Print Solution";
            this.chkBox_PrintSolutions.UseVisualStyleBackColor = true;
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(38, 139);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(75, 23);
            this.btn_Print.TabIndex = 1;
            this.btn_Print.Text = "Print";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // rdb_CurBoard
            // 
            this.rdb_CurBoard.AutoSize = true;
            this.rdb_CurBoard.Checked = true;
            this.rdb_CurBoard.Location = new System.Drawing.Point(25, 25);
            this.rdb_CurBoard.Name = "rdb_CurBoard";
            this.rdb_CurBoard.Size = new System.Drawing.Size(90, 17);
            this.rdb_CurBoard.TabIndex = 2;
            this.rdb_CurBoard.TabStop = true;
            this.rdb_CurBoard.Text = "Current Board";
            this.rdb_CurBoard.UseVisualStyleBackColor = true;
            // 
            // rdb_SetOfBoards
            // 
            this.rdb_SetOfBoards.AutoSize = true;
            this.rdb_SetOfBoards.Location = new System.Drawing.Point(25, 61);
            this.rdb_SetOfBoards.Name = "rdb_SetOfBoards";
            this.rdb_SetOfBoards.Size = new System.Drawing.Size(97, 17);
            this.rdb_SetOfBoards.TabIndex = 3;
            this.rdb_SetOfBoards.Text = "Set of 6 boards";
            this.rdb_SetOfBoards.UseVisualStyleBackColor = true;
            // 
            // PrintBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(151, 176);
            this.Controls.Add(this.rdb_SetOfBoards);
            this.Controls.Add(this.rdb_CurBoard);
            this.Controls.Add(this.btn_Print);
            this.Controls.Add(this.chkBox_PrintSolutions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintBoardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Print Sudoku Board";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkBox_PrintSolutions;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.RadioButton rdb_CurBoard;
        private System.Windows.Forms.RadioButton rdb_SetOfBoards;
    }
}
