namespace SCAN
{
    partial class Form_Matching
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
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxWorkingDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxModelNoatBox = new System.Windows.Forms.TextBox();
            this.tbxSerialNoatProduct = new System.Windows.Forms.TextBox();
            this.tbxSerialNoatBox = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tbxModelNoatProduct = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxTAG = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(8, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 41);
            this.label3.Text = "Working date";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MidnightBlue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(478, 51);
            this.label1.Text = "Matching";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(262, 468);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(194, 49);
            this.btnClear.TabIndex = 63;
            this.btnClear.Text = "Clear [F4]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(8, 468);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(200, 49);
            this.btnMainMenu.TabIndex = 62;
            this.btnMainMenu.Text = "Main Menu [F1]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(195, 47);
            this.label2.Text = "Model No at Box";
            // 
            // tbxWorkingDate
            // 
            this.tbxWorkingDate.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.tbxWorkingDate.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxWorkingDate.Location = new System.Drawing.Point(209, 59);
            this.tbxWorkingDate.Name = "tbxWorkingDate";
            this.tbxWorkingDate.Size = new System.Drawing.Size(247, 39);
            this.tbxWorkingDate.TabIndex = 91;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(5, 262);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 60);
            this.label4.Text = "Serial No at Product";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(4, 324);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(204, 46);
            this.label5.Text = "Serial No at Box";
            // 
            // tbxModelNoatBox
            // 
            this.tbxModelNoatBox.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxModelNoatBox.Location = new System.Drawing.Point(209, 163);
            this.tbxModelNoatBox.Name = "tbxModelNoatBox";
            this.tbxModelNoatBox.Size = new System.Drawing.Size(247, 39);
            this.tbxModelNoatBox.TabIndex = 96;
            // 
            // tbxSerialNoatProduct
            // 
            this.tbxSerialNoatProduct.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxSerialNoatProduct.Location = new System.Drawing.Point(209, 269);
            this.tbxSerialNoatProduct.Name = "tbxSerialNoatProduct";
            this.tbxSerialNoatProduct.Size = new System.Drawing.Size(247, 39);
            this.tbxSerialNoatProduct.TabIndex = 97;
            // 
            // tbxSerialNoatBox
            // 
            this.tbxSerialNoatBox.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxSerialNoatBox.Location = new System.Drawing.Point(209, 324);
            this.tbxSerialNoatBox.Name = "tbxSerialNoatBox";
            this.tbxSerialNoatBox.Size = new System.Drawing.Size(247, 39);
            this.tbxSerialNoatBox.TabIndex = 98;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Silver;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(8, 375);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(448, 72);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbxModelNoatProduct
            // 
            this.tbxModelNoatProduct.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxModelNoatProduct.Location = new System.Drawing.Point(209, 217);
            this.tbxModelNoatProduct.Name = "tbxModelNoatProduct";
            this.tbxModelNoatProduct.Size = new System.Drawing.Size(247, 39);
            this.tbxModelNoatProduct.TabIndex = 105;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(8, 204);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(195, 58);
            this.label6.Text = "Model No at Product";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(8, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(195, 47);
            this.label7.Text = "TAG";
            // 
            // tbxTAG
            // 
            this.tbxTAG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbxTAG.Location = new System.Drawing.Point(209, 111);
            this.tbxTAG.Name = "tbxTAG";
            this.tbxTAG.Size = new System.Drawing.Size(247, 39);
            this.tbxTAG.TabIndex = 115;
            // 
            // Form_Matching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 607);
            this.ControlBox = false;
            this.Controls.Add(this.tbxTAG);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxModelNoatProduct);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbxSerialNoatBox);
            this.Controls.Add(this.tbxSerialNoatProduct);
            this.Controls.Add(this.tbxModelNoatBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxWorkingDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "Form_Matching";
            this.Load += new System.EventHandler(this.Form_Matching_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Matching_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxWorkingDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxModelNoatBox;
        private System.Windows.Forms.TextBox tbxSerialNoatProduct;
        private System.Windows.Forms.TextBox tbxSerialNoatBox;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox tbxModelNoatProduct;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxTAG;
    }
}
