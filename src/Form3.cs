/*
 * Runs the remote display dialog. It lists each device record with its open port or OFFLINE, plus
 * a final NONE entry, and lists the serial ports not held open by any record in Device.Items. On
 * confirm, with the display enabled and a real port chosen, it creates and opens the port of
 * Display.Items[0] at the display default rate with 8 data bits, no parity and one stop bit. It
 * then keeps the chosen port and device entry in static fields for the next opening. Disabling the
 * display or choosing OFFLINE disposes that port instead, and every path other than a successful
 * open closes the dialog with Cancel.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    public class Form3 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label ConfirmationText;
        private System.Windows.Forms.ComboBox SelectDeviceNr;
        private System.Windows.Forms.ComboBox SelectComport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdConfirm;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox OptionEnableDisplay;

        /// <summary>
        /// Position in the device list chosen at the last successful confirm; public and static so
        /// it outlives the dialog. It equals Device.RecordCount when NONE was chosen, or -1 when
        /// nothing was selected.
        /// </summary>
        public static int iDisplayedDevice = 0;

        private static int iDefaultSelectedComport = 0;
        /// <summary>
        /// Preferred display port for the list; replaced by the opened port's name after each
        /// successful confirm.
        /// </summary>
        private static string strDefaultPort = "COM27";

        public Form3() {
            InitializeComponent();
        }

        private void Form3_Load(object sender, EventArgs e) {
            try {
                SetupOutputDeviceList();

                // Set again after the list is built, because SetupOutputDeviceList leaves -1 for
                // the NONE position, which equals Device.RecordCount; this line restores a saved
                // NONE. A value beyond the list throws, and the catch shows the message.
                SelectDeviceNr.SelectedIndex = iDisplayedDevice; // Remembers to display # 

                // The count includes OFFLINE, so 1 or less means no free port and the button is
                // relabelled Quit.
                if (GetInstalledPorts(SelectComport, strDefaultPort) <= 1) {
                    CmdConfirm.Text = "Quit";
                }
                ConfirmationText.Text = "Press " + CmdConfirm.Text.ToUpper() + " to continue";
                OptionEnableDisplay.Checked = true;
            } catch (Exception ee) {
                ConfirmationText.Text = ee.Message;
            }
        }

        /// <summary>
        /// Entry i is device record i, numbered from 01, for example 01   (COM4) or 02   (OFFLINE),
        /// so list positions match record positions.
        /// </summary>
        private void SetupOutputDeviceList() {
            SelectDeviceNr.Items.Clear();
            DeviceRecord d;
            for (int i = 0; i < Device.RecordCount; i++) {
                d = Device.Items[i];
                if (d.IsOpen) {
                    SelectDeviceNr.Items.Add((i+1).ToString("00") + "   (" + d.PortName + ")");
                } else {
                    SelectDeviceNr.Items.Add((i+1).ToString("00") + "   (OFFLINE)");
                }
            }
            SelectDeviceNr.Items.Add("NONE");

            // Selects the initial display
            if (iDisplayedDevice >= 0 && iDisplayedDevice < Device.RecordCount) {
                SelectDeviceNr.SelectedIndex = (iDisplayedDevice < SelectDeviceNr.Items.Count) ? iDisplayedDevice : -1;
            } else SelectDeviceNr.SelectedIndex = -1;
        }

        private int GetInstalledPorts(ComboBox setupPort, int iDefaultIndex) {
            // Example of overloaded function
            //
            iDefaultSelectedComport = iDefaultIndex;
            return GetInstalledPorts(setupPort, "");
        }

        /// <summary>
        /// Unlike the Add Device dialog, only ports open in Device.Items are left out, so COM1 and
        /// the display's own port stay listable. Returns the item count including OFFLINE.
        /// </summary>
        private int GetInstalledPorts(ComboBox SetupPort, string DefaultValue) {
            //this GetInstalledPorts Function Displays the ports available on combobox
            //EXCEPT COM PORTS CURRENTLY IN USE BY ANOTHER DEVICE.

            // 1.THIS FUNCTION RETUNS THE COUNT OF INSTALLED PORTS TO THE SETUPPORT METHOD AS RESULT..
            string[] strPorts = SerialPort.GetPortNames();
            SetupPort.Items.Clear();
            SetupPort.Items.Add("OFFLINE");
            int result = 0;
            bool isExist;

            foreach (string strPort in strPorts) {
                isExist = false;

                foreach (DeviceRecord d in Device.Items) {
                    if (d.IsOpen && d.PortName.CompareTo(strPort) == 0) {
                        isExist = true;
                    }
                }
                if (!isExist) {
                    SetupPort.Items.Add(strPort);
                }
            }
            result = SetupPort.Items.Count;

            // The last case-insensitive match becomes the remembered position; with no match the
            // previous one is kept, and an out-of-range position falls back to 0.
            if (DefaultValue.Length > 0) {
                for (int i = 0; i < SetupPort.Items.Count; i++) {
                    if (SetupPort.Items[i].ToString().ToUpper().CompareTo(DefaultValue.ToUpper()) == 0) {
                        iDefaultSelectedComport = i;
                    }
                }
            }
            if (result > 0) {
                SetupPort.SelectedIndex = (iDefaultSelectedComport < SetupPort.Items.Count) ? iDefaultSelectedComport : 0;
            }

            return result;
        }

        /// <summary>
        /// Hiding the group leaves the Ok button visible; confirm then takes the branch that
        /// disposes the display port.
        /// </summary>
        private void OptionEnableDisplay_CheckedChanged(object sender, EventArgs e) {
            if (OptionEnableDisplay.Checked) {
                groupBox1.Visible = true;
            } else {
                groupBox1.Visible = false;
            }
        }

        private void CmdConfirm_Click(object sender, EventArgs e) {
            // ToUpper makes the comparison ignore case, so only the OFFLINE entry skips opening.
            if (OptionEnableDisplay.Checked && SelectComport.Text.ToUpper().CompareTo("OFFLINE") != 0) {
                if (!Display.Items[0].IsCreated) {
                    Display.Items[0].CreatePort();
                }
                if (Display.Items[0].IsCreated) {
                    // Port name, baud rate, data bits, stop bits, parity,
                    //  receive timeout, send timeout
                    if (Display.Items[0].Open(SelectComport.Text, ConstDef.DEFAULT_BAUDRATE_DISPLAY, 8, StopBits.One, Parity.None, 250, 250)) {
                        // Storing the opened name makes it the default on the next load, where the
                        // list is rebuilt and matched by name.
                        strDefaultPort = Display.Items[0].PortName;
                        ConfirmationText.Text = "Serial port " + Display.Items[0].PortName + " created, press " + CmdConfirm.Text.ToUpper() + " to continue";
                        // Saved only on success, so a failed open keeps the previous device
                        // choice.
                        iDisplayedDevice = SelectDeviceNr.SelectedIndex;
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        return;
                    } else {
                        ConfirmationText.Text = "";
                        MessageBox.Show(Display.Items[0].ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // After a failed open the port is disposed, and control falls through to
                        // the Cancel result below.
                        Display.Items[0].DisposePort();
                    }
                }
            } else {
                // With the display disabled or OFFLINE chosen, any existing display port is
                // released before cancelling.
                Display.Items[0].DisposePort();
            }

            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void CmdCancel_Click(object sender, EventArgs e) {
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
            this.ConfirmationText = new System.Windows.Forms.Label();
            this.SelectDeviceNr = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SelectComport = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdConfirm = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.OptionEnableDisplay = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ConfirmationText);
            this.groupBox1.Controls.Add(this.SelectDeviceNr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SelectComport);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 169);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Configure Remote Display";
            // 
            // ConfirmationText
            // 
            this.ConfirmationText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfirmationText.Location = new System.Drawing.Point(3, 130);
            this.ConfirmationText.Name = "ConfirmationText";
            this.ConfirmationText.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ConfirmationText.Size = new System.Drawing.Size(510, 36);
            this.ConfirmationText.TabIndex = 8;
            this.ConfirmationText.Text = "Display Added";
            // 
            // SelectDeviceNr
            // 
            this.SelectDeviceNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectDeviceNr.FormattingEnabled = true;
            this.SelectDeviceNr.Location = new System.Drawing.Point(210, 81);
            this.SelectDeviceNr.Name = "SelectDeviceNr";
            this.SelectDeviceNr.Size = new System.Drawing.Size(191, 26);
            this.SelectDeviceNr.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(46, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 29);
            this.label2.TabIndex = 2;
            this.label2.Text = "Display Device Nr...";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectComport
            // 
            this.SelectComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport.FormattingEnabled = true;
            this.SelectComport.Location = new System.Drawing.Point(210, 35);
            this.SelectComport.Name = "SelectComport";
            this.SelectComport.Size = new System.Drawing.Size(191, 26);
            this.SelectComport.Sorted = true;
            this.SelectComport.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(46, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Remote Display Port";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.CmdConfirm);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 215);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 59);
            this.panel1.TabIndex = 5;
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.OptionEnableDisplay);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(516, 46);
            this.panel2.TabIndex = 6;
            // 
            // OptionEnableDisplay
            // 
            this.OptionEnableDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionEnableDisplay.Location = new System.Drawing.Point(0, 0);
            this.OptionEnableDisplay.Name = "OptionEnableDisplay";
            this.OptionEnableDisplay.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.OptionEnableDisplay.Size = new System.Drawing.Size(516, 46);
            this.OptionEnableDisplay.TabIndex = 10;
            this.OptionEnableDisplay.Text = "Enable Remote Display";
            this.OptionEnableDisplay.UseVisualStyleBackColor = true;
            this.OptionEnableDisplay.CheckedChanged += new System.EventHandler(this.OptionEnableDisplay_CheckedChanged);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 274);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form3";
            this.Text = "Add Remote Display";
            this.Load += new System.EventHandler(this.Form3_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
