namespace JSudoku.GUI
{
    partial class CellInfoDialog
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
            this.lbl_candidates = new System.Windows.Forms.Label();
            this.lbl_candidates_value = new System.Windows.Forms.Label();
            this.lbl_canDeduceValue = new System.Windows.Forms.Label();
            this.lbl_canDeduceValue_value = new System.Windows.Forms.Label();
            this.lbl_location = new System.Windows.Forms.Label();
            this.lbl_location_value = new System.Windows.Forms.Label();
            this.lbl_value_value = new System.Windows.Forms.Label();
            this.lbl_value = new System.Windows.Forms.Label();
            this.lbl_originallyGiven_value = new System.Windows.Forms.Label();
            this.lbl_originallyGiven = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_candidates
            // 
            this.lbl_candidates.AutoSize = true;
            this.lbl_candidates.Location = new System.Drawing.Point(15, 85);
            this.lbl_candidates.Name = "lbl_candidates";
            this.lbl_candidates.Size = new System.Drawing.Size(63, 13);
            this.lbl_candidates.TabIndex = 0;
            this.lbl_candidates.Text = "Candidates:";
            // 
            // lbl_candidates_value
            // 
            this.lbl_candidates_value.AutoSize = true;
            this.lbl_candidates_value.Location = new System.Drawing.Point(97, 85);
            this.lbl_candidates_value.Name = "lbl_candidates_value";
            this.lbl_candidates_value.Size = new System.Drawing.Size(100, 13);
            this.lbl_candidates_value.TabIndex = 1;
            this.lbl_candidates_value.Text = "<candidates value>";
            // 
            // lbl_canDeduceValue
            // 
            this.lbl_canDeduceValue.AutoSize = true;
            this.lbl_canDeduceValue.Location = new System.Drawing.Point(15, 114);
            this.lbl_canDeduceValue.Name = "lbl_canDeduceValue";
            this.lbl_canDeduceValue.Size = new System.Drawing.Size(97, 13);
            this.lbl_canDeduceValue.TabIndex = 2;
            this.lbl_canDeduceValue.Text = "Can deduce value:";
            // 
            // lbl_canDeduceValue_value
            // 
            this.lbl_canDeduceValue_value.AutoSize = true;
            this.lbl_canDeduceValue_value.Location = new System.Drawing.Point(118, 114);
            this.lbl_canDeduceValue_value.Name = "lbl_canDeduceValue_value";
            this.lbl_canDeduceValue_value.Size = new System.Drawing.Size(90, 13);
            this.lbl_canDeduceValue_value.TabIndex = 3;
            this.lbl_canDeduceValue_value.Text = "<deduced value>";
            // 
            // lbl_location
            // 
            this.lbl_location.AutoSize = true;
            this.lbl_location.Location = new System.Drawing.Point(15, 9);
            this.lbl_location.Name = "lbl_location";
            this.lbl_location.Size = new System.Drawing.Size(51, 13);
            this.lbl_location.TabIndex = 4;
            this.lbl_location.Text = "Location:";
            // 
            // lbl_location_value
            // 
            this.lbl_location_value.AutoSize = true;
            this.lbl_location_value.Location = new System.Drawing.Point(97, 9);
            this.lbl_location_value.Name = "lbl_location_value";
            this.lbl_location_value.Size = new System.Drawing.Size(85, 13);
            this.lbl_location_value.TabIndex = 5;
            this.lbl_location_value.Text = "<location value>";
            // 
            // lbl_value_value
            // 
            this.lbl_value_value.AutoSize = true;
            this.lbl_value_value.Location = new System.Drawing.Point(97, 58);
            this.lbl_value_value.Name = "lbl_value_value";
            this.lbl_value_value.Size = new System.Drawing.Size(74, 13);
            this.lbl_value_value.TabIndex = 7;
            this.lbl_value_value.Text = "<value value>";
            // 
            // lbl_value
            // 
            this.lbl_value.AutoSize = true;
            this.lbl_value.Location = new System.Drawing.Point(15, 58);
            this.lbl_value.Name = "lbl_value";
            this.lbl_value.Size = new System.Drawing.Size(37, 13);
            this.lbl_value.TabIndex = 6;
            this.lbl_value.Text = "Value:";
            // 
            // lbl_originallyGiven_value
            // 
            this.lbl_originallyGiven_value.AutoSize = true;
            this.lbl_originallyGiven_value.Location = new System.Drawing.Point(97, 35);
            this.lbl_originallyGiven_value.Name = "lbl_originallyGiven_value";
            this.lbl_originallyGiven_value.Size = new System.Drawing.Size(117, 13);
            this.lbl_originallyGiven_value.TabIndex = 9;
            this.lbl_originallyGiven_value.Text = "<originally given value>";
            // 
            // lbl_originallyGiven
            // 
            this.lbl_originallyGiven.AutoSize = true;
            this.lbl_originallyGiven.Location = new System.Drawing.Point(15, 35);
            this.lbl_originallyGiven.Name = "lbl_originallyGiven";
            this.lbl_originallyGiven.Size = new System.Drawing.Size(81, 13);
            this.lbl_originallyGiven.TabIndex = 8;
            this.lbl_originallyGiven.Text = "Originally given:";
            // 
            // CellInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 145);
            this.Controls.Add(this.lbl_originallyGiven_value);
            this.Controls.Add(this.lbl_originallyGiven);
            this.Controls.Add(this.lbl_value_value);
            this.Controls.Add(this.lbl_value);
            this.Controls.Add(this.lbl_location_value);
            this.Controls.Add(this.lbl_location);
            this.Controls.Add(this.lbl_canDeduceValue_value);
            this.Controls.Add(this.lbl_canDeduceValue);
            this.Controls.Add(this.lbl_candidates_value);
            this.Controls.Add(this.lbl_candidates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CellInfoDialog";
            this.Text = "Cell Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_candidates;
        private System.Windows.Forms.Label lbl_candidates_value;
        private System.Windows.Forms.Label lbl_canDeduceValue;
        private System.Windows.Forms.Label lbl_canDeduceValue_value;
        private System.Windows.Forms.Label lbl_location;
        private System.Windows.Forms.Label lbl_location_value;
        private System.Windows.Forms.Label lbl_value_value;
        private System.Windows.Forms.Label lbl_value;
        private System.Windows.Forms.Label lbl_originallyGiven_value;
        private System.Windows.Forms.Label lbl_originallyGiven;
    }
}
