/*
 * Dialog for six display colours. Each colour is stored only as the BackColor of its swatch
 * button, and the public properties read those buttons back. Clicking a swatch opens the shared
 * ColorDialog preset to that swatch's current colour. The constructor and the reset button both
 * load the SudokuBoardView defaults. OK only closes the dialog, and there is no separate cancel,
 * so a picked colour stays in its swatch at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JSudoku.GUI
{
    public class ColorPickerDialog : System.Windows.Forms.Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Label lbl_colorForEvenSquares;
        private System.Windows.Forms.Label lbl_colorForOddSquares;
        private System.Windows.Forms.Button btn_colorForEven;
        private System.Windows.Forms.Button btn_colorForOdd;

        private System.Windows.Forms.Label lbl_colorForDeducibleCells;
        private System.Windows.Forms.Button btn_colorForDeducible;
        private System.Windows.Forms.Button btn_default;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_colorForGiven;
        private System.Windows.Forms.Label lbl_colorForGiven;
        private System.Windows.Forms.Button btn_colorForEntered;
        private System.Windows.Forms.Label lbl_colorForEntered;
        private System.Windows.Forms.Button btn_colorForWrong;
        private System.Windows.Forms.Label lbl_colorForWrong;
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
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.lbl_colorForEvenSquares = new System.Windows.Forms.Label();
            this.lbl_colorForOddSquares = new System.Windows.Forms.Label();
            this.btn_colorForEven = new System.Windows.Forms.Button();
            this.btn_colorForOdd = new System.Windows.Forms.Button();
            this.lbl_colorForDeducibleCells = new System.Windows.Forms.Label();
            this.btn_colorForDeducible = new System.Windows.Forms.Button();
            this.btn_default = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_colorForGiven = new System.Windows.Forms.Button();
            this.lbl_colorForGiven = new System.Windows.Forms.Label();
            this.btn_colorForEntered = new System.Windows.Forms.Button();
            this.lbl_colorForEntered = new System.Windows.Forms.Label();
            this.btn_colorForWrong = new System.Windows.Forms.Button();
            this.lbl_colorForWrong = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // colorDialog
            //
            this.colorDialog.AnyColor = true;
            //
            // lbl_colorForEvenSquares
            //
            this.lbl_colorForEvenSquares.AutoSize = true;
            this.lbl_colorForEvenSquares.Location = new System.Drawing.Point(12, 13);
            this.lbl_colorForEvenSquares.Name = "lbl_colorForEvenSquares";
            this.lbl_colorForEvenSquares.Size = new System.Drawing.Size(116, 13);
            this.lbl_colorForEvenSquares.TabIndex = 0;
            this.lbl_colorForEvenSquares.Text = "Color for even squares:";
            //
            // lbl_colorForOddSquares
            //
            this.lbl_colorForOddSquares.AutoSize = true;
            this.lbl_colorForOddSquares.Location = new System.Drawing.Point(12, 50);
            this.lbl_colorForOddSquares.Name = "lbl_colorForOddSquares";
            this.lbl_colorForOddSquares.Size = new System.Drawing.Size(110, 13);
            this.lbl_colorForOddSquares.TabIndex = 1;
            this.lbl_colorForOddSquares.Text = "Color for odd squares:";
            //
            // btn_colorForEven
            //
            this.btn_colorForEven.BackColor = System.Drawing.Color.White;
            this.btn_colorForEven.Location = new System.Drawing.Point(150, 5);
            this.btn_colorForEven.Name = "btn_colorForEven";
            this.btn_colorForEven.Size = new System.Drawing.Size(24, 24);
            this.btn_colorForEven.TabIndex = 0;
            this.btn_colorForEven.UseVisualStyleBackColor = false;
            this.btn_colorForEven.Click += new System.EventHandler(this.ChangeColor);
            //
            // btn_colorForOdd
            //
            this.btn_colorForOdd.BackColor = System.Drawing.Color.Red;
            this.btn_colorForOdd.Location = new System.Drawing.Point(150, 42);
            this.btn_colorForOdd.Name = "btn_colorForOdd";
            this.btn_colorForOdd.Size = new System.Drawing.Size(24, 24);
            this.btn_colorForOdd.TabIndex = 1;
            this.btn_colorForOdd.UseVisualStyleBackColor = false;
            this.btn_colorForOdd.Click += new System.EventHandler(this.ChangeColor);
            //
            // lbl_colorForDeducibleCells
            //
            this.lbl_colorForDeducibleCells.AutoSize = true;
            this.lbl_colorForDeducibleCells.Location = new System.Drawing.Point(12, 87);
            this.lbl_colorForDeducibleCells.Name = "lbl_colorForDeducibleCells";
            this.lbl_colorForDeducibleCells.Size = new System.Drawing.Size(122, 13);
            this.lbl_colorForDeducibleCells.TabIndex = 4;
            this.lbl_colorForDeducibleCells.Text = "Color for deducible cells:";
            //
            // btn_colorForDeducible
            //
            this.btn_colorForDeducible.BackColor = System.Drawing.Color.Red;
            this.btn_colorForDeducible.Location = new System.Drawing.Point(150, 79);
            this.btn_colorForDeducible.Name = "btn_colorForDeducible";
            this.btn_colorForDeducible.Size = new System.Drawing.Size(24, 24);
            this.btn_colorForDeducible.TabIndex = 2;
            this.btn_colorForDeducible.UseVisualStyleBackColor = false;
            this.btn_colorForDeducible.Click += new System.EventHandler(this.ChangeColor);
            //
            // btn_default
            //
            this.btn_default.Location = new System.Drawing.Point(83, 231);
            this.btn_default.Name = "btn_default";
            this.btn_default.Size = new System.Drawing.Size(91, 22);
            this.btn_default.TabIndex = 7;
            this.btn_default.Text = "Reset to default";
            this.btn_default.UseVisualStyleBackColor = true;
            this.btn_default.Click += new System.EventHandler(this.btn_default_Click);
            //
            // btn_ok
            //
            this.btn_ok.Location = new System.Drawing.Point(15, 231);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(37, 22);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            //
            // btn_colorForGiven
            //
            this.btn_colorForGiven.BackColor = System.Drawing.Color.Red;
            this.btn_colorForGiven.Location = new System.Drawing.Point(150, 116);
            this.btn_colorForGiven.Name = "btn_colorForGiven";
            this.btn_colorForGiven.Size = new System.Drawing.Size(24, 24);
            this.btn_colorForGiven.TabIndex = 3;
            this.btn_colorForGiven.UseVisualStyleBackColor = false;
            this.btn_colorForGiven.Click += new System.EventHandler(this.ChangeColor);
            //
            // lbl_colorForGiven
            //
            this.lbl_colorForGiven.AutoSize = true;
            this.lbl_colorForGiven.Location = new System.Drawing.Point(12, 124);
            this.lbl_colorForGiven.Name = "lbl_colorForGiven";
            this.lbl_colorForGiven.Size = new System.Drawing.Size(102, 13);
            this.lbl_colorForGiven.TabIndex = 8;
            this.lbl_colorForGiven.Text = "Color for given cells:";
            //
            // btn_colorForEntered
            //
            this.btn_colorForEntered.BackColor = System.Drawing.Color.Red;
            this.btn_colorForEntered.Location = new System.Drawing.Point(150, 153);
            this.btn_colorForEntered.Name = "btn_colorForEntered";
            this.btn_colorForEntered.Size = new System.Drawing.Size(24, 24);
            this.btn_colorForEntered.TabIndex = 4;
            this.btn_colorForEntered.UseVisualStyleBackColor = false;
            this.btn_colorForEntered.Click += new System.EventHandler(this.ChangeColor);
            //
            // lbl_colorForEntered
            //
            this.lbl_colorForEntered.AutoSize = true;
            this.lbl_colorForEntered.Location = new System.Drawing.Point(12, 161);
            this.lbl_colorForEntered.Name = "lbl_colorForEntered";
            this.lbl_colorForEntered.Size = new System.Drawing.Size(112, 13);
            this.lbl_colorForEntered.TabIndex = 10;
            this.lbl_colorForEntered.Text = "Color for entered cells:";
            //
            // btn_colorForWrong
            //
            this.btn_colorForWrong.BackColor = System.Drawing.Color.Red;
            this.btn_colorForWrong.Location = new System.Drawing.Point(150, 190);
            this.btn_colorForWrong.Name = "btn_colorForWrong";
            this.btn_colorForWrong.Size = new System.Drawing.Size(24, 24);
            this.btn_colorForWrong.TabIndex = 5;
            this.btn_colorForWrong.UseVisualStyleBackColor = false;
            this.btn_colorForWrong.Click += new System.EventHandler(this.ChangeColor);
            //
            // lbl_colorForWrong
            //
            this.lbl_colorForWrong.AutoSize = true;
            this.lbl_colorForWrong.Location = new System.Drawing.Point(12, 198);
            this.lbl_colorForWrong.Name = "lbl_colorForWrong";
            this.lbl_colorForWrong.Size = new System.Drawing.Size(105, 13);
            this.lbl_colorForWrong.TabIndex = 12;
            this.lbl_colorForWrong.Text = "Color for wrong cells:";
            //
            // ColorPickerDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(186, 265);
            this.Controls.Add(this.btn_colorForWrong);
            this.Controls.Add(this.lbl_colorForWrong);
            this.Controls.Add(this.btn_colorForEntered);
            this.Controls.Add(this.lbl_colorForEntered);
            this.Controls.Add(this.btn_colorForGiven);
            this.Controls.Add(this.lbl_colorForGiven);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_default);
            this.Controls.Add(this.btn_colorForDeducible);
            this.Controls.Add(this.lbl_colorForDeducibleCells);
            this.Controls.Add(this.btn_colorForOdd);
            this.Controls.Add(this.btn_colorForEven);
            this.Controls.Add(this.lbl_colorForOddSquares);
            this.Controls.Add(this.lbl_colorForEvenSquares);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorPickerDialog";
            this.Text = "Color picker";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The White and Red set by the designer are overwritten straight away by the defaults.
        /// </summary>
        public ColorPickerDialog()
        {
            this.InitializeComponent();
            // initialize colors with default values
            this.btn_default_Click(this, EventArgs.Empty);
        }
        #endregion

        #region Public Properties

        public System.Drawing.Color DeducibleCellColor {
            get {
                return btn_colorForDeducible.BackColor;
            }
        }

        public System.Drawing.Color GivenCellColor {
            get {
                return btn_colorForGiven.BackColor;
            }
        }

        public System.Drawing.Color WrongColor {
            get {
                return btn_colorForWrong.BackColor;
            }
        }

        public System.Drawing.Color EnteredCellColor {
            get {
                return btn_colorForEntered.BackColor;
            }
        }

        /// <summary>
        /// This reads btn_colorForEven, the button that btn_default_Click loads with
        /// DefaultOddSquareColor.
        /// </summary>
        public System.Drawing.Color OddSquareColor {
            get {
                return btn_colorForEven.BackColor;
            }
        }

        /// <summary>
        /// This reads btn_colorForOdd, the button that btn_default_Click loads with
        /// DefaultEvenSquareColor.
        /// </summary>
        public System.Drawing.Color EvenSquareColor {
            get {
                return btn_colorForOdd.BackColor;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Shared Click handler for all six swatches; sender is the clicked button. The swatch
        /// changes only when the dialog returns OK, so Cancel keeps its old colour.
        /// </summary>
        private void ChangeColor(object sender, EventArgs e)
        {
            colorDialog.Color = (sender as Button).BackColor;

            if (colorDialog.ShowDialog() == DialogResult.OK) {
                (sender as Button).BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Also called from the constructor with this as sender, which the method never reads.
        /// </summary>
        private void btn_default_Click(object sender, EventArgs e)
        {
            btn_colorForDeducible.BackColor = SudokuBoardView.DefaultDeducibleColor;
            btn_colorForEven.BackColor = SudokuBoardView.DefaultOddSquareColor;
            btn_colorForOdd.BackColor = SudokuBoardView.DefaultEvenSquareColor;
            btn_colorForEntered.BackColor = SudokuBoardView.DefaultTextColorForEnteredCells;
            btn_colorForGiven.BackColor = SudokuBoardView.DefaultTextColorForGivenCells;
            btn_colorForWrong.BackColor = SudokuBoardView.DefaultWrongColor;
        }

        /// <summary>
        /// The chosen colours are not copied anywhere; callers read them through the properties.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
