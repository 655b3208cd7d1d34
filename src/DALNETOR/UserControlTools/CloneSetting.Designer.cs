namespace DALNETOR.UserControlTools
{
    partial class CloneSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloneSetting));
            this.lbl_title_node = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.chk_4 = new System.Windows.Forms.CheckBox();
            this.chk_3 = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_7 = new System.Windows.Forms.Label();
            this.chk_6 = new System.Windows.Forms.CheckBox();
            this.lbl_4 = new System.Windows.Forms.Label();
            this.lbl_3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_CloseImage = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_title_node
            // 
            this.lbl_title_node.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_title_node.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_title_node.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_title_node.Location = new System.Drawing.Point(9, 47);
            this.lbl_title_node.Name = "lbl_title_node";
            this.lbl_title_node.Size = new System.Drawing.Size(478, 35);
            this.lbl_title_node.TabIndex = 3;
            this.lbl_title_node.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.label5.Location = new System.Drawing.Point(9, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(478, 1);
            this.label5.TabIndex = 5;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(49, 101, 182);
            this.lbl_Title.Location = new System.Drawing.Point(9, 15);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(478, 24);
            this.lbl_Title.TabIndex = 4;
            // 
            // chk_4
            // 
            this.chk_4.AutoSize = true;
            this.chk_4.Checked = true;
            this.chk_4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_4.Location = new System.Drawing.Point(13, 145);
            this.chk_4.Name = "chk_4";
            this.chk_4.Size = new System.Drawing.Size(202, 19);
            this.chk_4.TabIndex = 3;
            this.chk_4.Text = "Exclude useless Windows files";
            this.chk_4.UseVisualStyleBackColor = true;
            // 
            // chk_3
            // 
            this.chk_3.AutoSize = true;
            this.chk_3.Checked = true;
            this.chk_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_3.Location = new System.Drawing.Point(13, 13);
            this.chk_3.Name = "chk_3";
            this.chk_3.Size = new System.Drawing.Size(96, 19);
            this.chk_3.TabIndex = 2;
            this.chk_3.Text = "Smart Clone";
            this.chk_3.UseVisualStyleBackColor = true;
            // 
            // btn_Save
            // 
            this.btn_Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Save.BackgroundImage")));
            this.btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(412, 462);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 24);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            this.btn_Save.MouseEnter += new System.EventHandler(this.Btn_Next_MouseEnter);
            this.btn_Save.MouseLeave += new System.EventHandler(this.Btn_Next_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lbl_Title);
            this.panel1.Controls.Add(this.lbl_title_node);
            this.panel1.Controls.Add(this.btn_Save);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(6, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 492);
            this.panel1.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbl_7);
            this.panel3.Controls.Add(this.chk_6);
            this.panel3.Controls.Add(this.chk_4);
            this.panel3.Controls.Add(this.chk_3);
            this.panel3.Controls.Add(this.lbl_4);
            this.panel3.Controls.Add(this.lbl_3);
            this.panel3.Location = new System.Drawing.Point(13, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(474, 356);
            this.panel3.TabIndex = 12;
            // 
            // lbl_7
            // 
            this.lbl_7.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_7.Location = new System.Drawing.Point(30, 102);
            this.lbl_7.Name = "lbl_7";
            this.lbl_7.Size = new System.Drawing.Size(441, 40);
            this.lbl_7.TabIndex = 15;
            this.lbl_7.Text = "The cloned drive can boot on different computers.";
            // 
            // chk_6
            // 
            this.chk_6.AutoSize = true;
            this.chk_6.Checked = true;
            this.chk_6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_6.Location = new System.Drawing.Point(13, 82);
            this.chk_6.Name = "chk_6";
            this.chk_6.Size = new System.Drawing.Size(157, 19);
            this.chk_6.TabIndex = 14;
            this.chk_6.Text = "Dissimilar Boot Cloning";
            this.chk_6.UseVisualStyleBackColor = true;
            // 
            // lbl_4
            // 
            this.lbl_4.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_4.Location = new System.Drawing.Point(29, 165);
            this.lbl_4.Name = "lbl_4";
            this.lbl_4.Size = new System.Drawing.Size(439, 56);
            this.lbl_4.TabIndex = 9;
            this.lbl_4.Text = "Defrag all files before writing to destination hard drive, boosts the cloned drive's performance 20% faster.";
            // 
            // lbl_3
            // 
            this.lbl_3.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_3.Location = new System.Drawing.Point(30, 31);
            this.lbl_3.Name = "lbl_3";
            this.lbl_3.Size = new System.Drawing.Size(441, 48);
            this.lbl_3.TabIndex = 8;
            this.lbl_3.Text = "During cloning,  finish defragment operations and let all sectors of a file neatly arranged in order to make your hard drive faster up to 30%";
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lbl_CloseImage);
            this.panel2.Location = new System.Drawing.Point(0, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 30);
            this.panel2.TabIndex = 18;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseDown);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panlTitle_MouseUp);
            // 
            // lbl_CloseImage
            // 
            this.lbl_CloseImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_CloseImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CloseImage.Location = new System.Drawing.Point(453, 0);
            this.lbl_CloseImage.Name = "lbl_CloseImage";
            this.lbl_CloseImage.Size = new System.Drawing.Size(48, 20);
            this.lbl_CloseImage.TabIndex = 16;
            this.lbl_CloseImage.Click += new System.EventHandler(this.btn_Save_Click);
            this.lbl_CloseImage.MouseLeave += new System.EventHandler(this.lbl_CloseImage_MouseLeave);
            this.lbl_CloseImage.MouseHover += new System.EventHandler(this.lbl_CloseImage_MouseHover);
            this.lbl_CloseImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_CloseImage_MouseMove);
            // 
            // CloneSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(113, 165, 198);
            this.ClientSize = new System.Drawing.Size(508, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloneSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.MapNetworkDrive_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_title_node;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.CheckBox chk_4;
        private System.Windows.Forms.CheckBox chk_3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel lbl_CloseImage;
        private System.Windows.Forms.Label lbl_4;
        private System.Windows.Forms.Label lbl_3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbl_7;
        private System.Windows.Forms.CheckBox chk_6;
    }
}
