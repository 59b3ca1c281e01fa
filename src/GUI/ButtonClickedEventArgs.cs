/*
 * Event data naming which SudokuButtons button was chosen, as one PossibleButtons value fixed at
 * construction.
 */
using System;

namespace JSudoku.GUI
{
    class ButtonClickedEventArgs:EventArgs
    {
        SudokuButtons.PossibleButtons buttonClicked;

        public ButtonClickedEventArgs(SudokuButtons.PossibleButtons buttonClicked)
        {
            this.buttonClicked = buttonClicked;
        }

        public SudokuButtons.PossibleButtons ButtonClicked
        {
            get { return buttonClicked; }
        }
    }
}
