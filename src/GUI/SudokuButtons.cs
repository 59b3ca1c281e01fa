/*
 * A row of twelve buttons for the digits 1 to 9, clear, query and pause. Mouse clicks and the keys
 * mapped in HandleKey both go through ProcessButtonClicked, which highlights the chosen button and
 * raises ButtonClicked with its PossibleButtons value. buttonSelected records the current choice,
 * and SelectNextButton and SelectPreviousButton move it and click the new button.
 * ClickButtonSelected finds a button by its position in Controls, so the order of the Controls.Add
 * calls must match PossibleButtons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JSudoku.GUI
{
	class SudokuButtons : System.Windows.Forms.UserControl
	{

		#region Fields

		private System.Windows.Forms.Button b9;
		private System.Windows.Forms.Button b8;
		private System.Windows.Forms.Button b7;
		private System.Windows.Forms.Button b6;
		private System.Windows.Forms.Button b5;
		private System.Windows.Forms.Button b4;
		private System.Windows.Forms.Button b3;
		private System.Windows.Forms.Button bClear;
		private System.Windows.Forms.Button b2;
		private System.Windows.Forms.Button b1;
		private System.Windows.Forms.Button bQuery;
		private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button bPause;

		private PossibleButtons buttonSelected;

		private EventHandler<ButtonClickedEventArgs> buttonClicked;

		#endregion Fields 

		#region Constructors (1)

		/// <summary>
		/// Starts with Clear highlighted; no handler is attached yet, so no ButtonClicked event is
		/// raised.
		/// </summary>
		public SudokuButtons()
		{
			InitializeComponent();
			this.buttonSelected = PossibleButtons.Clear;
			ClickButtonSelected();
		}

		#endregion Constructors 

		#region Delegates and Events (1)

		// Delegates (0) 

		// Events (1) 
		
		internal event EventHandler<ButtonClickedEventArgs> ButtonClicked
		{
			add { buttonClicked += value; }
			remove { buttonClicked -= value; }
		}
		#endregion Event Handling 
		
		#region Methods

		private void ClickButtonSelected()
		{
			// PossibleButtons starts at One = 1 and the controls were added from b1 onward, so
			// value - 1 is the index: Clear = 10 maps to index 9, bClear.
			ProcessButtonClicked(this.Controls[(int)(this.buttonSelected-1)], EventArgs.Empty);
		}

		public void SelectNextButton()
		{
			// Steps One through Query and wraps to One, so Pause is never reached this way; from
			// Pause it also goes to One.
			this.buttonSelected =  this.buttonSelected >= PossibleButtons.Query ? PossibleButtons.One : this.buttonSelected + 1;
			ClickButtonSelected();
		}

		public void SelectPreviousButton()
		{
			// One wraps to Query, and Pause steps back to Query as well.
			this.buttonSelected = this.buttonSelected == PossibleButtons.One ? PossibleButtons.Query : this.buttonSelected - 1;
			ClickButtonSelected();
		}

        public PossibleButtons ButtonSelected
        {
            get { return buttonSelected; }
        }

        /// <summary>
        /// The selection is stored and announced only when something listens to ButtonClicked.
        /// </summary>
        private void OnButtonClicked(PossibleButtons buttonSelected)
		{
			if (buttonClicked != null)
			{
				this.buttonSelected = buttonSelected;
				buttonClicked(this, new ButtonClickedEventArgs(buttonSelected));
			}
		}

		private void ResetButtonColors()
		{
			// Every child control is cast to Button, so only buttons may be added to this control.
			foreach (Button iButton in this.Controls)
				iButton.BackColor = Color.LightGray;
		}

		/// <summary>
		/// Tells the caller what kind of action a key triggered, or NoFunction for unmapped keys.
		/// </summary>
		internal enum KeyType
		{
			NoFunction,
			CellChange,
			Query,
			Pause
		};


        internal enum PossibleButtons
        {
            One=1,
            Two,
            Three,
            Four,
            Five,
            Six,
            Seven,
            Eight,
            Nine,
            Clear,
            Query,
            Pause
        }

        internal KeyType HandleKey(Keys key)
        {

            switch (key)
            {
                case Keys.D1:
                case Keys.NumPad1:
                    ProcessButtonClicked(b1, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D2:
                case Keys.NumPad2:
                    ProcessButtonClicked(b2, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D3:
                case Keys.NumPad3:
                    ProcessButtonClicked(b3, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D4:
                case Keys.NumPad4:
                    ProcessButtonClicked(b4, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D5:
                case Keys.NumPad5:
                    ProcessButtonClicked(b5, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D6:
                case Keys.NumPad6:
                    ProcessButtonClicked(b6, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D7:
                case Keys.NumPad7:
                    ProcessButtonClicked(b7, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D8:
                case Keys.NumPad8:
                    ProcessButtonClicked(b8, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.D9:
                case Keys.NumPad9:
                    ProcessButtonClicked(b9, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.Back:
                case Keys.Delete:
                case Keys.D0:
                case Keys.NumPad0:
                    ProcessButtonClicked(bClear, EventArgs.Empty);
                    return KeyType.CellChange;
                case Keys.I:
                case Keys.OemQuestion:
                    ProcessButtonClicked(bQuery, EventArgs.Empty);
                    return KeyType.Query;
                case Keys.P:
                case Keys.Pause:
                    ProcessButtonClicked(bPause, EventArgs.Empty);
                    return KeyType.Pause;
                default:
                    return KeyType.NoFunction;
            }
        }

        /// <summary>
        /// Serves as every button's Click handler and is also called directly; sender must be one
        /// of these buttons, because it is cast and focused before it is matched.
        /// </summary>
        private void ProcessButtonClicked(object sender, EventArgs e)
		{
			ResetButtonColors();
			(sender as Button).Focus();
			(sender as Button).BackColor = Color.LightSeaGreen;
			if (sender == b1)
				OnButtonClicked(PossibleButtons.One);
			else if (sender == b2)
				OnButtonClicked(PossibleButtons.Two);
			else if (sender == b3)
				OnButtonClicked(PossibleButtons.Three);
			else if (sender == b4)
				OnButtonClicked(PossibleButtons.Four);
			else if (sender == b5)
				OnButtonClicked(PossibleButtons.Five);
			else if (sender == b6)
				OnButtonClicked(PossibleButtons.Six);
			else if (sender == b7)
				OnButtonClicked(PossibleButtons.Seven);
			else if (sender == b8)
				OnButtonClicked(PossibleButtons.Eight);
			else if (sender == b9)
				OnButtonClicked(PossibleButtons.Nine);
			else if (sender == bClear)
				OnButtonClicked(PossibleButtons.Clear);
			else if (sender == bQuery )
				OnButtonClicked(PossibleButtons.Query);
            else if (sender == bPause)
                OnButtonClicked(PossibleButtons.Pause);
        }


		#endregion Methods 

		#region Designer Generated Code

		/// <summary>
		/// Disposes the container holding the tool tip along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
			{
                components.Dispose();
            }
            base.Dispose(disposing);
        }
				
		/// <summary>
		/// Buttons are 18 wide and placed side by side from x = 0; clear, query and pause are
		/// anchored to the right edge.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.b9 = new System.Windows.Forms.Button();
            this.b8 = new System.Windows.Forms.Button();
            this.b7 = new System.Windows.Forms.Button();
            this.b6 = new System.Windows.Forms.Button();
            this.b5 = new System.Windows.Forms.Button();
            this.b4 = new System.Windows.Forms.Button();
            this.b3 = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.b2 = new System.Windows.Forms.Button();
            this.b1 = new System.Windows.Forms.Button();
            this.bQuery = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bPause = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // b9
            // 
            this.b9.Location = new System.Drawing.Point(144, -1);
            this.b9.Name = "b9";
            this.b9.Size = new System.Drawing.Size(18, 20);
            this.b9.TabIndex = 9;
            this.b9.Text = "9";
            this.b9.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b8
            // 
            this.b8.Location = new System.Drawing.Point(126, -1);
            this.b8.Name = "b8";
            this.b8.Size = new System.Drawing.Size(18, 20);
            this.b8.TabIndex = 8;
            this.b8.Text = "8";
            this.b8.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b7
            // 
            this.b7.Location = new System.Drawing.Point(108, -1);
            this.b7.Name = "b7";
            this.b7.Size = new System.Drawing.Size(18, 20);
            this.b7.TabIndex = 7;
            this.b7.Text = "7";
            this.b7.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b6
            // 
            this.b6.Location = new System.Drawing.Point(90, -1);
            this.b6.Name = "b6";
            this.b6.Size = new System.Drawing.Size(18, 20);
            this.b6.TabIndex = 6;
            this.b6.Text = "6";
            this.b6.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b5
            // 
            this.b5.Location = new System.Drawing.Point(72, -1);
            this.b5.Name = "b5";
            this.b5.Size = new System.Drawing.Size(18, 20);
            this.b5.TabIndex = 5;
            this.b5.Text = "5";
            this.b5.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b4
            // 
            this.b4.Location = new System.Drawing.Point(54, -1);
            this.b4.Name = "b4";
            this.b4.Size = new System.Drawing.Size(18, 20);
            this.b4.TabIndex = 4;
            this.b4.Text = "4";
            this.b4.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b3
            // 
            this.b3.Location = new System.Drawing.Point(36, -1);
            this.b3.Name = "b3";
            this.b3.Size = new System.Drawing.Size(18, 20);
            this.b3.TabIndex = 3;
            this.b3.Text = "3";
            this.b3.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // bClear
            // 
            this.bClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bClear.Location = new System.Drawing.Point(180, -1);
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(18, 20);
            this.bClear.TabIndex = 0;
            this.bClear.Text = "C";
            this.toolTip.SetToolTip(this.bClear, "Clear selected cell value");
            this.bClear.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b2
            // 
            this.b2.Location = new System.Drawing.Point(18, -1);
            this.b2.Name = "b2";
            this.b2.Size = new System.Drawing.Size(18, 20);
            this.b2.TabIndex = 2;
            this.b2.Text = "2";
            this.b2.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // b1
            // 
            this.b1.Location = new System.Drawing.Point(0, -1);
            this.b1.Name = "b1";
            this.b1.Size = new System.Drawing.Size(18, 20);
            this.b1.TabIndex = 1;
            this.b1.Text = "1";
            this.b1.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // bQuery
            // 
            this.bQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bQuery.Location = new System.Drawing.Point(198, -1);
            this.bQuery.Name = "bQuery";
            this.bQuery.Size = new System.Drawing.Size(18, 20);
            this.bQuery.TabIndex = 10;
            this.bQuery.Text = "?";
            this.toolTip.SetToolTip(this.bQuery, "Get selected cell info");
            this.bQuery.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // bPause
            // 
            this.bPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bPause.Location = new System.Drawing.Point(216, -1);
            this.bPause.Name = "bPause";
            this.bPause.Size = new System.Drawing.Size(18, 20);
            this.bPause.TabIndex = 11;
            this.bPause.Text = "P";
            this.toolTip.SetToolTip(this.bPause, "Pause game");
            this.bPause.Click += new System.EventHandler(this.ProcessButtonClicked);
            // 
            // SudokuButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.b1);
            this.Controls.Add(this.b2);
            this.Controls.Add(this.b3);
            this.Controls.Add(this.b4);
            this.Controls.Add(this.b5);
            this.Controls.Add(this.b6);
            this.Controls.Add(this.b7);
            this.Controls.Add(this.b8);
            this.Controls.Add(this.b9);
            this.Controls.Add(this.bClear);
            this.Controls.Add(this.bQuery);
            this.Controls.Add(this.bPause);
            this.Name = "SudokuButtons";
            this.Size = new System.Drawing.Size(236, 20);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
