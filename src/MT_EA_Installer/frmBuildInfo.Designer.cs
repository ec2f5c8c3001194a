namespace STIM
{
    partial class frmBuildInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.info_title = new System.Windows.Forms.Label();
            this.info_subtitle = new System.Windows.Forms.Label();
            this.info_rtf = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // info_title
            // 
            this.info_title.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.info_title.Location = new System.Drawing.Point(12, 9);
            this.info_title.Name = "info_title";
            this.info_title.Size = new System.Drawing.Size(460, 28);
            this.info_title.TabIndex = 0;
            this.info_title.Text = "info_title";
            // 
            // info_subtitle
            // 
            this.info_subtitle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.info_subtitle.Location = new System.Drawing.Point(12, 40);
            this.info_subtitle.Name = "info_subtitle";
            this.info_subtitle.Size = new System.Drawing.Size(460, 30);
            this.info_subtitle.TabIndex = 1;
            this.info_subtitle.Text = "info_subtitle";
            // 
            // info_rtf
            // 
            this.info_rtf.BackColor = System.Drawing.Color.White;
            this.info_rtf.Location = new System.Drawing.Point(12, 73);
            this.info_rtf.Name = "info_rtf";
            this.info_rtf.ReadOnly = true;
            this.info_rtf.Size = new System.Drawing.Size(460, 250);
            this.info_rtf.TabIndex = 2;
            this.info_rtf.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(397, 331);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBuildInfo
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 366);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.info_rtf);
            this.Controls.Add(this.info_subtitle);
            this.Controls.Add(this.info_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBuildInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBuildInfo";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label info_title;
        private System.Windows.Forms.Label info_subtitle;
        private System.Windows.Forms.RichTextBox info_rtf;
        private System.Windows.Forms.Button btnClose;
    }
}
