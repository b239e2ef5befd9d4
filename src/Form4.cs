/*
 * Collects three text values for a calibration run and keeps them in static fields, so each new
 * dialog opens with the last confirmed values.
 */
using System;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    /// <summary>
    /// Dialog that asks for the production order, the date to calibrate before and the output
    /// directory of the calibration log. Ok stores them and closes with Yes.
    /// </summary>
    public class Form4 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ProductionOrder;
        private System.Windows.Forms.TextBox ShipMentDate;
        private System.Windows.Forms.TextBox OutputDirectory;
        private System.Windows.Forms.Button CmdSelectDirectory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdConfirm;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Static, so the values outlive each dialog and are shared by every instance; the
        /// constructor copies them into the boxes.
        /// </summary>
        public static string strProductionOrder = "";
        public static string strShipMentDate = "";
        public static string strOutputDirectory = "";

        public Form4() {
            InitializeComponent();
            // The boxes can be filled only after InitializeComponent has created them.
            ProductionOrder.Text = strProductionOrder;
            ShipMentDate.Text = strShipMentDate;
            OutputDirectory.Text = strOutputDirectory;
        }

        private void CmdSelectDirectory_Click(object sender, EventArgs e) {
            // The browser opens at the path in the box; anything but OK leaves the box unchanged.
            folderBrowserDialog1.SelectedPath = OutputDirectory.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                OutputDirectory.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// The text is stored exactly as typed; neither the date nor the directory is checked here.
        /// </summary>
        private void CmdConfirm_Click(object sender, EventArgs e) {
            strProductionOrder = ProductionOrder.Text;
            strShipMentDate = ShipMentDate.Text;
            strOutputDirectory = OutputDirectory.Text;
            // Setting DialogResult on a modal form closes it; callers must test for Yes, not OK.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void CmdCancel_Click(object sender, EventArgs e) {
            // Closes without touching the static fields, so the previously confirmed values
            // remain.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ProductionOrder = new System.Windows.Forms.TextBox();
            this.ShipMentDate = new System.Windows.Forms.TextBox();
            this.OutputDirectory = new System.Windows.Forms.TextBox();
            this.CmdSelectDirectory = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdConfirm = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ProductionOrder);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ShipMentDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.OutputDirectory);
            this.groupBox1.Controls.Add(this.CmdSelectDirectory);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 170);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Calibration Order";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Production Order";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProductionOrder
            // 
            this.ProductionOrder.Location = new System.Drawing.Point(190, 35);
            this.ProductionOrder.Name = "ProductionOrder";
            this.ProductionOrder.Size = new System.Drawing.Size(191, 26);
            this.ProductionOrder.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 26);
            this.label2.TabIndex = 2;
            this.label2.Text = "Calibrate Before";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ShipMentDate
            // 
            this.ShipMentDate.Location = new System.Drawing.Point(190, 75);
            this.ShipMentDate.Name = "ShipMentDate";
            this.ShipMentDate.Size = new System.Drawing.Size(191, 26);
            this.ShipMentDate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 26);
            this.label3.TabIndex = 4;
            this.label3.Text = "Output Directory";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OutputDirectory
            // 
            this.OutputDirectory.Location = new System.Drawing.Point(190, 115);
            this.OutputDirectory.Name = "OutputDirectory";
            this.OutputDirectory.Size = new System.Drawing.Size(250, 26);
            this.OutputDirectory.TabIndex = 5;
            // 
            // CmdSelectDirectory
            // 
            this.CmdSelectDirectory.Location = new System.Drawing.Point(446, 114);
            this.CmdSelectDirectory.Name = "CmdSelectDirectory";
            this.CmdSelectDirectory.Size = new System.Drawing.Size(50, 28);
            this.CmdSelectDirectory.TabIndex = 6;
            this.CmdSelectDirectory.Text = "...";
            this.CmdSelectDirectory.UseVisualStyleBackColor = true;
            this.CmdSelectDirectory.Click += new System.EventHandler(this.CmdSelectDirectory_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.CmdConfirm);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 170);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 59);
            this.panel1.TabIndex = 1;
            // 
            // CmdConfirm
            // 
            this.CmdConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdConfirm.Location = new System.Drawing.Point(394, 11);
            this.CmdConfirm.Name = "CmdConfirm";
            this.CmdConfirm.Size = new System.Drawing.Size(110, 36);
            this.CmdConfirm.TabIndex = 2;
            this.CmdConfirm.Text = "Ok";
            this.CmdConfirm.UseVisualStyleBackColor = true;
            this.CmdConfirm.Click += new System.EventHandler(this.CmdConfirm_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(12, 11);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(110, 36);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 229);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form4";
            this.Text = "Start Calibration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
