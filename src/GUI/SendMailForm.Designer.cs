namespace JSudoku.GUI
{
    partial class SendMailForm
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
            this.txtBox_destMail = new System.Windows.Forms.TextBox();
            this.lbl_destMail = new System.Windows.Forms.Label();
            this.btn_Send = new System.Windows.Forms.Button();
            this.lbl_YourName = new System.Windows.Forms.Label();
            this.txtBox_Name = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // txtBox_destMail
            // 
            this.txtBox_destMail.Location = new System.Drawing.Point(147, 10);
            this.txtBox_destMail.Name = "txtBox_destMail";
            this.txtBox_destMail.Size = new System.Drawing.Size(146, 20);
            this.txtBox_destMail.TabIndex = 0;
            // 
            // lbl_destMail
            // 
            this.lbl_destMail.AutoSize = true;
            this.lbl_destMail.Location = new System.Drawing.Point(12, 15);
            this.lbl_destMail.Name = "lbl_destMail";
            this.lbl_destMail.Size = new System.Drawing.Size(119, 13);
            this.lbl_destMail.TabIndex = 1;
            this.lbl_destMail.Text = "Enter destinatary e-mail:";
            // 
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(218, 78);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(75, 23);
            this.btn_Send.TabIndex = 2;
            this.btn_Send.Text = "&Send";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // lbl_YourName
            // 
            this.lbl_YourName.AutoSize = true;
            this.lbl_YourName.Location = new System.Drawing.Point(12, 46);
            this.lbl_YourName.Name = "lbl_YourName";
            this.lbl_YourName.Size = new System.Drawing.Size(107, 13);
            this.lbl_YourName.TabIndex = 4;
            this.lbl_YourName.Text = "Your name: (optional)";
            // 
            // txtBox_Name
            // 
            this.txtBox_Name.Location = new System.Drawing.Point(147, 43);
            this.txtBox_Name.Name = "txtBox_Name";
            this.txtBox_Name.Size = new System.Drawing.Size(146, 20);
            this.txtBox_Name.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 81);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(201, 18);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            // 
            // SendMailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 113);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lbl_YourName);
            this.Controls.Add(this.txtBox_Name);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.lbl_destMail);
            this.Controls.Add(this.txtBox_destMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendMailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Send Mail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtBox_destMail;
        private System.Windows.Forms.Label lbl_destMail;
        private System.Windows.Forms.Button btn_Send;
        private System.Windows.Forms.Label lbl_YourName;
        private System.Windows.Forms.TextBox txtBox_Name;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
