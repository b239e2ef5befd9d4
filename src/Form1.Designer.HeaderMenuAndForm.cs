/*
 * Lays out the main window's fixed frame and wires its controls to Form1 handlers. The frame is a
 * header panel with device arrows and a status box, a bottom status strip, and a menu bar with
 * file, options and chart-option items. The method also sets the form's own size, font and
 * lifecycle events. It then resumes layout and ends initialization for the containers and
 * components on every tab page. The two scale handlers step SelectVerticalScale within its range
 * and rerun its scroll handler, and the colour handler flips the chart background between two
 * colours.
 */
namespace LasMk2Explorer
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    partial class Form1
    {
        private void InitializeHeaderMenuAndForm()
        {
            // Adding the children here makes their Locations below relative to panel1, not to the
            // form.
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.CmdPrevDevice);
            this.panel1.Controls.Add(this.LabelSelectedDevice);
            this.panel1.Controls.Add(this.CmdNextDevice);
            this.panel1.Controls.Add(this.labelX);
            this.panel1.Controls.Add(this.StatusText);
            this.panel1.Controls.Add(this.label67);
            this.panel1.Controls.Add(this.panel17);
            // Docked to the top, the panel stretches to the form's width and docking sets its
            // bounds; y 28 matches the 28-pixel-high menu strip above it.
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            // Once docked, only the height of 107 matters; 1165 equals the designed client width.
            this.panel1.Size = new System.Drawing.Size(1165, 107);
            this.panel1.TabIndex = 1;
            // The left column runs from x 12 to 232: this label on top, then the < button (12–62),
            // the device label (66–178) and the > button (182–232) side by side.
            this.label4.Location = new System.Drawing.Point(12, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(220, 22);
            this.label4.TabIndex = 0;
            this.label4.Text = "Select Device";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdPrevDevice.Location = new System.Drawing.Point(12, 36);
            this.CmdPrevDevice.Name = "CmdPrevDevice";
            this.CmdPrevDevice.Size = new System.Drawing.Size(50, 36);
            this.CmdPrevDevice.TabIndex = 1;
            this.CmdPrevDevice.Text = "<";
            this.CmdPrevDevice.UseVisualStyleBackColor = true;
            // Both arrow buttons step the selected device; StopTestMode sets both back to enabled.
            this.CmdPrevDevice.Click += new System.EventHandler(this.CmdPrevDevice_Click);
            // Fills the 4-pixel gaps between the two arrows at their 36-pixel height, so the three
            // form one row.
            this.LabelSelectedDevice.Location = new System.Drawing.Point(66, 36);
            this.LabelSelectedDevice.Name = "LabelSelectedDevice";
            this.LabelSelectedDevice.Size = new System.Drawing.Size(112, 36);
            this.LabelSelectedDevice.TabIndex = 2;
            this.LabelSelectedDevice.Text = "Device";
            this.LabelSelectedDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CmdNextDevice.Location = new System.Drawing.Point(182, 36);
            this.CmdNextDevice.Name = "CmdNextDevice";
            this.CmdNextDevice.Size = new System.Drawing.Size(50, 36);
            this.CmdNextDevice.TabIndex = 3;
            this.CmdNextDevice.Text = ">";
            this.CmdNextDevice.UseVisualStyleBackColor = true;
            this.CmdNextDevice.Click += new System.EventHandler(this.CmdNextDevice_Click);
            // The second column starts at x 250, clear of the left column's 232-pixel edge.
            this.labelX.Location = new System.Drawing.Point(250, 8);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(120, 22);
            this.labelX.TabIndex = 4;
            this.labelX.Text = "Status";
            this.labelX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Anchored left and right, the box keeps both its 250-pixel left offset and its right
            // margin, so it widens and narrows with the window; at design width it spans 250 to
            // 970.
            this.StatusText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.StatusText.Location = new System.Drawing.Point(250, 34);
            // Multiline with a vertical scroll bar, so text taller than the 64-pixel box can be
            // scrolled.
            this.StatusText.Multiline = true;
            this.StatusText.Name = "StatusText";
            this.StatusText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.StatusText.Size = new System.Drawing.Size(720, 64);
            this.StatusText.TabIndex = 5;
            // label67 and panel17 form a right-hand column anchored top and right, so they keep
            // their 15-pixel gap to the panel's right edge (985 + 165 = 1150 of 1165) rather than
            // their left position.
            this.label67.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label67.Location = new System.Drawing.Point(985, 8);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(165, 22);
            this.label67.TabIndex = 6;
            this.panel17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panel17.Location = new System.Drawing.Point(985, 34);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(165, 64);
            this.panel17.TabIndex = 7;
            // The order of this array is the left-to-right order on the strip.
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.ReadyStatus,
            this.PollStatus,
            this.OperationalModeStatus,
            this.LogStatus,
            this.LogProgress,
            this.toolStripStatusLabel2});
            // y 675 plus the 26-pixel height reaches the 701-pixel client height, the form's
            // bottom edge.
            this.statusStrip1.Location = new System.Drawing.Point(0, 675);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1165, 26);
            this.statusStrip1.TabIndex = 2;
            // Fixed caption placed in front of ReadyStatus, which starts as OFFLINE.
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(38, 20);
            this.toolStripStatusLabel1.Text = "Port:";
            this.ReadyStatus.Name = "ReadyStatus";
            this.ReadyStatus.Size = new System.Drawing.Size(70, 20);
            this.ReadyStatus.Text = "OFFLINE";
            // A left border draws a separator before each of the following fields.
            this.PollStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.PollStatus.Name = "PollStatus";
            this.PollStatus.Size = new System.Drawing.Size(46, 20);
            this.PollStatus.Text = "POLL";
            // PollStatus is the only strip item given a click handler here.
            this.PollStatus.Click += new System.EventHandler(this.PollStatus_Click);
            this.OperationalModeStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.OperationalModeStatus.Name = "OperationalModeStatus";
            this.OperationalModeStatus.Size = new System.Drawing.Size(130, 20);
            this.OperationalModeStatus.Text = "Normal Operation";
            this.LogStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.LogStatus.Name = "LogStatus";
            this.LogStatus.Size = new System.Drawing.Size(90, 20);
            this.LogStatus.Text = "LOG CLOSED";
            // Both logging indicators start hidden.
            this.LogStatus.Visible = false;
            // The bar's range is 0 to 60; any Value assigned to it must stay within that range.
            this.LogProgress.Maximum = 60;
            this.LogProgress.Name = "LogProgress";
            this.LogProgress.Size = new System.Drawing.Size(120, 18);
            this.LogProgress.Visible = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 20);
            // timer1 ticks every 100 ms into timer1_Tick; this sets only the interval and handler,
            // not whether the timer runs.
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1165, 28);
            this.menuStrip1.TabIndex = 3;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSetupConfiguration});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            this.MnuSetupConfiguration.Name = "MnuSetupConfiguration";
            this.MnuSetupConfiguration.Size = new System.Drawing.Size(230, 26);
            this.MnuSetupConfiguration.Text = "Setup Configuration";
            this.MnuSetupConfiguration.Click += new System.EventHandler(this.MnuSetupConfiguration_Click);
            // Options items appear top to bottom in this order, with the Chart Options sub-menu
            // last.
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSuspendOutput,
            this.MnuSetGreenwichTime,
            this.MnuSynchronizeDevice,
            this.MnuPollDevice,
            this.SelectedDevice,
            this.labelSelectedDeviceToolStripMenuItem,
            this.MnuShowChartOptions});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(72, 24);
            this.optionsToolStripMenuItem.Text = "Options";
            this.MnuSuspendOutput.Name = "MnuSuspendOutput";
            this.MnuSuspendOutput.Size = new System.Drawing.Size(280, 26);
            this.MnuSuspendOutput.Text = "Suspend Output";
            this.MnuSuspendOutput.Click += new System.EventHandler(this.MnuSuspendOutput_Click);
            // With CheckOnClick, each click flips Checked, so the item works as an on/off switch
            // as well as raising Click.
            this.MnuSetGreenwichTime.CheckOnClick = true;
            this.MnuSetGreenwichTime.Name = "MnuSetGreenwichTime";
            this.MnuSetGreenwichTime.Size = new System.Drawing.Size(280, 26);
            this.MnuSetGreenwichTime.Text = "Set Greenwich Time (UTC)";
            this.MnuSetGreenwichTime.Click += new System.EventHandler(this.MnuSetGreenwichTime_Click);
            // Toggles its check mark on click with no handler attached here, so its Checked value
            // is its only effect in this method.
            this.MnuSynchronizeDevice.CheckOnClick = true;
            this.MnuSynchronizeDevice.Name = "MnuSynchronizeDevice";
            this.MnuSynchronizeDevice.Size = new System.Drawing.Size(280, 26);
            this.MnuSynchronizeDevice.Text = "Synchronize Device Time Daily";
            // CheckStateChanged fires whenever the check state changes, from a click or from code
            // assigning Checked, so setting it in code also runs MnuPollDevice_CheckStateChanged.
            this.MnuPollDevice.CheckOnClick = true;
            this.MnuPollDevice.Name = "MnuPollDevice";
            this.MnuPollDevice.Size = new System.Drawing.Size(280, 26);
            this.MnuPollDevice.Text = "Poll Device";
            this.MnuPollDevice.CheckStateChanged += new System.EventHandler(this.MnuPollDevice_CheckStateChanged);
            this.SelectedDevice.Name = "SelectedDevice";
            this.SelectedDevice.Size = new System.Drawing.Size(100, 27);
            this.labelSelectedDeviceToolStripMenuItem.Name = "labelSelectedDeviceToolStripMenuItem";
            this.labelSelectedDeviceToolStripMenuItem.Size = new System.Drawing.Size(280, 26);
            this.labelSelectedDeviceToolStripMenuItem.Text = "Selected Device";
            // Chart Options is a sub-menu of five items.
            this.MnuShowChartOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuShowChartTitles,
            this.MnuShowLogarithmicMode,
            this.MnuToggleChartColor,
            this.MnuIncreaseScale,
            this.MnuDecreaseScale});
            this.MnuShowChartOptions.Name = "MnuShowChartOptions";
            this.MnuShowChartOptions.Size = new System.Drawing.Size(280, 26);
            this.MnuShowChartOptions.Text = "Chart Options";
            // Titles start checked, with Checked and CheckState set to agree; logarithmic mode
            // below starts unchecked.
            this.MnuShowChartTitles.Checked = true;
            this.MnuShowChartTitles.CheckOnClick = true;
            this.MnuShowChartTitles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MnuShowChartTitles.Name = "MnuShowChartTitles";
            this.MnuShowChartTitles.Size = new System.Drawing.Size(220, 26);
            this.MnuShowChartTitles.Text = "Show Chart Titles";
            this.MnuShowLogarithmicMode.CheckOnClick = true;
            this.MnuShowLogarithmicMode.Name = "MnuShowLogarithmicMode";
            this.MnuShowLogarithmicMode.Size = new System.Drawing.Size(220, 26);
            this.MnuShowLogarithmicMode.Text = "Logarithmic Mode";
            // The last three chart options are plain commands rather than toggles: none has
            // CheckOnClick, and each has its own Click handler.
            this.MnuToggleChartColor.Name = "MnuToggleChartColor";
            this.MnuToggleChartColor.Size = new System.Drawing.Size(220, 26);
            this.MnuToggleChartColor.Text = "Toggle Chart Color";
            this.MnuToggleChartColor.Click += new System.EventHandler(this.MnuToggleChartColor_Click);
            this.MnuIncreaseScale.Name = "MnuIncreaseScale";
            this.MnuIncreaseScale.Size = new System.Drawing.Size(220, 26);
            this.MnuIncreaseScale.Text = "Increase Scale";
            this.MnuIncreaseScale.Click += new System.EventHandler(this.MnuIncreaseScale_Click);
            this.MnuDecreaseScale.Name = "MnuDecreaseScale";
            this.MnuDecreaseScale.Size = new System.Drawing.Size(220, 26);
            this.MnuDecreaseScale.Text = "Decrease Scale";
            this.MnuDecreaseScale.Click += new System.EventHandler(this.MnuDecreaseScale_Click);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // timer2 gets a Tick handler but no Interval in this method.
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // Designed with an 8x18 font cell; in Font scaling mode the form rescales its controls
            // when the runtime font measures differently.
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 1165 x 701 matches the widths and the status strip position set above.
            this.ClientSize = new System.Drawing.Size(1165, 701);
            // Docking is laid out from the last added control back to the first, so the menu strip
            // and status strip take their edges first, panel1 docks beneath the menu, and
            // tabControl1 is laid out last.
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            // Tahoma 9 pt on the form; child controls that set no font of their own inherit it.
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Registers menuStrip1 as the form's main menu, which keyboard menu access such as the
            // Alt key uses.
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "LAS MK2 Explorer";
            // Lifecycle handlers: Load runs before first display, FormClosing while the close can
            // still be cancelled, and FormClosed once the form is closed.
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            // ResumeLayout(false) turns layout back on without running it; the following
            // PerformLayout then lays the container out once, after all its properties are set.
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.PageOverview.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.PanelSelectApplication.ResumeLayout(false);
            this.PanelSelectApplication.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.PageInstrument.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.PageChart.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectVerticalScale)).EndInit();
            this.PageLogger.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.PanelConfigureLogFile.ResumeLayout(false);
            this.PanelConfigureLogFile.PerformLayout();
            this.PanelLogFileControl.ResumeLayout(false);
            this.PanelLogFileControl.PerformLayout();
            this.PanelEnableDevices.ResumeLayout(false);
            this.PanelEnableDevices.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.PageDownload.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.PageTerminal.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.PageSetupDevice.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinorHardwareRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewBatchNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MajorHardwareRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeCorrection)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.PageDiagnostics.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.PanelCompletedTests.ResumeLayout(false);
            this.PanelCompletedTests.PerformLayout();
            this.panelDiagnosticsMode.ResumeLayout(false);
            this.panelDiagnosticsMode.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            // The header, both strips and finally the form itself are resumed last, after every
            // tab page and inner container.
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            // With the whole tree resumed, the form's PerformLayout applies the docking order in a
            // single pass.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Menu counterpart of moving SelectVerticalScale up by one step.
        /// </summary>
        private void MnuIncreaseScale_Click(object sender, EventArgs e) {
            // The range check comes first because assigning a Value above Maximum would throw; at
            // the top, the click does nothing.
            if (this.SelectVerticalScale.Value < this.SelectVerticalScale.Maximum) {
                this.SelectVerticalScale.Value++;
                // Assigning Value in code does not raise Scroll, so the handler is called directly
                // with null sender and args, and it must not rely on either.
                this.SelectVerticalScale_Scroll(null, null);
            }
        }
        private void MnuDecreaseScale_Click(object sender, EventArgs e) {
            // The same guard applies at the bottom: with a Minimum of 0, Value 1 goes to 0 and the
            // next click is ignored.
            if (this.SelectVerticalScale.Value > this.SelectVerticalScale.Minimum) {
                this.SelectVerticalScale.Value--;
                this.SelectVerticalScale_Scroll(null, null);
            }
        }
        private void MnuToggleChartColor_Click(object sender, EventArgs e) {
            // iColorIndex counts the clicks; even shows the white chart, odd the grey one.
            this.iColorIndex = (this.iColorIndex + 1) % 2;
            // Index 0 selects white and 1 light grey; the modulo keeps the index at 0 or 1 however
            // many clicks there are.
            this.chart1.BackColor = (this.iColorIndex == 0) ? Color.White : Color.LightGray;
        }
    }
}
