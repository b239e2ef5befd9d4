/*
 * Runs a modal dialog that sends queued text commands to one entry of the Device table and echoes
 * the traffic into a read-only text box. Callers open it with ShowDialog(deviceid, debug) and add
 * commands through Write. Load checks the device and starts a 200 ms timer. Each tick sends the
 * head of TxQueue and reads back one line; an acknowledgement line advances the queue, while
 * silence leads to resends, baud-rate changes and finally a failure message. Received lines are
 * also queued for Read, and once TxQueue is empty the device's iSuspendTimeout counts down until
 * the dialog closes or waits for Exit.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace LasMk2Explorer;

public class Form6 : Form
{
    /// <summary>
    /// Timer period in milliseconds; iDelay, iRetryDelay, iMaxTimeout and iSuspendTime count ticks
    /// of it, so 5 ticks is about one second.
    /// </summary>
    private const int TIMER_INTERVAL = 200;

    /// <summary>
    /// Holds the reason for an abort, an exception text from GetResponse, a buffer overflow note or
    /// a final communication failure, for the caller to read after the dialog closes.
    /// </summary>
    public string strErrorMessage = "";

    /// <summary>
    /// When true the dialog stays open after the queue drains and waits for Exit; the "Don't Quit"
    /// check box sets it.
    /// </summary>
    public bool boDebugCommunication = true;

    private bool boSuppressStatus = true;

    /// <summary>
    /// Tick count at which the current request is resent if no acknowledgement has arrived.
    /// </summary>
    private int iDelay = 3;

    /// <summary>
    /// Ticks added after each resend to schedule the next one.
    /// </summary>
    private int iRetryDelay = 3;

    /// <summary>
    /// Tick count after which the request is either retried at another baud rate or given up.
    /// </summary>
    private int iMaxTimeout = 15;

    /// <summary>
    /// Idle countdown length in ticks, written into the device's iSuspendTimeout.
    /// </summary>
    private int iSuspendTime = 50;

    /// <summary>
    /// Raw received text kept between calls until a newline completes a line.
    /// </summary>
    private string strReceiveBuffer = "";

    /// <summary>
    /// Non-acknowledgement lines collected since the last .OK, handed out as the response when the
    /// acknowledgement arrives.
    /// </summary>
    private string strLastResponse = "";

    private string str_request = "";

    private string? str_response = "";

    /// <summary>
    /// Pending commands; the head entry stays current until it is acknowledged or fails.
    /// </summary>
    private MsgQueue TxQueue = new MsgQueue(50);

    /// <summary>
    /// Every non-empty received line, upper-cased, for callers of Read.
    /// </summary>
    private MsgQueue RxQueue = new MsgQueue(50);

    private int iDeviceID;

    /// <summary>
    /// True while a written request awaits acknowledgement, so the tick does not take the next
    /// queue entry.
    /// </summary>
    private bool boPollDevice;

    /// <summary>
    /// Set by restart requests; while true an .OK line does not count as acknowledgement until a
    /// .VERSION line clears it.
    /// </summary>
    private bool boWaitVersion;

    private bool boEnableTimer;

    private int iRetryCount;

    private int iTimerTick;

    private IContainer? components;

    private TextBox RxData;

    private Button CmdButton1;

    private Panel panel1;

    private Panel panel2;

    private Timer timer1;

    private CheckBox cmdKeepAlive;

    public Form6()
    {
        InitializeComponent();
    }

    private void Form6_Load(object? sender, EventArgs e)
    {
        RxData.Clear();
        boEnableTimer = false;
        boPollDevice = false;
        boWaitVersion = false;
        // Debug mode waits 100 ticks (about 20 s) after the last command; otherwise the countdown
        // ends on the next idle tick.
        iSuspendTime = ((!boDebugCommunication) ? 1 : 100);
        if (iDeviceID >= 0 && iDeviceID < Device.RecordCount)
        {
            if (Device.Items[iDeviceID].IsReady)
            {
                iTimerTick = 0;
                iDelay = 3;
                iRetryDelay = 3;
                iRetryCount = 0;
                iMaxTimeout = 15;
                strErrorMessage = "";
                str_request = "";
                str_response = "";
                Device.Items[iDeviceID].iSuspendTimeout = iSuspendTime;
                RxQueue.Clear();
                timer1.Interval = TIMER_INTERVAL;
                boEnableTimer = true;
            }
            else if (!Device.Items[iDeviceID].IsOpen)
            {
                strErrorMessage = "The selected device is not online. Please open the device (see tabpage: Overview->Add Device).";
                // Abort closes the modal dialog straight after Load, and the timer stays off.
                base.DialogResult = DialogResult.Abort;
            }
            else
            {
                strErrorMessage = "The selected device is not ready. Please wait until the device is online and try again.";
                base.DialogResult = DialogResult.Abort;
            }
        }
        else
        {
            strErrorMessage = "The selected device is not valid.";
            base.DialogResult = DialogResult.Abort;
        }
        timer1.Enabled = boEnableTimer;
    }

    private void Form6_FormClosed(object? sender, FormClosedEventArgs e)
    {
        // Stops the timer first so no tick uses the device while the form closes.
        timer1.Enabled = (boEnableTimer = false);
        boPollDevice = false;
        TxQueue.Clear();
        System.Windows.Forms.Application.DoEvents();
        if (iDeviceID >= 0 && iDeviceID < Device.RecordCount)
        {
            Device.Items[iDeviceID].iSuspendTimeout = 0;
        }
    }

    /// <summary>
    /// Use this overload so iDeviceID is set before Load validates it.
    /// </summary>
    public DialogResult ShowDialog(int deviceid, bool boDebug)
    {
        iDeviceID = deviceid;
        boDebugCommunication = boDebug;
        return ShowDialog();
    }

    /// <summary>
    /// An empty or null command counts as success without being queued; a queued command re-enables
    /// the timer, which the idle countdown may have stopped.
    /// </summary>
    public bool Write(string str_request)
    {
        if (str_request != null && str_request.Length > 0)
        {
            if (TxQueue.Write(str_request))
            {
                timer1.Enabled = boEnableTimer;
                return true;
            }
            return false;
        }
        return true;
    }

    public string? Read()
    {
        return RxQueue.Read();
    }

    public void ClearQueues()
    {
        timer1.Enabled = false;
        TxQueue.Clear();
        RxQueue.Clear();
    }

    private void CmdButton1_Click(object? sender, EventArgs e)
    {
        timer1.Enabled = false;
        // Writes directly to the device, bypassing the queue, before closing with OK.
        Device.Items[iDeviceID].Write(".DISPLAY OFF;\r\n");
        base.DialogResult = DialogResult.OK;
        Device.Items[iDeviceID].iSuspendTimeout = 0;
    }

    private bool SendCommand(string command)
    {
        return Device.Items[iDeviceID].Write(command);
    }

    /// <summary>
    /// Handles at most one complete line per call and returns true only for an acknowledgement that
    /// is not waiting on a restart.
    /// </summary>
    private bool GetResponse(out string? strNewResponse)
    {
        bool boAcknowledged = false;
        strNewResponse = "";
        try
        {
            string strLine = "";
            if (Device.Items[iDeviceID].BytesToRead > 0)
            {
                strReceiveBuffer += Device.Items[iDeviceID].ReadExisting();
            }
            if (strReceiveBuffer.Length > 0)
            {
                int iLineEnd = strReceiveBuffer.IndexOf('\n');
                if (iLineEnd >= 0)
                {
                    // For a "?." prefix the '?' is dropped and the line end shifted by one so the
                    // dot line is still parsed.
                    if (strReceiveBuffer.StartsWith("?."))
                    {
                        strReceiveBuffer = strReceiveBuffer.Substring(1);
                        iLineEnd--;
                    }
                    // Trim also removes a trailing carriage return before the newline.
                    strLine = strReceiveBuffer.Substring(0, iLineEnd);
                    strLine = strLine.Trim();
                    strLine = strLine.ToUpper();
                    boAcknowledged = false;
                    if (strLine.Length != 0)
                    {
                        RxData.AppendText(strLine + "\r\n");
                        RxQueue.Write(strLine);
                        if (strLine.StartsWith(".VERSION") && boWaitVersion)
                        {
                            boWaitVersion = false;
                        }
                        if (strLine.StartsWith(".OK") || strLine.StartsWith("$OK"))
                        {
                            strNewResponse = strLastResponse;
                            strLastResponse = "";
                            boAcknowledged = !boWaitVersion;
                        }
                        else if (!strLine.StartsWith(".DATA") || !boSuppressStatus)
                        {
                            if (!strLine.StartsWith(".STATUS") || !boSuppressStatus)
                            {
                                if (!strLine.StartsWith(".ERROR=0021") || !boSuppressStatus)
                                {
                                    if (strLine.StartsWith(".ERROR") && boSuppressStatus)
                                    {
                                        // Ticking the box also switches on debug mode through its
                                        // change handler, so the dialog stays open after an error.
                                        cmdKeepAlive.Checked = true;
                                    }
                                    else if (!strLine.StartsWith(".INFO") || !boSuppressStatus)
                                    {
                                        // Once 500 characters have been collected, the text
                                        // restarts with only the current line and the error
                                        // message is set.
                                        if (strLastResponse.Length < 500)
                                        {
                                            strLastResponse = strLastResponse + strLine.Trim() + "\r\n";
                                        }
                                        else
                                        {
                                            strLastResponse = strLine.Trim() + "\r\n";
                                            strErrorMessage = "Invalid Buffer Size\r\n";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Keeps whatever follows the newline for the next call.
                    if (iLineEnd + 1 < strReceiveBuffer.Length)
                    {
                        strReceiveBuffer = strReceiveBuffer.Substring(iLineEnd + 1);
                    }
                    else
                    {
                        strReceiveBuffer = "";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            strErrorMessage = ex.Message;
        }
        return boAcknowledged;
    }

    private void timer1_Tick(object? sender, EventArgs e)
    {
        if (!TxQueue.IsEmpty())
        {
            // Keeps the idle countdown topped up while commands remain.
            Device.Items[iDeviceID].iSuspendTimeout = iSuspendTime;
            if (!boPollDevice)
            {
                GetResponse(out str_response);
                if ((str_request = TxQueue.ReadFirst()) != null)
                {
                    iTimerTick = 0;
                    iMaxTimeout = 25;
                    // Default timing: first resend after 5 ticks (1 s), timeout after 25 ticks (5
                    // s), no baud-rate retries.
                    iRetryDelay = (iDelay = 5);
                    iRetryCount = 0;
                    if (str_request.StartsWith("%"))
                    {
                        if (str_request.StartsWith("%DELAY%"))
                        {
                            // Strips the 7-character "%DELAY%" prefix and allows 5 extra ticks
                            // before the first resend.
                            str_request = str_request.Substring(7);
                            iDelay += 5;
                        }
                        if (str_request.StartsWith("%RESTART="))
                        {
                            // Fields 1 to 3 give baud rate, data bits and parity; the port is
                            // reopened with one stop bit.
                            string[] strFields = Parse.ParseReply(str_request);
                            Device.Items[iDeviceID].Open(Device.Items[iDeviceID].PortName, Parse.ParseInt(strFields[1], ConstDef.DEFAULT_BAUDRATE_DEVICE), Parse.ParseInt(strFields[2], 8), StopBits.One, ConstDef.ConvertParity(strFields[3]), 250, 250);
                            str_request = "";
                            boWaitVersion = true;
                            // From the defaults: iDelay 5+50=55, iMaxTimeout 25+250+55=330 ticks
                            // (66 s), with up to 8 baud-rate retries.
                            iDelay += 50;
                            iRetryDelay = 50;
                            iMaxTimeout += 250 + iDelay;
                            iRetryCount = 8;
                        }
                        if (str_request.StartsWith("%RESTART%"))
                        {
                            str_request = "";
                            boWaitVersion = true;
                            iDelay += 50;
                            iRetryDelay = 50;
                            iMaxTimeout += 250 + iDelay;
                            iRetryCount = 8;
                        }
                    }
                    // Any request containing HELP gets the same long timing, e.g. iDelay 55 and
                    // iMaxTimeout 330.
                    if (str_request.ToUpper().Contains("HELP"))
                    {
                        iDelay += 50;
                        iRetryDelay = 50;
                        iMaxTimeout += 250 + iDelay;
                        iRetryCount = 8;
                    }
                    RxData.AppendText(str_request);
                    // If the write fails, boPollDevice stays false and the next tick fetches the
                    // head entry and sends it again.
                    boPollDevice = Device.Items[iDeviceID].Write(str_request);
                    System.Threading.Thread.Yield();
                }
            }
            if (GetResponse(out str_response))
            {
                TxQueue.ReadNext();
                boPollDevice = false;
                return;
            }
            // Resends move iDelay ahead, e.g. resends at ticks 6, 12, 18 and 24, so tick 26
            // reaches the timeout branch.
            if (++iTimerTick > iDelay)
            {
                RxData.AppendText(str_request);
                Device.Items[iDeviceID].Write(str_request);
                iDelay = iTimerTick + iRetryDelay;
            }
            else if (iTimerTick > iMaxTimeout)
            {
                // Each retry switches the baud rate, resends and restarts the tick count with the
                // retry delay.
                if (iRetryCount > 0)
                {
                    RxData.AppendText("The device does not respond.\r\n");
                    Device.Items[iDeviceID].boAutoBaud = false;
                    RxData.AppendText("The baudrate is changed to: " + Device.Items[iDeviceID].ChangeBaudRate() + "\r\n");
                    RxData.AppendText(str_request);
                    Device.Items[iDeviceID].Write(str_request);
                    iTimerTick = 0;
                    iDelay = iRetryDelay;
                    iRetryCount--;
                    return;
                }
                // Gives up on this request and moves on to the next queue entry.
                strErrorMessage = "Communication failed. The device does not respond.";
                RxData.AppendText(strErrorMessage + "\r\n");
                boPollDevice = false;
                TxQueue.ReadNext();
            }
            return;
        }
        // Idle path: counts the device's suspend timeout down once per tick.
        if (--Device.Items[iDeviceID].iSuspendTimeout <= 0)
        {
            timer1.Enabled = false;
            boPollDevice = false;
            Device.Items[iDeviceID].iSuspendTimeout = 0;
            if (!boDebugCommunication)
            {
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                RxData.AppendText("Transmission completed. Press Exit to continue.\r\n");
            }
        }
        else if (Device.Items[iDeviceID].iSuspendTimeout == iSuspendTime - 2)
        {
            RxData.AppendText("Transmission completed. Press Exit to continue.\r\n");
        }
    }

    private void cmdKeepAlive_CheckedChanged(object? sender, EventArgs e)
    {
        boDebugCommunication = cmdKeepAlive.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        RxData = new System.Windows.Forms.TextBox();
        CmdButton1 = new System.Windows.Forms.Button();
        panel1 = new System.Windows.Forms.Panel();
        panel2 = new System.Windows.Forms.Panel();
        timer1 = new System.Windows.Forms.Timer(this.components);
        this.cmdKeepAlive = new System.Windows.Forms.CheckBox();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        this.RxData.BackColor = System.Drawing.Color.White;
        this.RxData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.RxData.Location = new System.Drawing.Point(0, 0);
        this.RxData.Multiline = true;
        this.RxData.Name = "RxData";
        this.RxData.ReadOnly = true;
        this.RxData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.RxData.Size = new System.Drawing.Size(431, 195);
        this.RxData.TabIndex = 0;
        this.CmdButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.CmdButton1.Location = new System.Drawing.Point(5, 7);
        this.CmdButton1.Name = "CmdButton1";
        this.CmdButton1.Size = new System.Drawing.Size(112, 34);
        this.CmdButton1.TabIndex = 2;
        this.CmdButton1.Text = "Exit";
        this.CmdButton1.UseVisualStyleBackColor = true;
        this.CmdButton1.Click += new System.EventHandler(CmdButton1_Click);
        this.panel1.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
        this.panel1.Controls.Add(this.cmdKeepAlive);
        this.panel1.Controls.Add(this.panel2);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 195);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(431, 48);
        this.panel1.TabIndex = 3;
        this.panel2.Controls.Add(this.CmdButton1);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
        this.panel2.Location = new System.Drawing.Point(308, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(123, 48);
        this.panel2.TabIndex = 3;
        this.timer1.Interval = TIMER_INTERVAL;
        this.timer1.Tick += new System.EventHandler(timer1_Tick);
        this.cmdKeepAlive.Location = new System.Drawing.Point(12, 7);
        this.cmdKeepAlive.Name = "cmdKeepAlive";
        this.cmdKeepAlive.Size = new System.Drawing.Size(105, 34);
        this.cmdKeepAlive.TabIndex = 4;
        this.cmdKeepAlive.Text = "Don't Quit";
        this.cmdKeepAlive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.cmdKeepAlive.UseVisualStyleBackColor = true;
        this.cmdKeepAlive.CheckedChanged += new System.EventHandler(cmdKeepAlive_CheckedChanged);
        base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 18f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(431, 243);
        base.Controls.Add(this.RxData);
        base.Controls.Add(this.panel1);
        base.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        base.Name = "Form6";
        this.Text = "Command Script";
        base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form6_FormClosed);
        base.Load += new System.EventHandler(Form6_Load);
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
