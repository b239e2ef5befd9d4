/*
 * Sets up and feeds the form's chart, one plot mode at a time. SetupPlot turns the radio buttons
 * and the all-devices or selected-device choice into a plot ID, and SelectPlot applies it.
 * SelectPlot clears the chart, sets titles and axis ranges, and stores the base ranges in
 * Y0MAX/Y0MIN, Y1MAX/Y1MIN and X0MAX/X0MIN. SelectVerticalScale_Scroll later scales those stored
 * ranges onto the axes, so it must run after SelectPlot. CmdStartPlot switches iMaxPlotArea
 * between 0 and a point count; PlotData and PlotXYData add points only while it is above 1,
 * dropping the oldest to keep a rolling window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace LasMk2Explorer {
    public partial class Form1 : Form {
        /// <summary>
        /// Configures the chart for one plot ID. iDevice is passed to SelectChartTitles; the
        /// all-device modes pass -1 instead. Each case records its axis limits in the Y0/Y1/X0
        /// fields as it writes them, because the scale slider rescales from those stored bases
        /// rather than from the live axis values.
        /// </summary>
        private void SelectPlot(Form1.ePlotID iPlotID, int iDevice) {
            switch (iPlotID) {
                case Form1.ePlotID.CN2_HFREE:
                case Form1.ePlotID.CN2_DB:
                    this.iSelectedPlot = iPlotID;
                    // The four labels map to the series the single-device views fill. Here Cn2 and
                    // Hfree go on the first and third, and the fourth is left empty.
                    this.ClearPlot("Cn2", "", "Hfree", "");
                    this.SelectChartTitles(this.iSelectedPlot, iDevice);
                    this.MnuShowLogarithmicMode.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_CN2;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = MIN_CN2;
                    this.chart1.ChartAreas[0].AxisY2.Maximum = this.Y1MAX = MAX_HFREE;
                    this.chart1.ChartAreas[0].AxisY2.Minimum = this.Y1MIN = 0;
                    // The log setting follows the menu item only on the primary Cn2 axis. The
                    // Hfree axis on Y2 stays linear.
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = this.MnuShowLogarithmicMode.Checked;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                case Form1.ePlotID.TEMP_WINDSPEED:
                    this.iSelectedPlot = iPlotID;
                    this.ClearPlot("Device Temp", "Air Temp", "WindSpeed", "");
                    this.SelectChartTitles(this.iSelectedPlot, iDevice);
                    this.MnuShowLogarithmicMode.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_TEMPERATURE;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = MIN_TEMPERATURE;
                    this.chart1.ChartAreas[0].AxisY2.Maximum = this.Y1MAX = MAX_WINDSPEED;
                    this.chart1.ChartAreas[0].AxisY2.Minimum = this.Y1MIN = 0;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                // Y1MAX/Y1MIN are not assigned in this case, so they keep whatever values an
                // earlier mode left.
                case Form1.ePlotID.SIGNAL_LEVEL_UDVAR:
                    this.iSelectedPlot = iPlotID;
                    this.ClearPlot("Signal %", "Average Signal%", "UD Var (mV)", "");
                    this.SelectChartTitles(this.iSelectedPlot, iDevice);
                    this.MnuShowLogarithmicMode.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_SIGNALLEVEL;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = 0;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                case Form1.ePlotID.CN2_REF_VS_CN2_DEVICE:
                    this.iSelectedPlot = iPlotID;
                    // Only the fourth label is set, for the XY view whose points PlotXYData writes
                    // into series 11.
                    this.ClearPlot("", "", "", "Cn2");
                    this.SelectChartTitles(this.iSelectedPlot, iDevice);
                    this.MnuShowLogarithmicMode.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_CN2;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = MIN_CN2;
                    this.chart1.ChartAreas[0].AxisX.Maximum = this.X0MAX = MAX_CN2;
                    this.chart1.ChartAreas[0].AxisX.Minimum = this.X0MIN = MIN_CN2;
                    // Seeds series 11 with one point at DEFAULT_10LOG_VALUE on both axes. It is
                    // the oldest point, so it is the first one PlotXYData trims once the series
                    // reaches 1440 points.
                    this.chart1.Series[11].Points.AddXY(DEFAULT_10LOG_VALUE, DEFAULT_10LOG_VALUE);
                    // Series 12 gets a closed outline, since the last point repeats the first. It
                    // runs from about 1e-16 to 1e-13 along the diagonal. The upper edge has y/x =
                    // 1.1/0.9 ≈ 1.22 and the lower edge y/x = 0.9/1.1 ≈ 0.82, which draws a band
                    // around x = y.
                    this.chart1.Series[12].Points.AddXY(9E-17, 1.1E-16);
                    this.chart1.Series[12].Points.AddXY(9E-14, 1.1E-13);
                    this.chart1.Series[12].Points.AddXY(1.1E-13, 9E-14);
                    this.chart1.Series[12].Points.AddXY(1.1E-16, 9E-17);
                    this.chart1.Series[12].Points.AddXY(9E-17, 1.1E-16);
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = this.MnuShowLogarithmicMode.Checked;
                    // Both axes share the log setting here because both carry Cn2 values over the
                    // same MIN_CN2..MAX_CN2 range.
                    this.chart1.ChartAreas[0].AxisX.IsLogarithmic = this.MnuShowLogarithmicMode.Checked;
                    break;
                case Form1.ePlotID.ALL_CN2:
                case Form1.ePlotID.ALL_CN2_DB:
                    this.iSelectedPlot = iPlotID;
                    this.ClearPlot();
                    // The all-device modes pass -1 as the device, because no single device is
                    // shown.
                    this.SelectChartTitles(this.iSelectedPlot, -1);
                    this.MnuShowLogarithmicMode.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_CN2;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = MIN_CN2;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = this.MnuShowLogarithmicMode.Checked;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                case Form1.ePlotID.ALL_HFREE:
                    this.iSelectedPlot = iPlotID;
                    this.ClearPlot();
                    this.SelectChartTitles(this.iSelectedPlot, -1);
                    this.MnuShowLogarithmicMode.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_HFREE;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = 0;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                case Form1.ePlotID.ALL_SIGNAL_LEVEL:
                    this.iSelectedPlot = iPlotID;
                    this.ClearPlot();
                    this.SelectChartTitles(this.iSelectedPlot, -1);
                    this.MnuShowLogarithmicMode.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = MAX_SIGNALLEVEL;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = 0;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                case Form1.ePlotID.ALL_CN2_REF_VS_CN2_DEVICE:
                    this.iSelectedPlot = iPlotID;
                    this.ClearPlot();
                    this.SelectChartTitles(this.iSelectedPlot, -1);
                    this.MnuShowLogarithmicMode.Enabled = false;
                    // This mode uses a fixed linear range symmetric around zero, ±25, with the log
                    // option disabled.
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = 25;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = -25;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
                // Any unhandled ID falls back to NONE with a linear ±100 axis, so the chart is
                // always left in a defined state.
                default:
                    this.iSelectedPlot = Form1.ePlotID.NONE;
                    this.ClearPlot();
                    this.SelectChartTitles(this.iSelectedPlot, -1);
                    this.MnuShowLogarithmicMode.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX = 100;
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN = -100;
                    this.chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
                    this.chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
                    break;
            }
            // A zero-width range is marked NaN so that SelectVerticalScale_Scroll leaves that axis
            // alone. A range that is already NaN stays NaN, since NaN never compares equal.
            if (this.Y0MAX == this.Y0MIN) {
                this.Y0MAX = this.Y0MIN = double.NaN;
            }
            if (this.Y1MAX == this.Y1MIN) {
                this.Y1MAX = this.Y1MIN = double.NaN;
            }
            if (this.X0MAX == this.X0MIN) {
                this.X0MAX = this.X0MIN = double.NaN;
            }
        }
        /// <summary>
        /// Maps the checked radio button and the all/selected-device choice to a plot ID.
        /// radioButton4, or no button checked at all, gives the Cn2 views. The all-device variants
        /// pass -1 and the single-device variants pass iSelectedDevice.
        /// </summary>
        private void SetupPlot() {
            if (this.radioButton4.Checked == true) {
                if (this.PlotAllDevices.Checked == true) {
                    this.SelectPlot(Form1.ePlotID.ALL_CN2, -1);
                } else {
                    this.SelectPlot(Form1.ePlotID.CN2_HFREE, this.iSelectedDevice);
                }
            } else if (this.radioButton5.Checked == true) {
                if (this.PlotAllDevices.Checked == true) {
                    this.SelectPlot(Form1.ePlotID.ALL_HFREE, -1);
                } else {
                    this.SelectPlot(Form1.ePlotID.TEMP_WINDSPEED, this.iSelectedDevice);
                }
            } else if (this.radioButton6.Checked == true) {
                if (this.PlotAllDevices.Checked == true) {
                    this.SelectPlot(Form1.ePlotID.ALL_SIGNAL_LEVEL, -1);
                } else {
                    this.SelectPlot(Form1.ePlotID.SIGNAL_LEVEL_UDVAR, this.iSelectedDevice);
                }
            } else if (this.radioButton7.Checked == true) {
                if (this.PlotAllDevices.Checked == true) {
                    this.SelectPlot(Form1.ePlotID.ALL_CN2_REF_VS_CN2_DEVICE, -1);
                } else {
                    this.SelectPlot(Form1.ePlotID.CN2_REF_VS_CN2_DEVICE, this.iSelectedDevice);
                }
            } else {
                if (this.PlotAllDevices.Checked == true) {
                    this.SelectPlot(Form1.ePlotID.ALL_CN2, -1);
                } else {
                    this.SelectPlot(Form1.ePlotID.CN2_HFREE, this.iSelectedDevice);
                }
            }
            // Runs after SelectPlot so that the device display reflects the chart that was just
            // set up.
            this.ShowSelectedDevice(this.iSelectedDevice);
        }
        /// <summary>
        /// Sets how many points the rolling window keeps. Indices 6 through 11 give 1440, 720, 288,
        /// 144, 96 and 48; any other index gives 60. For example, index 9 sets iDefaultMaxPlotArea
        /// to 144.
        /// </summary>
        private void SelectTimeBaseChart_SelectedIndexChanged(object sender, EventArgs e) {
            switch (this.SelectTimeBaseChart.SelectedIndex) {
                case 6:
                    this.iDefaultMaxPlotArea = 1440;
                    break;
                case 7:
                    this.iDefaultMaxPlotArea = 720;
                    break;
                case 8:
                    this.iDefaultMaxPlotArea = 288;
                    break;
                case 9:
                    this.iDefaultMaxPlotArea = 144;
                    break;
                case 10:
                    this.iDefaultMaxPlotArea = 96;
                    break;
                case 11:
                    this.iDefaultMaxPlotArea = 48;
                    break;
                default:
                    this.iDefaultMaxPlotArea = 60;
                    break;
            }
            // iMaxPlotArea is 0 while plotting is stopped. Only a running plot takes the new size
            // at once; a stopped one picks it up from iDefaultMaxPlotArea on the next start.
            if (this.iMaxPlotArea != 0) {
                this.iMaxPlotArea = this.iDefaultMaxPlotArea;
            }
        }
        /// <summary>
        /// Scales the stored base ranges by a zoom factor taken from the slider position, -10
        /// through 10. The upper and lower limits use separate multipliers. For example, at 8 an
        /// axis based on -25..25 becomes -2500..12500, since the max is multiplied by 500 and the
        /// min by 100. Only AxisY and AxisX are rescaled; AxisY2 keeps the range SelectPlot gave
        /// it.
        /// </summary>
        private void SelectVerticalScale_Scroll(object sender, EventArgs e) {
            double fmax_multiplier = 1;
            double fmin_multiplier = 1;
            switch (this.SelectVerticalScale.Value) {
                // At the extreme settings the two multipliers differ widely. For example, at -10
                // the max shrinks to 0.0005 of its base but the min to 0.00001, and at 10 the max
                // grows 2000-fold while the min shrinks to 0.002.
                case -10:
                    fmax_multiplier = 0.0005;
                    fmin_multiplier = 0.00001;
                    break;
                case -9:
                    fmax_multiplier = 0.001;
                    fmin_multiplier = 0.02;
                    break;
                case -8:
                    fmax_multiplier = 0.002;
                    fmin_multiplier = 0.02;
                    break;
                case -7:
                    fmax_multiplier = 0.005;
                    fmin_multiplier = 0.02;
                    break;
                case -6:
                    fmax_multiplier = 0.01;
                    fmin_multiplier = 0.02;
                    break;
                case -5:
                    fmax_multiplier = 0.02;
                    fmin_multiplier = 0.02;
                    break;
                case -4:
                    fmax_multiplier = 0.05;
                    fmin_multiplier = 0.05;
                    break;
                case -3:
                    fmax_multiplier = 0.1;
                    fmin_multiplier = 0.1;
                    break;
                case -2:
                    fmax_multiplier = 0.2;
                    fmin_multiplier = 0.2;
                    break;
                case -1:
                    fmax_multiplier = 0.5;
                    fmin_multiplier = 0.5;
                    break;
                case 0:
                    fmax_multiplier = 1;
                    fmin_multiplier = 1;
                    break;
                case 1:
                    fmax_multiplier = 2;
                    fmin_multiplier = 2;
                    break;
                case 2:
                    fmax_multiplier = 5;
                    fmin_multiplier = 5;
                    break;
                case 3:
                    fmax_multiplier = 10;
                    fmin_multiplier = 10;
                    break;
                case 4:
                    fmax_multiplier = 20;
                    fmin_multiplier = 20;
                    break;
                case 5:
                    fmax_multiplier = 50;
                    fmin_multiplier = 50;
                    break;
                case 6:
                    fmax_multiplier = 100;
                    fmin_multiplier = 100;
                    break;
                case 7:
                    fmax_multiplier = 200;
                    fmin_multiplier = 100;
                    break;
                case 8:
                    fmax_multiplier = 500;
                    fmin_multiplier = 100;
                    break;
                case 9:
                    fmax_multiplier = 1000;
                    fmin_multiplier = 100;
                    break;
                case 10:
                    fmax_multiplier = 2000;
                    fmin_multiplier = 0.002;
                    break;
                default:
                    fmax_multiplier = 1;
                    fmin_multiplier = 1;
                    break;
            }
            if ((!double.IsNaN(fmax_multiplier)) && (!double.IsNaN(fmin_multiplier))) {
                // Each limit is written only when its stored base is a number. A base of NaN, set
                // for a zero-width range, leaves that limit as it is. A base of 0 stays 0 whatever
                // the multiplier.
                if (!double.IsNaN(this.Y0MAX)) {
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.Y0MAX * fmax_multiplier;
                }
                if (!double.IsNaN(this.Y0MIN)) {
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.Y0MIN * fmin_multiplier;
                }
                if (!double.IsNaN(this.X0MAX)) {
                    this.chart1.ChartAreas[0].AxisX.Maximum = this.X0MAX * fmax_multiplier;
                }
                if (!double.IsNaN(this.X0MIN)) {
                    this.chart1.ChartAreas[0].AxisX.Minimum = this.X0MIN * fmin_multiplier;
                }
            } else {
                this.chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
                this.chart1.ChartAreas[0].AxisY.Minimum = double.NaN;
                this.chart1.ChartAreas[0].AxisX.Maximum = double.NaN;
                this.chart1.ChartAreas[0].AxisX.Minimum = double.NaN;
            }
        }
        /// <summary>
        /// Reacts only when this button becomes checked. It stops any running plot, relabels the
        /// first three radio buttons for the paired single-device views, and rebuilds the chart.
        /// radioButton7 keeps its label in both modes.
        /// </summary>
        private void PlotSelectedDevice_CheckedChanged(object sender, EventArgs e) {
            if (this.PlotSelectedDevice.Checked == true) {
                this.CmdStartPlot.Checked = false;
                this.radioButton4.Text = "Cn2, Hfree";
                this.radioButton5.Text = "Temp, Windspeed";
                this.radioButton6.Text = "Signal level, Ud Var.";
                this.SetupPlot();
            }
        }
        /// <summary>
        /// Mirror of PlotSelectedDevice_CheckedChanged. It relabels the buttons for the
        /// single-quantity all-device views before rebuilding the chart.
        /// </summary>
        private void PlotAllDevices_CheckedChanged(object sender, EventArgs e) {
            if (this.PlotAllDevices.Checked == true) {
                this.CmdStartPlot.Checked = false;
                this.radioButton4.Text = "Cn2";
                this.radioButton5.Text = "Hfree";
                this.radioButton6.Text = "Signal level";
                this.SetupPlot();
            }
        }
        /// <summary>
        /// Handlers for the radio buttons 4 to 7 react only to a button becoming checked. The
        /// button losing its check also raises CheckedChanged, and without this test the chart
        /// would be rebuilt twice.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e) {
            if (this.radioButton4.Checked == true) {
                // Unchecking CmdStartPlot stops plotting through CmdStartPlot_CheckedChanged when
                // it was running, so data is never plotted into a chart whose layout is changing.
                this.CmdStartPlot.Checked = false;
                this.SetupPlot();
            }
        }
        private void radioButton5_CheckedChanged(object sender, EventArgs e) {
            if (this.radioButton5.Checked == true) {
                this.CmdStartPlot.Checked = false;
                this.SetupPlot();
            }
        }
        private void radioButton6_CheckedChanged(object sender, EventArgs e) {
            if (this.radioButton6.Checked == true) {
                this.CmdStartPlot.Checked = false;
                this.SetupPlot();
            }
        }
        private void radioButton7_CheckedChanged(object sender, EventArgs e) {
            if (this.radioButton7.Checked == true) {
                this.CmdStartPlot.Checked = false;
                this.SetupPlot();
            }
        }
        /// <summary>
        /// Starting captures the current device into iEnabledPlotDevice and restyles the device
        /// label. It rebuilds the chart and then opens the point window. Stopping sets iMaxPlotArea
        /// to 0, which makes PlotData and PlotXYData ignore further data, and unlocks the log menu
        /// again.
        /// </summary>
        private void CmdStartPlot_CheckedChanged(object sender, EventArgs e) {
            if (this.CmdStartPlot.Checked == true) {
                this.CmdStartPlot.Text = "Stop";
                this.ChartTime.Text = "Started";
                this.iEnabledPlotDevice = this.iSelectedDevice;
                this.SelectedDevice2.BackColor = Color.DimGray;
                this.SelectedDevice2.ForeColor = Color.Yellow;
                this.label34.Text = "Plotted Device".ToUpper();
                // SetupPlot clears the chart and resets the axes to their defaults. The
                // vertical-scale slider is then reapplied below so the chosen zoom survives the
                // restart. The log menu stays locked while plotting, so it is disabled after
                // SetupPlot, which enables it for the Cn2 modes.
                this.SetupPlot();
                this.MnuShowLogarithmicMode.Enabled = false;
                this.ShowSelectedDevice(this.iSelectedDevice);
                // The window size is set after SetupPlot and before the scale is reapplied. This
                // step is what turns plotting on, because PlotData requires iMaxPlotArea to be
                // above 1.
                this.iMaxPlotArea = this.iDefaultMaxPlotArea;
                this.SelectVerticalScale_Scroll(null, null);
            } else {
                this.iMaxPlotArea = 0;
                this.CmdStartPlot.Text = "Start";
                this.ChartTime.Text = "Stopped";
                this.SelectedDevice2.BackColor = Color.Transparent;
                this.SelectedDevice2.ForeColor = SystemColors.ControlText;
                this.label34.Text = "Selected Device".ToUpper();
                this.MnuShowLogarithmicMode.Enabled = true;
                this.ShowSelectedDevice(this.iSelectedDevice);
            }
        }
        /// <summary>
        /// Appends one sample to each series, where entry i of strPlotData feeds chart series i.
        /// Indices below 10 follow the primary Y axis's log mode and indices from 10 up follow
        /// Y2's. Every call adds exactly one point to each indexed series, valid or not, so the
        /// series stay aligned point for point.
        /// </summary>
        private void PlotData(string[] strPlotData) {
            double dPlotData = 0;
            if (this.iMaxPlotArea > 1) {
                // Series 0 sets the window length. While it holds iMaxPlotArea or more points, the
                // oldest point of every non-empty series is removed. For example, if the window
                // drops from 288 to 60 while series 0 holds 288 points, 229 rounds run, leaving 59
                // points so that the new sample brings it back to 60.
                while (this.chart1.Series[0].Points.Count >= this.iMaxPlotArea) {
                    for (int i = 0; i < this.chart1.Series.Count; i++) {
                        if (this.chart1.Series[i].Points.Count > 0) {
                            this.chart1.Series[i].Points.Remove(this.chart1.Series[i].Points.First(n => n != null));
                        }
                    }
                }
                for (int i = 0; i < strPlotData.Length; i++) {
                    // Unparsable text yields NaN through the fallback argument. Empty strings are
                    // also treated as missing.
                    dPlotData = Parse.ParseDouble(strPlotData[i], double.NaN);
                    if ((!double.IsNaN(dPlotData)) && (strPlotData[i].Length > 0)) {
                        if ((i < 10) && (this.chart1.ChartAreas[0].AxisY.IsLogarithmic == true)) {
                            // A logarithmic axis cannot show zero or negative values, so these are
                            // replaced by DEFAULT_10LOG_VALUE instead of being dropped. Dropping
                            // them would break the point alignment.
                            this.chart1.Series[i].Points.AddY(dPlotData > 0 ? dPlotData : DEFAULT_10LOG_VALUE);
                        } else if ((i >= 10) && (this.chart1.ChartAreas[0].AxisY2.IsLogarithmic == true)) {
                            this.chart1.Series[i].Points.AddY(dPlotData > 0 ? dPlotData : DEFAULT_10LOG_VALUE);
                        } else {
                            this.chart1.Series[i].Points.AddY(dPlotData);
                        }
                    } else if ((i < 10) && (this.chart1.ChartAreas[0].AxisY.IsLogarithmic == true)) {
                        this.chart1.Series[i].Points.AddY(DEFAULT_10LOG_VALUE);
                    } else if ((i >= 10) && (this.chart1.ChartAreas[0].AxisY2.IsLogarithmic == true)) {
                        this.chart1.Series[i].Points.AddY(DEFAULT_10LOG_VALUE);
                    } else {
                        this.chart1.Series[i].Points.AddY(0);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one reference-versus-device point to series 11, but only while plotting is running.
        /// This window is fixed at 1440 points, unlike PlotData's window, which follows
        /// iMaxPlotArea.
        /// </summary>
        private void PlotXYData(double x, double y) {
            if (this.iMaxPlotArea > 1) {
                while (this.chart1.Series[11].Points.Count >= 1440) {
                    this.chart1.Series[11].Points.Remove(this.chart1.Series[11].Points.First(n => n != null));
                }
                // A NaN point is skipped entirely. Since series 11 stands alone, skipping it does
                // not misalign other series.
                if ((!double.IsNaN(x)) && (!double.IsNaN(y))) {
                    if ((this.chart1.ChartAreas[0].AxisY.IsLogarithmic == true) || (this.chart1.ChartAreas[0].AxisX.IsLogarithmic == true)) {
                        // When either axis is logarithmic, a point with a zero or negative
                        // coordinate is skipped. PlotData instead substitutes a placeholder for
                        // such values.
                        if ((x > 0) && (y > 0)) {
                            this.chart1.Series[11].Points.AddXY(x, y);
                        }
                    } else {
                        this.chart1.Series[11].Points.AddXY(x, y);
                    }
                }
            }
        }
    }
}
