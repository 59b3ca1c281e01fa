/*
 * Entry point that starts the Windows Forms main form, passing the first command-line argument as
 * the sudoku to solve, or null.
 */
using System;
using System.Windows.Forms;

namespace JSudoku
{
	internal static class Program
	{
		#region Public methods and Entry point
		[STAThread]
		static void Main(String[] args)
        {
            String sudokuToSolve = args.Length>0 ? args[0] : null;

			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new GUI.JSudokuForm(sudokuToSolve));
		}
		#endregion
	}
}
