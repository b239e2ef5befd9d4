/*
 * Runs the Add Device dialog. On load it fills the baud-rate and data-format lists from ConstDef
 * and lists the free serial ports. Each confirm walks Device.Items, creates a port for any record
 * it reaches that lacks one, and opens the first record whose port is created but not open, using
 * the chosen settings. COM1 and any port held open by a device or display record are left out of
 * the port list, and the list is rebuilt after each successful open so the next device cannot pick
 * the same port. The static iDefaultSelectedComport carries the chosen list position between calls
 * and across openings of the dialog.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace LasMk2Explorer
{
    public class Form2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox LocationName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox SelectFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox SelectBaudRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox SelectComport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdConfirm;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.Button CmdNext;
        private System.Windows.Forms.Label ConfirmationText;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Static, so every Form2 instance shares it; holds the port-list position to reselect, and
        /// keeps its value when no list entry matches a requested default name.
        /// </summary>
        private static int iDefaultSelectedComport = 0;
        /// <summary>
        /// Port name preselected on load when it is among the free ports; the match ignores case.
        /// </summary>
        private static string strDefaultPort = "COM10";

        public Form2() {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e) {
            try {
                SelectBaudRate.Items.Clear();
                foreach (int i in ConstDef.iSupportedBaudRates) {
                    SelectBaudRate.Items.Add(i.ToString() + " baud");
                }

                // Preselects the fifth listed rate; with fewer than five rates this assignment
                // throws, and the catch below shows the message.
                SelectBaudRate.SelectedIndex = 4;

                SelectFormat.Items.Clear();
                foreach (string s in ConstDef.strSupportedFormats) {
                    SelectFormat.Items.Add(s);
                }
                SelectFormat.SelectedIndex = 0;

                // SetupPort & Format
                if (GetInstalledPorts(SelectComport, strDefaultPort) <= 1) {
                    // The count includes the OFFLINE entry, so 1 or less means no free serial port
                    // is left and the Next button can only close the dialog.
                    CmdNext.Text = "Quit";
                }
                LocationName.Text = "";
                ConfirmationText.Text = "Press " + CmdConfirm.Text.ToUpper() + " or " + CmdNext.Text.ToUpper() + " to continue";
            } catch (Exception ee) {
                ConfirmationText.Text = ee.Message;
            }
        }

        /// <summary>
        /// Sets the remembered position directly, then rebuilds the list with no name to match, so
        /// that position is selected whenever it is in range.
        /// </summary>
        private int GetInstalledPorts(ComboBox setupPort, int iDefaultIndex) {
            // Example of overloaded function
            //
            iDefaultSelectedComport = iDefaultIndex;
            return GetInstalledPorts(setupPort,"");
        }
        
        /// <summary>
        /// Rebuilds the combo box as OFFLINE plus every system port name that is not COM1 and not
        /// held open by a record in Device.Items or Display.Items, and returns the item count
        /// including OFFLINE. The port combo box is sorted, so positions are alphabetical, for
        /// example COM10, COM3, COM4, OFFLINE, and a remembered index points at whatever name now
        /// sits there.
        /// </summary>
        private int GetInstalledPorts(ComboBox SetupPort, string DefaultValue) {
            //this GetInstalledPorts Function Displays the ports available on combobox
            //except ports which are currently using by any other Device.
            //READ OUTPUT OF FUNCTION AS FOLLOWS:
            // 1.THIS FUNCTION RETUNS THE COUNT OF INSTALLED PORTS TO THE SETUPPORT METHOD AS RESULT..
            string[] strPorts = SerialPort.GetPortNames();
            SetupPort.Items.Clear();
            SetupPort.Items.Add("OFFLINE");
            int result = 0;

            bool isExist;
            foreach (string strPort in strPorts) {
                isExist = false;
                if (strPort.ToUpper() == "COM1") {
                    isExist = true;
                }
                if (!isExist) {
                    //to breack the the Search process if port already exist then we don't search further for that port.
                    foreach (DeviceRecord d in Device.Items) {
                        if (d.IsOpen && d.PortName.CompareTo(strPort) == 0) {
                            isExist = true;
                        }
                    }
                    foreach (DeviceRecord r in Display.Items) {
                        if (r.IsOpen && r.PortName.CompareTo(strPort) == 0) {
                            isExist = true;
                        }
                    }
                    if (!isExist) {
                        SetupPort.Items.Add(strPort);
                    }
                }
            }
            result = SetupPort.Items.Count;

            // When a name is given, the last item equal to it, ignoring case, becomes the
            // remembered position; with no match the earlier position is kept.
            if (DefaultValue.Length > 0) {
                for (int i = 0; i < SetupPort.Items.Count; i++) {
                    if (SetupPort.Items[i].ToString().ToUpper().CompareTo(DefaultValue.ToUpper()) == 0) {
                        iDefaultSelectedComport = i;
                    }
                }
            }
            if (result > 0) {
                // A position past the end falls back to 0; for example, position 3 after the list
                // shrank to 2 items selects item 0.
                SetupPort.SelectedIndex = (iDefaultSelectedComport < SetupPort.Items.Count) ? iDefaultSelectedComport : 0;
            }

            return result;
        }


        /// <summary>
        /// Returns true only when a record's port opened. If every record is already open, or no
        /// port could be created, it returns false without touching the form.
        /// </summary>
        private bool CreateDevice() {
            // Create Device Object and Open COM port
            LocationName.Text = LocationName.Text.Trim();

            foreach (DeviceRecord d in Device.Items) {
                if (!d.IsCreated) {
                    d.CreatePort();
                }
                if (d.IsCreated && !d.IsOpen) {
                    // These are the fallback settings. The device default rate is kept when
                    // auto-baud is chosen, and new Parity() is the enum's zero value, Parity.None,
                    // so a format index outside 0-5 gives 8 bits with no parity.
                    int okBaud = ConstDef.DEFAULT_BAUDRATE_DEVICE;
                    int okBits = 8;
                    Parity okParity = new Parity();

                    if (SelectBaudRate.SelectedIndex >= 0 && SelectFormat.SelectedIndex >= 0 && SelectComport.SelectedIndex >= 0) {
                                // auto baudrate flag
                        if (SelectBaudRate.SelectedIndex > 0) {
                            // Baud list index 0 means auto-baud, so only indexes 1 and up pick a
                            // fixed rate. Index i maps straight to iSupportedBaudRates[i], the
                            // same array that filled the list.
                            okBaud = ConstDef.iSupportedBaudRates[SelectBaudRate.SelectedIndex];
                            d.boAutoBaud = false;
                        } else {
                            d.boAutoBaud = true;
                        }

                        // parity
                        //
                        switch (SelectFormat.SelectedIndex) {
                            // The format list order must match this mapping: entries 0-2 are 8
                            // bits with no, even and odd parity, and entries 3-5 are 7 bits in the
                            // same parity order.
                            case 0:
                                okBits = 8;
                                okParity = System.IO.Ports.Parity.None;
                                break;
                            case 1:
                                okBits = 8;
                                okParity = System.IO.Ports.Parity.Even;
                                break;
                            case 2:
                                okBits = 8;
                                okParity = System.IO.Ports.Parity.Odd;
                                break;
                            case 3:
                                okBits = 7;
                                okParity = System.IO.Ports.Parity.None;
                                break;
                            case 4:
                                okBits = 7;
                                okParity = System.IO.Ports.Parity.Even;
                                break;
                            case 5:
                                okBits = 7;
                                okParity = System.IO.Ports.Parity.Odd;
                                break;
                        }

                        // Stop bits are fixed at one and both timeouts at 250; the port name is
                        // the combo text as shown.
                        if (d.Open(SelectComport.Text, okBaud, okBits, StopBits.One, okParity, 250, 250)) {
                            // Keeps the chosen position before the list is rebuilt. For example,
                            // with COM3, COM4, OFFLINE and COM3 at position 0 opened, the rebuilt
                            // list is COM4, OFFLINE, and position 0 now selects COM4 for the next
                            // device.
                            iDefaultSelectedComport = SelectComport.SelectedIndex;
                            if (GetInstalledPorts(SelectComport, "") <= 1) {
                                CmdNext.Text = "Quit";
                            }
                            ConfirmationText.Text = "Serial port " + d.PortName + " created, press " + CmdConfirm.Text.ToUpper() + " or " + CmdNext.Text.ToUpper() + " to continue";
                            // The trimmed location text becomes the device name, so an empty field
                            // gives an empty name.
                            d.strDeviceName = LocationName.Text;
                            LocationName.Text = "";
                            SelectComport.SelectedIndex = (iDefaultSelectedComport < SelectComport.Items.Count) ? iDefaultSelectedComport : -1;
                            return true;
                        } else {
                            ConfirmationText.Text = "";
                            LocationName.Text = "";
                            MessageBox.Show(d.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            d.DisposePort();
                            return false;
                        }
                    } else {
                        // Reached when any of the three lists has no selection.
                        ConfirmationText.Text = "";
                        LocationName.Text = "";
                        MessageBox.Show("The selected Serial Port, baud rate or data format is not valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        d.DisposePort();
                        return false;
                    }
                }
            }
            return false;
        }

        private void CmdConfirm_Click(object sender, EventArgs e) {
            // A created device ends the dialog with OK; on failure the Next button becomes Quit so
            // the user can still leave with OK.
            if (CreateDevice()) {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            CmdNext.Text = "Quit";
        }

        private void CmdNext_Click(object sender, EventArgs e) {
            // The button label sets the mode: once it reads Quit, pressing it closes the dialog
            // with OK instead of adding a device.
            if (CmdNext.Text.ToUpper().StartsWith("QUIT")) {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            // On success the dialog stays open with the port list refreshed for another device.
            if (!CreateDevice()) {
                CmdNext.Text = "Quit";
            }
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

        /// <summary>
        /// Builds the layout in code. SelectComport.Sorted is what makes the port list
        /// alphabetical, and the design-time ConfirmationText is overwritten at load.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ConfirmationText = new System.Windows.Forms.Label();
            this.LocationName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SelectFormat = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SelectBaudRate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SelectComport = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdConfirm = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.CmdNext = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ConfirmationText);
            this.groupBox1.Controls.Add(this.LocationName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SelectFormat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SelectBaudRate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SelectComport);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 239);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " ADD DEVICE...";
            // 
            // ConfirmationText
            // 
            this.ConfirmationText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfirmationText.Location = new System.Drawing.Point(3, 204);
            this.ConfirmationText.Name = "ConfirmationText";
            this.ConfirmationText.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ConfirmationText.Size = new System.Drawing.Size(533, 32);
            this.ConfirmationText.TabIndex = 8;
            this.ConfirmationText.Text = "DEVICE 01 ADDED";
            // 
            // LocationName
            // 
            this.LocationName.Location = new System.Drawing.Point(214, 156);
            this.LocationName.Name = "LocationName";
            this.LocationName.Size = new System.Drawing.Size(191, 26);
            this.LocationName.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(63, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 26);
            this.label4.TabIndex = 6;
            this.label4.Text = "Location (optional)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectFormat
            // 
            this.SelectFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectFormat.FormattingEnabled = true;
            this.SelectFormat.Location = new System.Drawing.Point(214, 116);
            this.SelectFormat.Name = "SelectFormat";
            this.SelectFormat.Size = new System.Drawing.Size(191, 26);
            this.SelectFormat.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(63, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 26);
            this.label3.TabIndex = 4;
            this.label3.Text = "Size and parity";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectBaudRate
            // 
            this.SelectBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectBaudRate.FormattingEnabled = true;
            this.SelectBaudRate.Location = new System.Drawing.Point(214, 76);
            this.SelectBaudRate.Name = "SelectBaudRate";
            this.SelectBaudRate.Size = new System.Drawing.Size(191, 26);
            this.SelectBaudRate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(63, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 26);
            this.label2.TabIndex = 2;
            this.label2.Text = "Baud rate";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectComport
            // 
            this.SelectComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport.FormattingEnabled = true;
            this.SelectComport.Location = new System.Drawing.Point(214, 36);
            this.SelectComport.Name = "SelectComport";
            this.SelectComport.Size = new System.Drawing.Size(191, 26);
            this.SelectComport.Sorted = true;
            this.SelectComport.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(63, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "COM Port";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.CmdConfirm);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Controls.Add(this.CmdNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 258);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(539, 58);
            this.panel1.TabIndex = 1;
            // 
            // CmdConfirm
            // 
            this.CmdConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdConfirm.Location = new System.Drawing.Point(284, 10);
            this.CmdConfirm.Name = "CmdConfirm";
            this.CmdConfirm.Size = new System.Drawing.Size(110, 36);
            this.CmdConfirm.TabIndex = 2;
            this.CmdConfirm.Text = "Ok";
            this.CmdConfirm.UseVisualStyleBackColor = true;
            this.CmdConfirm.Click += new System.EventHandler(this.CmdConfirm_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(12, 10);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(110, 36);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // CmdNext
            // 
            this.CmdNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdNext.Location = new System.Drawing.Point(411, 10);
            this.CmdNext.Name = "CmdNext";
            this.CmdNext.Size = new System.Drawing.Size(110, 36);
            this.CmdNext.TabIndex = 0;
            this.CmdNext.Text = "Ok+Next";
            this.CmdNext.UseVisualStyleBackColor = true;
            this.CmdNext.Click += new System.EventHandler(this.CmdNext_Click);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(539, 19);
            this.label6.TabIndex = 2;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 316);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form2";
            this.Text = "Add Device";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
