namespace DALNETOR
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && panel2.BackgroundImage != null)
            {
                // The banner is loaded from file in Load and belongs to this form alone.
                panel2.BackgroundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ABOUT_PRODUCT_PATENTS = new System.Windows.Forms.Label();
            this.ABOUT_PRODUCT_WARNING = new System.Windows.Forms.Label();
            this.ABOUT_PRODUCT_VERSIONID = new System.Windows.Forms.Label();
            this.ABOUT_PRODUCT_NAME = new System.Windows.Forms.Label();
            this.ABOUT_PRODUCT_COPYRIGHT = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_CloseImage = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ABOUT_PRODUCT_PATENTS
            // 
            this.ABOUT_PRODUCT_PATENTS.BackColor = System.Drawing.Color.Transparent;
            this.ABOUT_PRODUCT_PATENTS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ABOUT_PRODUCT_PATENTS.ForeColor = System.Drawing.Color.Black;
            this.ABOUT_PRODUCT_PATENTS.Location = new System.Drawing.Point(14, 106);
            this.ABOUT_PRODUCT_PATENTS.Name = "ABOUT_PRODUCT_PATENTS";
            this.ABOUT_PRODUCT_PATENTS.Size = new System.Drawing.Size(303, 34);
            this.ABOUT_PRODUCT_PATENTS.TabIndex = 9;
            this.ABOUT_PRODUCT_PATENTS.Text = "a";
            this.ABOUT_PRODUCT_PATENTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ABOUT_PRODUCT_PATENTS.Visible = false;
            // 
            // ABOUT_PRODUCT_WARNING
            // 
            this.ABOUT_PRODUCT_WARNING.BackColor = System.Drawing.Color.Transparent;
            this.ABOUT_PRODUCT_WARNING.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ABOUT_PRODUCT_WARNING.ForeColor = System.Drawing.Color.Red;
            this.ABOUT_PRODUCT_WARNING.Location = new System.Drawing.Point(14, 155);
            this.ABOUT_PRODUCT_WARNING.Name = "ABOUT_PRODUCT_WARNING";
            this.ABOUT_PRODUCT_WARNING.Size = new System.Drawing.Size(493, 71);
            this.ABOUT_PRODUCT_WARNING.TabIndex = 8;
            this.ABOUT_PRODUCT_WARNING.Text = "警告：本程式受到著作權法和國際著作權公約的保護。未經授權擅自複製或銷售該程式或該程式的任意部分將會受到嚴厲的法律制裁。";
            this.ABOUT_PRODUCT_WARNING.Visible = false;
            // 
            // ABOUT_PRODUCT_VERSIONID
            // 
            this.ABOUT_PRODUCT_VERSIONID.AutoSize = true;
            this.ABOUT_PRODUCT_VERSIONID.BackColor = System.Drawing.Color.Transparent;
            this.ABOUT_PRODUCT_VERSIONID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ABOUT_PRODUCT_VERSIONID.ForeColor = System.Drawing.Color.Black;
            this.ABOUT_PRODUCT_VERSIONID.Location = new System.Drawing.Point(14, 51);
            this.ABOUT_PRODUCT_VERSIONID.Name = "ABOUT_PRODUCT_VERSIONID";
            this.ABOUT_PRODUCT_VERSIONID.Size = new System.Drawing.Size(14, 15);
            this.ABOUT_PRODUCT_VERSIONID.TabIndex = 7;
            this.ABOUT_PRODUCT_VERSIONID.Text = "a";
            // 
            // ABOUT_PRODUCT_NAME
            // 
            this.ABOUT_PRODUCT_NAME.AutoSize = true;
            this.ABOUT_PRODUCT_NAME.BackColor = System.Drawing.Color.Transparent;
            this.ABOUT_PRODUCT_NAME.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.ABOUT_PRODUCT_NAME.ForeColor = System.Drawing.Color.Black;
            this.ABOUT_PRODUCT_NAME.Location = new System.Drawing.Point(13, 19);
            this.ABOUT_PRODUCT_NAME.Name = "ABOUT_PRODUCT_NAME";
            this.ABOUT_PRODUCT_NAME.Size = new System.Drawing.Size(21, 24);
            this.ABOUT_PRODUCT_NAME.TabIndex = 5;
            this.ABOUT_PRODUCT_NAME.Text = "a";
            // 
            // ABOUT_PRODUCT_COPYRIGHT
            // 
            this.ABOUT_PRODUCT_COPYRIGHT.AutoSize = true;
            this.ABOUT_PRODUCT_COPYRIGHT.BackColor = System.Drawing.Color.Transparent;
            this.ABOUT_PRODUCT_COPYRIGHT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ABOUT_PRODUCT_COPYRIGHT.ForeColor = System.Drawing.Color.Black;
            this.ABOUT_PRODUCT_COPYRIGHT.Location = new System.Drawing.Point(14, 82);
            this.ABOUT_PRODUCT_COPYRIGHT.Name = "ABOUT_PRODUCT_COPYRIGHT";
            this.ABOUT_PRODUCT_COPYRIGHT.Size = new System.Drawing.Size(14, 15);
            this.ABOUT_PRODUCT_COPYRIGHT.TabIndex = 6;
            this.ABOUT_PRODUCT_COPYRIGHT.Text = "a";
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lbl_CloseImage);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(687, 33);
            this.panel2.TabIndex = 19;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseUp);
            // 
            // lbl_CloseImage
            // 
            this.lbl_CloseImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_CloseImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CloseImage.Location = new System.Drawing.Point(475, 0);
            this.lbl_CloseImage.Name = "lbl_CloseImage";
            this.lbl_CloseImage.Size = new System.Drawing.Size(48, 20);
            this.lbl_CloseImage.TabIndex = 16;
            this.lbl_CloseImage.Click += new System.EventHandler(this.lbl_CloseImage_Click_1);
            this.lbl_CloseImage.MouseLeave += new System.EventHandler(this.lbl_CloseImage_MouseLeave);
            this.lbl_CloseImage.MouseHover += new System.EventHandler(this.lbl_CloseImage_MouseHover);
            this.lbl_CloseImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_CloseImage_MouseMove);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.ABOUT_PRODUCT_VERSIONID);
            this.panel3.Controls.Add(this.ABOUT_PRODUCT_COPYRIGHT);
            this.panel3.Controls.Add(this.ABOUT_PRODUCT_PATENTS);
            this.panel3.Controls.Add(this.ABOUT_PRODUCT_NAME);
            this.panel3.Controls.Add(this.ABOUT_PRODUCT_WARNING);
            this.panel3.Location = new System.Drawing.Point(6, 33);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(518, 352);
            this.panel3.TabIndex = 20;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(165)))), ((int)(((byte)(198)))));
            this.ClientSize = new System.Drawing.Size(530, 392);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AboutForm";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label ABOUT_PRODUCT_PATENTS;
        private System.Windows.Forms.Label ABOUT_PRODUCT_WARNING;
        private System.Windows.Forms.Label ABOUT_PRODUCT_VERSIONID;
        private System.Windows.Forms.Label ABOUT_PRODUCT_NAME;
        private System.Windows.Forms.Label ABOUT_PRODUCT_COPYRIGHT;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel lbl_CloseImage;
        private System.Windows.Forms.Panel panel3;
    }
}
