/*
 * Dialog listing the details of one cell: its location, whether it was given, its value, its
 * candidates and whether its value can be deduced. The labels are filled once during construction,
 * so later changes to the cell are not shown.
 */
using System.Windows.Forms;
using JSudoku.Engine;

namespace JSudoku.GUI
{
    internal partial class CellInfoDialog : Form
    {
        private SudokuCellView cellView;

        public CellInfoDialog(SudokuCellView cellView)
        {
            InitializeComponent();

            this.cellView = cellView;
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            SudokuCell cell = cellView.Cell;

            lbl_location_value.Text = string.Format("Line={0} Col={1} Square = {2}", cell.Line+1, cell.Col+1, cell.SquareNumber+1);
            lbl_originallyGiven_value.Text = cell.IsGiven ? "Yes" : "No";

            if (cell.ValueDefined){
                lbl_value_value.Text = ""+cell.Value;
            }
            else{
                lbl_value_value.Text = "No value assigned yet";
            }

            lbl_candidates_value.Text = cellView.CandidatesAsText(false);

            // DeducedValue throws when no value follows from the cell's state or when the cell
            // already has a value, and each case gets its own message.
            try{
                lbl_canDeduceValue_value.Text = "Yes, it's the "+cellView.Cell.DeducedValue;
            }
            catch(ValueCannotBeDeducedException){
                lbl_canDeduceValue_value.Text = "No, not enough information";
            }
            catch(CannotDeduceValueForDefinedCellException){
                lbl_canDeduceValue_value.Text = "No, because cell value is already defined";    
            }
        }
    }
}
