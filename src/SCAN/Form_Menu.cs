/*
 * Shows the main menu, a window of large buttons that open the matching and data-sync forms or
 * exit the application, with F1, F2 and F4 as keyboard shortcuts. Opening a form shows it and
 * hides the menu rather than closing it, and Load stores the menu in a static field. The settings
 * button exists but the designer code sets it invisible.
 */
using System;
using System.Windows.Forms;

namespace SCAN
{
    public class Form_Menu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnMatching;
		private System.Windows.Forms.Button btnDatasync;
		private System.Windows.Forms.Button btnAppClose;
		private System.Windows.Forms.Button btnSetting;
		/// <summary>
		/// Set in Form_Menu_Load; stays null until a menu has loaded once.
		/// </summary>
		public static Form_Menu _Form_MenuInstance;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// InitializeComponent never assigns components, so this branch is skipped and only the
			// base disposal runs.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
            
		private System.ComponentModel.IContainer components = null;
            
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.btnMatching = new System.Windows.Forms.Button();
			this.btnDatasync = new System.Windows.Forms.Button();
			this.btnAppClose = new System.Windows.Forms.Button();
			this.btnSetting = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.MidnightBlue;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(478, 51);
			this.label1.Text = "Main Menu";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnMatching
			// 
			this.btnMatching.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.btnMatching.Location = new System.Drawing.Point(60, 104);
			this.btnMatching.Name = "btnMatching";
			this.btnMatching.Size = new System.Drawing.Size(355, 70);
			this.btnMatching.TabIndex = 2;
			this.btnMatching.Text = "Matching[F1]";
			this.btnMatching.Click += new System.EventHandler(this.btnMatching_Click);
			// 
			// btnDatasync
			// 
			this.btnDatasync.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.btnDatasync.Location = new System.Drawing.Point(60, 180);
			this.btnDatasync.Name = "btnDatasync";
			this.btnDatasync.Size = new System.Drawing.Size(355, 70);
			this.btnDatasync.TabIndex = 4;
			this.btnDatasync.Text = "Data sync[F2]";
			this.btnDatasync.Click += new System.EventHandler(this.btnDatasync_Click);
			// 
			// btnAppClose
			// 
			this.btnAppClose.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.btnAppClose.Location = new System.Drawing.Point(60, 385);
			this.btnAppClose.Name = "btnAppClose";
			this.btnAppClose.Size = new System.Drawing.Size(355, 70);
			this.btnAppClose.TabIndex = 5;
			this.btnAppClose.Text = "App Close[F4]";
			this.btnAppClose.Click += new System.EventHandler(this.btnAppClose_Click);
			// 
			// btnSetting
			// 
			this.btnSetting.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.btnSetting.Location = new System.Drawing.Point(60, 256);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Size = new System.Drawing.Size(355, 70);
			this.btnSetting.TabIndex = 7;
			this.btnSetting.Text = "Setting[F3]";
			this.btnSetting.Visible = false;
			this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
			// 
			// Form_Menu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(478, 615);
			this.ControlBox = false;
			this.Controls.Add(this.btnSetting);
			this.Controls.Add(this.btnAppClose);
			this.Controls.Add(this.btnDatasync);
			this.Controls.Add(this.btnMatching);
			this.Controls.Add(this.label1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Menu";
			this.Load += new System.EventHandler(this.Form_Menu_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Menu_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion


        public Form_Menu()
        {
            InitializeComponent();
        }
        private void Form_Menu_Load(object sender, EventArgs e)
        {
            // The QVGA conversion runs only when the primary screen is exactly 240 pixels wide.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }
            // The designer code sets both boxes to false, so these toggles switch them on after
            // load.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
            _Form_MenuInstance = this;
        }

        private void btnAppClose_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Any exception from exit, disposal or close is caught and ignored.
                System.Windows.Forms.Application.Exit();
                this.Dispose();
                this.Close();
                
            }
            catch(Exception ex)
            {
              
            }
        }

        private void btnMatching_Click(object sender, EventArgs e)
        {
            // The menu is hidden, not closed, so it stays alive behind the new form.
            System.Windows.Forms.Form frm = new Form_Matching();
            frm.Show();
            this.Hide();
        }

        private void btnDatasync_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form frm = new Form_Datasync();
            frm.Show();
            this.Hide();
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused button; KeyCode names such as "F1"
        /// are matched as strings, and F3 and every other key fall to default and do nothing.
        /// </summary>
        private void Form_Menu_KeyDown(object sender, KeyEventArgs e)
        {
            string buttoncode = e.KeyCode.ToString();
            switch (buttoncode)
            {
                case "F1":
                    btnMatching_Click(sender, e);
                    break;
                case "F2":
                    btnDatasync_Click(sender, e);
                    break;
                case "F4":
                    btnAppClose_Click(sender, e);
                    break;
                default:
                    break;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form frm = new Form_Settings();
            frm.Show();
            this.Hide();
        }
    }
}
