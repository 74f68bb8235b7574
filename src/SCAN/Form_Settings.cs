/*
 * Shows a settings screen whose Open, Close and Connect buttons each make one Bluetooth call on a
 * TowerlightSignal object owned by the form. On load it rescales the layout when the primary
 * screen is 240 pixels wide and stores itself in a static field. The Main Menu button and the F4
 * key share one handler, which shows the menu form's static instance and then closes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SCAN.lib;
using TowerLightSignal;

namespace SCAN
{
    public class Form_Settings : System.Windows.Forms.Form
    {
        string AppPath;
        /// <summary>
        /// Created with the form, so every Settings window drives its own TowerlightSignal
        /// instance.
        /// </summary>
        TowerlightSignal objTowerlight = new TowerlightSignal();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonConnect;

        public Form_Settings()
        {
            InitializeComponent();
        }
        public static Form_Settings _FormInstanceSettings = null;

        private void Form_Settings_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }

            // The designer sets both boxes to false, so these toggles leave them true once the
            // form has loaded.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
            _FormInstanceSettings = this;
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // Form_Menu._Form_MenuInstance must already be set when this runs, or Show throws a
            // NullReferenceException before this form closes.
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        private void Form_Settings_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true in InitializeComponent, so the form sees keys before the focused
            // control does; every key except F4 is ignored.
            switch (e.KeyCode.ToString())
            {
                case "F4":
                    btnMainMenu_Click(sender,e);
                    break;
            }
           
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            objTowerlight.OpenBluetooth();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            objTowerlight.CloseBluetooth();
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            objTowerlight.ConnectBluetooth();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.buttonConnect = new System.Windows.Forms.Button();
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
            this.label1.Text = "Settings";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(56, 471);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(355, 70);
            this.btnMainMenu.TabIndex = 4;
            this.btnMainMenu.Text = "Main Menu [F4]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(56, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(397, 29);
            this.label3.Text = "1 Bluetooth Adapter";
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.buttonClose.Location = new System.Drawing.Point(242, 111);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(169, 51);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.buttonOpen.Location = new System.Drawing.Point(60, 111);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(169, 51);
            this.buttonOpen.TabIndex = 8;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(55, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(391, 29);
            this.label4.Text = "3 BiCom Connect/Disconnect";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(65, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 29);
            this.label2.Text = "BD";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.textBoxAddress.Location = new System.Drawing.Point(119, 240);
            this.textBoxAddress.MaxLength = 12;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(306, 34);
            this.textBoxAddress.TabIndex = 12;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.buttonConnect.Location = new System.Drawing.Point(60, 297);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(164, 60);
            this.buttonConnect.TabIndex = 13;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // Form_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Settings";
            this.Load += new System.EventHandler(this.Form_Settings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Settings_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
