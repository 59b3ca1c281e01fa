/*
 * Dialog that prints either the board it was opened with or a page of puzzles, optionally with
 * solutions, and shows any printing error in a message box.
 */
using System;
using System.Windows.Forms;
using JSudoku.Engine;

namespace JSudoku.GUI
{
    public partial class PrintBoardForm : Form
    {
        private INotifyUser notifyUser;
        private PrintSudokuBoard pb;
        private SudokuBoard curBoard;

        public PrintBoardForm(SudokuBoard curBoard)
        {
            InitializeComponent();

            this.curBoard = curBoard;
            this.notifyUser = new MessageBoxNotifyUser(this);
            pb = new PrintSudokuBoard();
        }

        /// <summary>
        /// The radio button picks which print path runs, and the solutions check box applies to
        /// both; exceptions are reported rather than propagated.
        /// </summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            try{
                bool printSol = chkBox_PrintSolutions.Checked;

                if (rdb_CurBoard.Checked){                    
                    pb.PrintSinglePuzzle(curBoard, printSol);
                }
                else{                    
                    pb.PrintPageOfPuzzles(printSol);
                }
            }
            catch(Exception ex){
                notifyUser.Error(ex, "Error printing board");
            }
        }
    }
}
