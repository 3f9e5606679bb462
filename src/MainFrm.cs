/*
 * Drives a UHF RFID reader over either a serial port or a TCP socket, and shows what it returns
 * across the tabs of the form. Received bytes become uppercase hex strings, and the ATType field
 * decides where they go. At 0 they go to FinData (the connect handshake), at 1 to USplitData
 * (inventory), at 2 to WriteData (tag writing), and at 3 nothing takes them. Inventory frames and
 * frames from clients in server mode are parsed on worker threads, and each tag becomes a
 * comma-joined string. That string is sent to this window with SendMessage, so DefWndProc merges
 * it into a DataTable on the UI thread. The IsRead, IsWrite and BlgServer flags mark the running
 * mode; a tab change stops whichever is on, and closing is refused during inventory or monitoring.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ReaderDemo
{
    public partial class MainFrm : MetroAppForm
    {
        /// <summary>
        /// With the default character set the string goes out as ANSI, which is why DefWndProc
        /// reads LParam back with Marshal.PtrToStringAnsi. Sent from the UI thread to its own
        /// window, the call runs the window procedure before it returns, so the string is still
        /// alive while it is read.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, string lParam);
        /// <summary>
        /// Base of the private message range; the two messages below are offsets from it.
        /// </summary>
        public const int WM_USER = 1024;
        /// <summary>
        /// Message that carries one inventory tag from USplitData to DefWndProc.
        /// </summary>
        public const int WM_SENDTAG = WM_USER + 101;
        /// <summary>
        /// Message that carries one server-mode tag, with its client address, from RealData to
        /// DefWndProc.
        /// </summary>
        public const int WM_Real = WM_USER + 102;
        /// <summary>
        /// Path of the Excel file picked on the comparison tab; set by buttonX1_Click and read by
        /// GetExcelData on a task thread.
        /// </summary>
        string FileName = "";
        /// <summary>
        /// Finds a window by title; both senders look up "UHFReaderDEMO", the caption
        /// InitializeComponent gives this form, to get its handle.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName); //定义API函数

        public MainFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaced by the port that LogoFrm hands back after a serial connect; the DataReceived
        /// handler is attached to that instance.
        /// </summary>
        SerialPort ReaderPort = new SerialPort();
        /// <summary>
        /// Replaced by the socket from LogoFrm after a TCP connect; StartRead receives on it and
        /// the send paths write to it.
        /// </summary>
        Socket SocketPort = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        /// <summary>
        /// Runs StartRead for the TCP link; it is created only after the connect handshake passes
        /// its CRC check.
        /// </summary>
        Thread clientThread = null;

        /// <summary>
        /// Prepares the form: picks the first serial type, shows the assembly version in the
        /// shell's help button text, and lists this host's IPv4 addresses for the server-mode tab.
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Index 0 is the "0~9" entry, so generated serial numbers count in decimal until the
            // user changes it.
            cbo_lsType.SelectedIndex = 0;
            metroShell1.HelpButtonText = " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string host_name = string.Empty;
            // Resolves this machine's own name to get every address bound to it, IPv4 and IPv6
            // alike.
            IPAddress[] ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress item in ip)
            {
                // The enum name "InterNetwork" is IPv4, so IPv6 addresses are left out of the
                // list.
                if (item.AddressFamily.ToString() == "InterNetwork")
                {
                    host_name += item.ToString() + "\r\n";
                }
            }
            // Each address is on its own line, so a host with two IPv4 addresses shows both in
            // lbl_IP.
            lbl_IP.Text = host_name;
        }

        /// <summary>
        /// Cancels the close while inventory or monitoring runs, because their threads still post
        /// to this form. Otherwise it closes whichever link is open. Any exception while closing is
        /// ignored, so the form still closes.
        /// </summary>
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Setting e.Cancel keeps the window open; the user has to stop the running mode
                // first.
                if (IsRead)
                {
                    MessageBox.Show("正在寻查，无法退出！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                else if (BlgServer)
                {
                    MessageBox.Show("正在监控，无法退出！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    //关闭所有连接端口
                    if (ReaderPort.IsOpen)
                    {
                        // Only the serial link is closed here; its DataReceived handler stays
                        // attached to the closed port.
                        ReaderPort.Close();
                    }
                    // The TCP receive thread is aborted only when the socket was connected, while it
                    // waits in Receive and before the socket is closed: Mono crashes aborting a
                    // thread that is throwing from a closed socket.
                    if (SocketPort.Connected)
                    {
                        clientThread.Abort();
                        SocketPort.Shutdown(SocketShutdown.Both);
                        SocketPort.Close();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closes whichever link AppConfig.SelPort names, then puts the controls back in the
        /// disconnected state. Connect is enabled again and inventory, power and writing are
        /// disabled.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            try
            {
                // SelPort is the link kind chosen in LogoFrm; "RS232" means serial, and any other
                // value is treated as TCP.
                if (AppConfig.SelPort == "RS232")
                {
                    if (ReaderPort.IsOpen)
                    {
                        ReaderPort.Close();
                        lbl_Status.Text = "状态：离线";
                        AppConfig.SendMsg(this, "断开连接成功");
                        gb_inv.Enabled = false;
                        gb_power.Enabled = false;
                    }
                }
                else
                {
                    if (SocketPort.Connected)
                    {
                        // The groups are disabled before the thread is aborted, so no button can
                        // send on the socket while it is shut down.
                        gb_inv.Enabled = false;
                        gb_power.Enabled = false;
                        clientThread.Abort();
                        SocketPort.Shutdown(SocketShutdown.Both);
                        SocketPort.Close();
                    }
                }
                // These lines run whether or not a link was open, so the buttons are reset even
                // when nothing was connected.
                gb_inv.Enabled = false;
                gb_power.Enabled = false;
                gb_write.Enabled = false;
                btn_Conn.Enabled = true;
                btn_close.Enabled = false;
            }
            catch (Exception ex)
            {
                // A failure is only shown; the buttons keep whatever state the try block had
                // reached.
                AppConfig.SendMsg(this, "断开错误，原因：" + ex.Message);
            }
        }

        private void btn_Conn_Click(object sender, EventArgs e)
        {
            ReaderOpen();
        }

        /// <summary>
        /// Opens the connect dialog and gives it the current port and socket. On OK it sends one
        /// fixed command frame and hands the reply to FinData, which unlocks the controls. The same
        /// bytes go over either link; only how the reply is read differs.
        /// </summary>
        private void ReaderOpen()
        {
            try
            {
                LogoFrm LogoFrm = new LogoFrm();
                LogoFrm.serialPort = ReaderPort;
                LogoFrm.SocketPort = SocketPort;
                if (LogoFrm.ShowDialog() == DialogResult.OK)
                {
                    // A fresh config object is needed because FinData writes version, address and
                    // power into it.
                    AppConfig.APPReaderConfig = new MReaderConfig();
                    // With ATType 0, the first reply on either link is routed to FinData.
                    ATType = 0;
                    byte[] reset = HexStringToByteArray("04FF211995");
                    if (AppConfig.SelPort == "RS232")
                    {
                        ReaderPort = LogoFrm.serialPort;
                        // Replies on the serial link arrive asynchronously through this handler,
                        // which passes them to FinData while ATType is 0.
                        ReaderPort.DataReceived += ReaderPort_DataReceived;
                        if (ReaderPort.IsOpen)
                        {
                            // Waits 80 ms after the dialog returns before sending.
                            System.Threading.Thread.Sleep(80);
                            ReaderPort.Write(reset, 0, reset.Length);
                        }
                        else
                        {
                            SetLog("串口已关闭，请检查是否设备正常");
                            AppConfig.SendMsg(this, "串口已关闭，请检查是否设备正常");
                        }
                    }
                    else
                    {
                        // Over TCP no receive thread runs yet, so the reply to the command is read
                        // inline below.
                        SocketPort = LogoFrm.SocketPort;
                        if (SocketPort.Connected)
                        {
                            SocketPort.Send(reset);
                            // Gives the reader 100 ms to answer before the blocking Receive.
                            System.Threading.Thread.Sleep(100);
                            byte[] Temp = new byte[1024];
                            int len = SocketPort.Receive(Temp);
                            if (len > 0)
                            {
                                byte[] data = new byte[len];
                                Array.Copy(Temp, data, len);
                                string strdata = BitConverter.ToString(data).Replace("-", "");
                                // The first byte counts the bytes after it; for example, "0D"
                                // gives 13 × 2 + 2 = 28 hex characters. Anything past that length
                                // in the same receive is dropped.
                                int longs = Convert.ToInt32(strdata.Substring(0, 2), 16) * 2 + 2;
                                string Crctemp = strdata.Substring(0, longs);
                                // If the CRC fails, FinData is not called and no receive thread
                                // starts, so the form stays in its disconnected state.
                                if (DLLCRC16.CheckCRC(Crctemp))
                                {
                                    FinData(Crctemp);
                                    // Started only after the handshake, so that from here on all
                                    // TCP replies go through StartRead and ATType.
                                    clientThread = new Thread(StartRead);
                                    clientThread.IsBackground = true;
                                    clientThread.Start();
                                }
                            }
                        }
                        else
                        {
                            SetLog("TCP已关闭，请检查是否设备正常");
                            AppConfig.SendMsg(this, "TCP已关闭，请检查是否设备正常");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A connect failure is only logged to the log tab; no message box is shown.
                SetLog("读写器连接异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Toggles inventory. Stopping only clears IsRead; ATSend sees that, leaves its loop and
        /// restores the button. Starting picks the command and the resend interval for the reader
        /// type, clears leftover input, and starts the sender thread and the elapsed-time timer.
        /// </summary>
        private void btIventoryG2_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsRead)
                {
                    // The button stays red on "停止中" until ATSend's final Invoke sets it back,
                    // which shows the sender thread has ended.
                    IsRead = false;
                    btIventoryG2.BackColor = Color.Red;
                    btIventoryG2.Text = "停止中";
                }
                else
                {
                    // SelReader is the reader type chosen at connect time. Any value not listed
                    // keeps the InvAT and InvTime left from before.
                    switch (AppConfig.SelReader)
                    {
                        case "322":
                            // InvTime is the gap in milliseconds that ATSend waits after the last
                            // received data before it sends again.
                            InvTime = 80;
                            if (rb_tid.Checked)
                            {
                                // The break inside the if skips the EPC assignment below, so TID
                                // mode keeps its own command.
                                InvAT = "0600010006FA34";
                                break;
                            }
                            InvAT = "040001DB4B";
                            break;
                        case "302":
                            InvTime = 20;
                            if (rb_tid.Checked)
                            {
                                InvAT = "08FF0104000006D74C";
                            }
                            else
                            {
                                InvAT = "06FF0104007EF3";
                            }
                            break;
                        case "5":
                            InvTime = 50;
                            if (rb_tid.Checked)
                            {
                                InvAT = "08FF0104000006D74C";
                            }
                            else
                            {
                                InvAT = "06FF0104007EF3";
                            }
                            break;
                        case "8":
                            InvTime = 200;
                            if (rb_tid.Checked)
                            {
                                InvAT = "08000104000006FDB1";
                            }
                            else
                            {
                                InvAT = "06000104FFD439";
                            }
                            break;
                        default:
                            break;
                    }
                    SetLog("询查AT指令：" + InvAT);

                    if (AppConfig.SelPort == "RS232")
                    {
                        // Bytes already waiting on the serial port are read and discarded, so an
                        // old reply is not parsed as an inventory frame. That includes bytes left
                        // unread after a power change.
                        int dr = ReaderPort.BytesToRead;
                        if (dr > 0)
                        {
                            byte[] stale = new byte[dr];
                            ReaderPort.Read(stale, 0, dr);
                        }
                    }
                    // TMs restarts the elapsed display, ATType 1 routes replies to USplitData, and
                    // _TemData is emptied so no partial frame from earlier joins the new data.
                    TMs = 0;
                    ATType = 1;
                    _TemData = "";
                    IsRead = true;
                    btIventoryG2.BackColor = Color.Lime;
                    btIventoryG2.Text = "停止询查";

                    // Power cannot be set during inventory; ATSend enables the group again when it
                    // stops.
                    gb_power.Enabled = false;
                    // A background thread does not keep the process alive if the form goes away
                    // while it runs.
                    ThreadATSend = new Thread(ATSend);
                    ThreadATSend.IsBackground = true;
                    ThreadATSend.Start();
                    // timer_inv ticks every 10 ms and adds to TMs while IsRead is true.
                    timer_inv.Start();
                }
            }
            catch (Exception ex)
            {
                IsRead = false;
                AppConfig.SendMsg(this, "询查错误，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// True while inventory runs. ATSend, USplitData and the form's checks read it, and
        /// ATSend's send errors clear it.
        /// </summary>
        bool IsRead = false;
        /// <summary>
        /// True between starting and stopping a write run; writeEpc_Tick sends only while it is
        /// set.
        /// </summary>
        bool IsWrite = false;
        /// <summary>
        /// Time of the last pass through USplitData's loop. The default value lies far in the past,
        /// so the first check in ATSend sends at once.
        /// </summary>
        DateTime ATDate = new DateTime();
        Thread ThreadATSend = null;
        /// <summary>
        /// Sender loop for inventory. It polls the clock and sends InvAT whenever more than InvTime
        /// ms have passed since ATDate. Only USplitData moves ATDate, so with InvTime 20 and no
        /// replies arriving, the frame goes out again after every 5 ms pause.
        /// </summary>
        private void ATSend()
        {
            while (IsRead)
            {
                // The command is resent once InvTime ms in all have passed since the last reply.
                if (DateTime.Now.Subtract(ATDate).TotalMilliseconds > InvTime)
                {
                    // The hex command is turned into bytes again on each send.
                    byte[] ATData = HexStringToByteArray(InvAT);
                    try
                    {
                        if (AppConfig.SelPort == "RS232")
                        { ReaderPort.Write(ATData, 0, ATData.Length); }
                        else
                        { SocketPort.Send(ATData); }
                    }
                    catch (Exception ex)
                    {
                        // A reader that is gone (its connection closed) ends inventory with the reason.
                        IsRead = false;
                        this.BeginInvoke((EventHandler)delegate
                        {
                            AppConfig.SendMsg(this, "询查错误，原因：" + ex.Message);
                        });
                    }
                    // Short pause after each send attempt, before the clock is checked again.
                    System.Threading.Thread.Sleep(5);
                }
            }
            // Invoke blocks until the UI thread has reset the button, so the thread ends only
            // after the form shows inventory as stopped.
            this.Invoke((EventHandler)delegate
            {
                InvAT = "";
                timer_inv.Stop();
                btIventoryG2.BackColor = Color.Transparent;
                btIventoryG2.Text = "开始询查";
                gb_power.Enabled = true;
            });
        }

        /// <summary>
        /// Runs on a serial-port worker thread. It reads everything currently buffered, turns it
        /// into one hex string, and routes it by ATType. Errors are swallowed, so one bad chunk
        /// does not stop later events.
        /// </summary>
        private void ReaderPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // After a power change (ATType 3), bytes are left unread while no inventory runs;
                // btIventoryG2_Click discards them when inventory starts.
                if (ATType == 3 && IsRead == false)
                {
                    return;
                }
                int len = ReaderPort.BytesToRead;
                if (len > 0)
                {
                    byte[] Temp = new byte[len];
                    ReaderPort.Read(Temp, 0, Temp.Length);
                    string strdata = BitConverter.ToString(Temp).Replace("-", "");
                    // Hex strings always have an even length, so this drops chunks of two bytes or
                    // fewer; a 2-byte chunk gives 4 characters and is ignored.
                    if (strdata.Length > 5)
                    {
                        if (ATType == 0)//链接电脑端
                        {
                            FinData(strdata);
                        }
                        else if (ATType == 1)
                        {
                            USplitData(strdata);
                        }
                        else if (ATType == 2)
                        {
                            WriteData(strdata);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// TCP receive loop, started after a good handshake. It has no exit of its own and ends
        /// only when the thread is aborted. Exceptions are swallowed and the loop receives again.
        /// </summary>
        private void StartRead()
        {
            while (true)
            {
                try
                {
                    // Every ATType value this form sets passes this test. With ATType 3 the data
                    // is received, but no branch below handles it.
                    if (ATType == 0 || ATType == 1 || ATType == 2 || ATType == 3)
                    {
                        // A new 70000-byte buffer is allocated for each receive; only the first
                        // len bytes are copied out.
                        byte[] data = new byte[70000];
                        int len = SocketPort.Receive(data);
                        if (len > 0)
                        {
                            byte[] Temp = new byte[len];
                            Array.Copy(data, Temp, len);
                            string strdata = BitConverter.ToString(Temp).Replace("-", "");
                            if (ATType == 0)//链接电脑端
                            {
                                FinData(strdata);
                            }
                            else if (ATType == 1)
                            {
                                USplitData(strdata);
                            }
                            else if (ATType == 2)
                            {
                                WriteData(strdata);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Collects inventory frames from the shared buffer, whether the bytes came from the serial
        /// event or from StartRead. Each good frame is split into tag entries according to the
        /// reader type, and each entry is sent to DefWndProc as a WM_SENDTAG string. A bad CRC or
        /// any parse error empties the whole buffer.
        /// </summary>
        void USplitData(string temp1)
        {
            _TemData += temp1;
            while (!string.IsNullOrEmpty(_TemData))
            {
                try
                {
                    // Once inventory stops, the rest of the buffer stays until the next start
                    // clears it.
                    if (IsRead == false)
                    {
                        return;
                    }
                    // ATDate moves on every pass, even when the frame is still incomplete, so any
                    // arriving data delays ATSend's next send.
                    ATDate = DateTime.Now;
                    // The first byte of a frame counts the bytes that follow it, so the frame
                    // spans that count × 2 + 2 hex characters. For example, a leading "05" gives 5
                    // × 2 + 2 = 12 characters. A frame that has not fully arrived is left in the
                    // buffer for the next receive, as in RealData.
                    int tLen = Convert.ToInt32(_TemData.Substring(0, 2), 16) * 2 + 2;
                    if (_TemData.Length < tLen)
                    {
                        return;
                    }
                    string CrcTemp = _TemData.Substring(0, tLen);
                    // crc16 over a whole frame, its own CRC included, gives "0" for an intact
                    // frame; that is the test used here.
                    if (DLLCRC16.crc16(CrcTemp) == "0")
                    {
                        // The frame is cut off the buffer before it is parsed, so a parse failure
                        // below cannot make it be read twice.
                        _TemData = _TemData.Substring(CrcTemp.Length, _TemData.Length - CrcTemp.Length);
                        string _UII = "";
                        // Defaults for reader types whose entries carry no such byte; the grid
                        // then shows "1" and "N/A".
                        string _PackID = "1";
                        string _Power = "N/A";
                        // Every entry of the frame is kept, and each one is sent to the grid.
                        List<string[]> _Tags = new List<string[]>();
                        switch (AppConfig.SelReader)
                        {
                            case "322":
                                // A frame of 12 hex characters or fewer holds no tag list. The
                                // method returns, and any later frames wait in the buffer for the
                                // next receive.
                                if (CrcTemp.Length <= 12)
                                {
                                    return;
                                }
                                if (ATType == 1 && IsRead == true)
                                {
                                    // For this type the tag count is byte 4 (characters 8–9), and
                                    // entries start at character 10. Each entry is a length byte
                                    // followed by that many bytes; for example, "0C" plus 24 hex
                                    // characters means the next entry starts 26 characters later.
                                    int CardNum = Convert.ToInt32(CrcTemp.Substring(8, 2), 16);
                                    string LeftStr = CrcTemp.Substring(10, CrcTemp.Length - 10);
                                    for (int i = 0; i < CardNum; i++)
                                    {
                                        try
                                        {
                                            int Lent = Convert.ToInt32(LeftStr.Substring(0, 2), 16) * 2;
                                            _UII = LeftStr.Substring(2, Lent);
                                            _Tags.Add(new string[] { _UII, _PackID, _Power });
                                            LeftStr = LeftStr.Substring(Lent + 2, LeftStr.Length - (Lent + 2));
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                break;
                            case "302":
                                if (ATType == 1 && IsRead == true)
                                {
                                    // Here the count is byte 5 and entries start at character 12.
                                    // Each entry also has one byte after its data, shown in
                                    // decimal as _Power; for example, "0C", 24 characters, then
                                    // "5A" gives power "90", and the next entry starts 28
                                    // characters on.
                                    int CardNum = Convert.ToInt32(CrcTemp.Substring(10, 2), 16);
                                    string LeftStr = CrcTemp.Substring(12, CrcTemp.Length - 12);
                                    for (int i = 0; i < CardNum; i++)
                                    {
                                        try
                                        {
                                            int Lent = Convert.ToInt32(LeftStr.Substring(0, 2), 16) * 2;
                                            _UII = LeftStr.Substring(2, Lent);
                                            _Power = Convert.ToInt32(LeftStr.Substring(Lent + 2, 2), 16).ToString();
                                            _Tags.Add(new string[] { _UII, _PackID, _Power });
                                            LeftStr = LeftStr.Substring(Lent + 4, LeftStr.Length - (Lent + 4));
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                break;
                            case "5":
                                // Frames of 14 hex characters or fewer carry no entries for this
                                // type; the method returns as above.
                                if (CrcTemp.Length <= 14)
                                {
                                    return;
                                }
                                if (ATType == 1 && IsRead == true)
                                {
                                    int CardNum = Convert.ToInt32(CrcTemp.Substring(8, 2), 16);
                                    string LeftStr = CrcTemp.Substring(10, CrcTemp.Length - 10);
                                    for (int i = 0; i < CardNum; i++)
                                    {
                                        // Only this type checks for a stop between entries, so a
                                        // long frame stops at the next entry once inventory ends.
                                        if (IsRead == false)
                                        {
                                            return;
                                        }
                                        try
                                        {
                                            int Lent = Convert.ToInt32(LeftStr.Substring(0, 2), 16) * 2;
                                            _UII = LeftStr.Substring(2, Lent);
                                            _Power = Convert.ToInt32(LeftStr.Substring(Lent + 2, 2), 16).ToString();
                                            _Tags.Add(new string[] { _UII, _PackID, _Power });
                                            LeftStr = LeftStr.Substring(Lent + 4, LeftStr.Length - (Lent + 4));
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                break;
                            case "8":
                                // Frames of 16 hex characters or fewer carry no entries for this
                                // type.
                                if (CrcTemp.Length <= 16)
                                {
                                    return;
                                }
                                if (ATType == 1 && IsRead == true)
                                {
                                    int CardNum = Convert.ToInt32(CrcTemp.Substring(10, 2), 16);
                                    string LeftStr = CrcTemp.Substring(12, CrcTemp.Length - 12);
                                    for (int i = 0; i < CardNum; i++)
                                    {
                                        try
                                        {
                                            int Lent = Convert.ToInt32(LeftStr.Substring(0, 2), 16) * 2;
                                            _UII = LeftStr.Substring(2, Lent);
                                            // Byte 4 becomes a 16-digit binary string; for
                                            // example, 0x05 gives 0000000000000101. The grid shows
                                            // it under the "天线号(16-1)" heading.
                                            _PackID = Convert.ToString(Convert.ToInt32(CrcTemp.Substring(8, 2), 16), 2).PadLeft(16, '0');
                                            _Power = Convert.ToInt32(LeftStr.Substring(Lent + 2, 2), 16).ToString();
                                            _Tags.Add(new string[] { _UII, _PackID, _Power });
                                            LeftStr = LeftStr.Substring(Lent + 4, LeftStr.Length - (Lent + 4));
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        // If no entry parsed, the loop ends and any later frames wait in the
                        // buffer for the next receive.
                        if (string.IsNullOrEmpty(_UII))
                            return;
                        foreach (string[] _Tag in _Tags)
                        {
                            _UII = _Tag[0];
                            string showdata = _UII;
                            // Conversion applies only in EPC mode, so TIDs always show as hex;
                            // ASCII wins when both boxes are ticked.
                            if (cbo_zascii.Checked && rb_tid.Checked == false)
                            {
                                showdata = RFIDConvert.HexStringToAscii(_UII);
                            }
                            else if (cbo_zcn.Checked && rb_tid.Checked == false)
                            {
                                showdata = RFIDConvert.GetChsFromHex(_UII);
                            }
                            // Field order is data, pack id, power, then the whole frame;
                            // DefWndProc splits on commas in that order.
                            string msgdata = showdata + "," + _Tag[1] + "," + _Tag[2] + "," + CrcTemp;
                            // Invoke runs on the UI thread, where SendMessage calls DefWndProc
                            // directly, so each tag is in the grid before the next one is sent.
                            this.Invoke((EventHandler)delegate
                            {
                                IntPtr Intptr = FindWindow(null, "UHFReaderDEMO");
                                if (Intptr != IntPtr.Zero)
                                {
                                    SendMessage(Intptr, WM_SENDTAG, IntPtr.Zero, msgdata);
                                }
                            });
                        }
                    }
                    else
                    {
                        // A CRC failure drops the entire buffer, including any good frames that
                        // came after the bad one.
                        _TemData = "";
                        return;
                    }
                }
                catch
                {
                    _TemData = "";
                    return;
                }
            }
        }
        /// <summary>
        /// Handles the two private tag messages on the UI thread and passes every other message to
        /// the base class. Each tag is merged into the grid's DataTable by its data value: a new
        /// value adds a row, and a known value raises its read count. Parse errors are swallowed.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == WM_SENDTAG)
            {
                try
                {
                    // Fields arrive as data, pack id, power and frame, in the order USplitData
                    // joins them.
                    string[] arrdata = Marshal.PtrToStringAnsi(m.LParam).Split(',');
                    string LData = arrdata[0];
                    string Lant = arrdata[1];
                    string Lrssi = arrdata[2];
                    string LAT = arrdata[3];
                    // The grid's own DataSource is the store; it is null at first and after the
                    // clear menu, and then a new table is built.
                    DataTable dt = dataGridInventory.DataSource as DataTable;
                    if (dt == null)
                    {
                        dt = new DataTable();
                        dt.Columns.Add("Lxh", Type.GetType("System.String"));
                        dt.Columns.Add("LData", Type.GetType("System.String"));
                        dt.Columns.Add("Lqty", Type.GetType("System.String"));
                        dt.Columns.Add("Lant", Type.GetType("System.String"));
                        dt.Columns.Add("Lrssi", Type.GetType("System.String"));
                        dt.Columns.Add("Ldate", Type.GetType("System.String"));
                        dt.Columns.Add("LAT", Type.GetType("System.String"));
                        DataRow drow = dt.NewRow();
                        // Numbering is row count plus one, so the first row is "1" and the tenth
                        // is "10".
                        drow["Lxh"] = (dt.Rows.Count + 1).ToString();
                        drow["LData"] = LData;
                        drow["Lqty"] = "1";
                        drow["Lant"] = Lant;
                        drow["Lrssi"] = Lrssi;
                        drow["Ldate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        drow["LAT"] = LAT;
                        dt.Rows.Add(drow);
                    }
                    else
                    {
                        // Doubling single quotes keeps the filter valid; for example, O'K becomes
                        // LData='O''K'.
                        DataRow[] resultrows = dt.Select("LData='" + LData.Replace("'", "''") + "'");
                        if (resultrows.Length == 0)
                        {
                            DataRow drow = dt.NewRow();
                            drow["Lxh"] = (dt.Rows.Count + 1).ToString();
                            drow["LData"] = LData;
                            drow["Lqty"] = "1";
                            drow["Lant"] = Lant;
                            drow["Lrssi"] = Lrssi;
                            drow["Ldate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            drow["LAT"] = LAT;
                            dt.Rows.Add(drow);
                        }
                        else
                        {
                            // The count is kept as a string, so it is parsed, raised and written
                            // back; Ldate keeps the time of the first read.
                            int Lqty = int.Parse(resultrows[0]["Lqty"].ToString());
                            Lqty++;
                            resultrows[0]["Lqty"] = Lqty.ToString();
                            resultrows[0]["Lant"] = Lant;
                            resultrows[0]["Lrssi"] = Lrssi;
                            resultrows[0]["LAT"] = LAT;
                        }
                    }
                    // This is checked before DataSource is set, so headers and widths are applied
                    // only once, when the table is first bound.
                    bool bound = dataGridInventory.DataSource != null;
                    // The total shows distinct data values, not reads.
                    lbl_Zqty.Text = dt.Rows.Count.ToString();
                    dataGridInventory.DataSource = dt;
                    if (bound == false)
                    {
                        dataGridInventory.Columns["Lxh"].HeaderText = "序号";
                        dataGridInventory.Columns["Lxh"].Width = 80;

                        dataGridInventory.Columns["LData"].HeaderText = "Data";
                        dataGridInventory.Columns["LData"].Width = 300;

                        dataGridInventory.Columns["Lqty"].HeaderText = "读取次数";
                        dataGridInventory.Columns["Lqty"].Width = 100;

                        dataGridInventory.Columns["Lant"].HeaderText = "天线号(16-1)";
                        dataGridInventory.Columns["Lant"].Width = 150;

                        dataGridInventory.Columns["Lrssi"].HeaderText = "RSSI(信号强度)";
                        dataGridInventory.Columns["Lrssi"].Width = 150;

                        dataGridInventory.Columns["Ldate"].HeaderText = "初次读取时间";
                        dataGridInventory.Columns["Ldate"].Width = 180;

                        dataGridInventory.Columns["LAT"].HeaderText = "完整AT指令";
                        dataGridInventory.Columns["LAT"].Width = 200;
                    }
                }
                catch
                { }
            }
            else if (m.Msg == WM_Real)
            {
                try
                {
                    // Server-mode messages add the client's ip:port as a fourth field, before the
                    // frame.
                    string[] arrdata = Marshal.PtrToStringAnsi(m.LParam).Split(',');
                    string LData = arrdata[0];
                    string Lant = arrdata[1];
                    string Lrssi = arrdata[2];
                    string LIP = arrdata[3];
                    string LAT = arrdata[4];
                    DataTable dt = dataGridreal.DataSource as DataTable;
                    if (dt == null)
                    {
                        dt = new DataTable();
                        dt.Columns.Add("Lxh", Type.GetType("System.String"));
                        dt.Columns.Add("LData", Type.GetType("System.String"));
                        dt.Columns.Add("Lqty", Type.GetType("System.String"));
                        dt.Columns.Add("Lant", Type.GetType("System.String"));
                        dt.Columns.Add("Lrssi", Type.GetType("System.String"));
                        dt.Columns.Add("Ldate", Type.GetType("System.String"));
                        dt.Columns.Add("LIP", Type.GetType("System.String"));
                        dt.Columns.Add("LAT", Type.GetType("System.String"));
                        DataRow drow = dt.NewRow();
                        drow["Lxh"] = (dt.Rows.Count + 1).ToString();
                        drow["LData"] = LData;
                        drow["Lqty"] = "1";
                        drow["Lant"] = Lant;
                        drow["Lrssi"] = Lrssi;
                        drow["Ldate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        drow["LIP"] = LIP;
                        drow["LAT"] = LAT;
                        dt.Rows.Add(drow);
                    }
                    else
                    {
                        DataRow[] resultrows = dt.Select("LData='" + LData.Replace("'", "''") + "'");
                        if (resultrows.Length == 0)
                        {
                            DataRow drow = dt.NewRow();
                            drow["Lxh"] = (dt.Rows.Count + 1).ToString();
                            drow["LData"] = LData;
                            drow["Lqty"] = "1";
                            drow["Lant"] = Lant;
                            drow["Lrssi"] = Lrssi;
                            drow["Ldate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            drow["LIP"] = LIP;
                            drow["LAT"] = LAT;
                            dt.Rows.Add(drow);
                        }
                        else
                        {
                            int Lqty = int.Parse(resultrows[0]["Lqty"].ToString());
                            Lqty++;
                            resultrows[0]["Lqty"] = Lqty.ToString();
                            resultrows[0]["Lant"] = Lant;
                            resultrows[0]["Lrssi"] = Lrssi;
                            resultrows[0]["LAT"] = LAT;
                        }
                    }
                    bool bound = dataGridreal.DataSource != null;
                    // _RealSum counts every message, while lbl_realCount shows the number of
                    // distinct rows.
                    _RealSum++;
                    lbl_realSum.Text = _RealSum.ToString();
                    lbl_realCount.Text = dt.Rows.Count.ToString();
                    dataGridreal.DataSource = dt;
                    if (bound == false)
                    {
                        dataGridreal.Columns["Lxh"].HeaderText = "序号";
                        dataGridreal.Columns["Lxh"].Width = 60;

                        dataGridreal.Columns["LData"].HeaderText = "Data";
                        dataGridreal.Columns["LData"].Width = 300;

                        dataGridreal.Columns["Lqty"].HeaderText = "读取次数";
                        dataGridreal.Columns["Lqty"].Width = 88;

                        dataGridreal.Columns["Lant"].HeaderText = "天线号(16-1)";
                        dataGridreal.Columns["Lant"].Width = 125;

                        dataGridreal.Columns["Lrssi"].HeaderText = "RSSI(信号强度)";
                        dataGridreal.Columns["Lrssi"].Width = 136;

                        dataGridreal.Columns["Ldate"].HeaderText = "初次读取时间";
                        dataGridreal.Columns["Ldate"].Width = 150;
                        dataGridreal.Columns["LIP"].HeaderText = "客户端IP端口";
                        dataGridreal.Columns["LIP"].Width = 150;

                        dataGridreal.Columns["LAT"].HeaderText = "完整AT指令";
                        dataGridreal.Columns["LAT"].Width = 200;
                    }
                }
                catch
                { }
            }
            else
                base.DefWndProc(ref m);
        }
        /// <summary>
        /// Handles the reply to the connect command on the UI thread; Invoke from the UI thread
        /// itself runs at once. It stores version, address and power, then enables the working
        /// controls. A reply too short for these fields throws, shows the message, and leaves the
        /// controls disabled.
        /// </summary>
        private void FinData(string temp)
        {
            this.Invoke((EventHandler)delegate
            {
                SetLog("接收AT指令：" + temp);
                try
                {
                    // Version is characters 8–11 and the reader address is characters 2–3;
                    // writeEpc_Tick uses the address in every write frame.
                    AppConfig.APPReaderConfig.version = temp.Substring(8, 4).PadLeft(2, '0');
                    AppConfig.APPReaderConfig.adr = temp.Substring(2, 2).PadLeft(2, '0');
                    // Power is the byte at characters 20–21, read as hex; for example, "1E" gives
                    // 30, the top of integerPower's range.
                    AppConfig.APPReaderConfig.Power = int.Parse(temp.Substring(20, 2).PadLeft(2, '0'), System.Globalization.NumberStyles.HexNumber);
                    integerPower.Value = AppConfig.APPReaderConfig.Power;
                    gb_inv.Enabled = true;
                    gb_power.Enabled = true;
                    gb_write.Enabled = true;
                    btn_Conn.Enabled = false;
                    btn_close.Enabled = true;
                    // A one-character reader type gets a "系列" suffix, so "5" shows as "DS5系列" and
                    // "322" as "DS322".
                    lbl_Status.Text = "状态：连接成功_" + AppConfig.SelPort + "_DS" + (AppConfig.SelReader.Length == 1 ? AppConfig.SelReader + "系列" : AppConfig.SelReader);
                }
                catch (Exception ex)
                {
                    SetLog(ex.Message);
                    AppConfig.SendMsg(this, ex.Message);
                }
            });
        }
        /// <summary>
        /// Row of lv_writeData being written. Generating, importing and starting a write set it
        /// back to 0; each successful reply moves it on.
        /// </summary>
        int LwriteIndex = 0;
        /// <summary>
        /// Handles a write reply on the UI thread. Byte 3 is the status. "00" marks the current row
        /// "Y" and selects the next one, and other codes are logged with a description. On a
        /// failure the row stays current, so the next timer tick writes it again.
        /// </summary>
        private void WriteData(string temp)
        {
            this.Invoke((EventHandler)delegate
            {
                SetLog("接收AT指令：" + temp);

                try
                {
                    string ec = temp.Substring(6, 2);
                    if (ec == "00")
                    {
                        //写入操作成功
                        lv_writeData.Items[LwriteIndex].SubItems[4].Text = "Y";
                        LwriteIndex++;
                        if (lv_writeData.Items.Count > LwriteIndex)
                        {
                            lv_writeData.Items[LwriteIndex].EnsureVisible();
                            lv_writeData.Items[LwriteIndex].Selected = true;
                        }
                        else
                        {
                            // IsWrite is still true here, so this call switches writing off. It comes
                            // before the message, as the write timer ticks on while a message box is open.
                            btn_write_Click(null, null);
                            AppConfig.SendMsg(this, "已全部写完");
                        }
                    }
                    else
                    {
                        SetLog(GetReturnCodeDesc(Convert.ToInt32(ec, 16)));
                    }
                }
                catch (Exception ex)
                {
                    SetLog(ex.Message);
                    AppConfig.SendMsg(this, ex.Message);
                }
            });
        }
        /// <summary>
        /// Can be called from any thread, since it always Invokes on txt_Log. Each entry gets a
        /// timestamp, and the caret is moved to the end so the box scrolls to the newest line.
        /// </summary>
        private void SetLog(string msg)
        {
            txt_Log.Invoke((EventHandler)delegate
            {
                txt_Log.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + msg + "\r\n";
                txt_Log.SelectionStart = txt_Log.Text.Length;
                txt_Log.ScrollToCaret();
            });
        }

        /// <summary>
        /// 十六进制字符串转字节数组
        /// </summary>
        /// <param name="s">十六进制字符串</param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(String s)
        {
            // Spaces are removed first, so "04 FF" gives {0x04, 0xFF}. An odd number of digits
            // makes the last Substring throw, and a non-hex pair throws a FormatException.
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        /// <summary>
        /// 错误码描述
        /// </summary>
        /// <param name="cmdRet"></param>
        /// <returns></returns>
        private string GetReturnCodeDesc(int cmdRet)
        {
            // 0x26 shares the success text with 0x00.
            switch (cmdRet)
            {
                case 0x00:
                case 0x26:
                    return "操作成功";
                case 0x01:
                    return "询查时间结束前返回";
                case 0x02:
                    return "指定的询查时间溢出";
                case 0x03:
                    return "本条消息之后，还有消息";
                case 0x04:
                    return "读写模块存储空间已满";
                case 0x05:
                    return "访问密码错误";
                case 0x09:
                    return "销毁密码错误";
                case 0x0a:
                    return "销毁密码不能为全0";
                case 0x0b:
                    return "电子标签不支持该命令";
                case 0x0c:
                    return "对该命令，访问密码不能为全0";
                case 0x0d:
                    return "电子标签已经被设置了读保护，不能再次设置";
                case 0x0e:
                    return "电子标签没有被设置读保护，不需要解锁";
                case 0x10:
                    return "有字节空间被锁定，写入失败";
                case 0x11:
                    return "不能锁定";
                case 0x12:
                    return "已经锁定，不能再次锁定";
                case 0x13:
                    return "参数保存失败,但设置的值在读写模块断电前有效";
                case 0x14:
                    return "无法调整";
                case 0x15:
                    return "询查时间结束前返回";
                case 0x16:
                    return "指定的询查时间溢出";
                case 0x17:
                    return "本条消息之后，还有消息";
                case 0x18:
                    return "读写模块存储空间已满";
                case 0x19:
                    return "电子不支持该命令或者访问密码不能为0";
                case 0x1a:
                    return "标签自定义功能执行错误";
                case 0xf8:
                    return "检测天线错误";
                case 0xf9:
                    return "命令执行出错";
                case 0xfA:
                    return "有电子标签，但通信不畅，无法操作";
                case 0xfb:
                    return "无电子标签可操作";
                case 0xfc:
                    return "电子标签返回错误代码";
                case 0xfd:
                    return "命令长度错误";
                case 0xfe:
                    return "不合法的命令";
                case 0xff:
                    return "参数错误";
                case 0x30:
                    return "通讯错误";
                case 0x31:
                    return "CRC校验错误";
                case 0x32:
                    return "返回数据长度有错误";
                case 0x33:
                    return "通讯繁忙，设备正在执行其他指令";
                case 0x34:
                    return "繁忙，指令正在执行";
                case 0x35:
                    return "端口已打开";
                case 0x36:
                    return "端口已关闭";
                case 0x37:
                    return "无效句柄";
                case 0x38:
                    return "无效端口";
                case 0xee:
                    return "命令代码错误";
                default:
                    break;
            }
            // Unknown codes come back as bare lowercase hex; for example, 42 gives "2a".
            return Convert.ToString(cmdRet, 16);
        }
        /// <summary>
        /// 错误码描述
        /// </summary>
        /// <param name="cmdRet">错误码</param>
        /// <returns></returns>
        private string GetErrorCodeDesc(int cmdRet)
        {
            // Maps a tag error code to text; an unknown code gives an empty string.
            switch (cmdRet)
            {
                case 0x00:
                    return "其它错误";
                case 0x03:
                    return "存储器超限或不被支持的PC值";
                case 0x04:
                    return "存储器锁定";
                case 0x0B:
                    return "电源不足";
                case 0x0F:
                    return "非特定错误";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Partial-frame buffer shared by USplitData and RealData; clearing inventory, clearing the
        /// monitor grid, and starting either mode all empty it.
        /// </summary>
        string _TemData = string.Empty;
        /// <summary>
        /// Lock object ServiceClient holds around RealData, one client at a time.
        /// </summary>
        readonly object _RealLock = new object();
        /// <summary>
        /// Number of server-mode tag messages since monitoring started.
        /// </summary>
        int _RealSum = 0;

        /// <summary>
        /// Hex command ATSend sends; emptied when the sender thread ends.
        /// </summary>
        string InvAT = string.Empty;
        /// <summary>
        /// Resend gap in milliseconds; btIventoryG2_Click sets it for each reader type.
        /// </summary>
        int InvTime = 20;
        /// <summary>
        /// Routing state for received data: 0 handshake, 1 inventory, 2 write, 3 after a power
        /// change.
        /// </summary>
        int ATType = 0;
        /// <summary>
        /// Elapsed inventory time shown in lbl_zms, advanced by timer_inv.
        /// </summary>
        int TMs = 0;
        /// <summary>
        /// Unbinding the grid makes DefWndProc build a fresh table and set up the headers again on
        /// the next tag.
        /// </summary>
        private void 清空数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _TemData = "";
            dataGridInventory.DataSource = null;
            TMs = 0;
            lbl_Zqty.Text = "0";
            lbl_zms.Text = "0";
        }

        /// <summary>
        /// Calls the toggle handler of whichever mode is on, which stops it; only the first running
        /// mode in this order is stopped.
        /// </summary>
        private void metroShell1_SelectedTabChanged(object sender, EventArgs e)
        {
            if (IsRead == true)
            {
                btIventoryG2_Click(sender, e);
            }
            else if (BlgServer == true)
            {
                btn_real_Click(sender, e);
            }
            else if (IsWrite == true)
            {
                btn_write_Click(sender, e);
            }
        }

        /// <summary>
        /// The generator runs inside Task.Run but Invokes straight back to the UI thread, so the
        /// work runs there. This catch sees only failures to start the task; generator errors are
        /// caught inside the generator itself.
        /// </summary>
        private void btn_generate_Click(object sender, EventArgs e)
        {
            try
            {
                LwriteIndex = 0;
                if (cbo_NoLS.Checked)
                {
                    Task.Run(() =>
                    {
                        NoLSWriteDataGenerate();
                    });
                }
                else
                {
                    Task.Run(() =>
                    {
                        WriteDataGenerate();
                    });
                }
            }
            catch (Exception ex)
            {
                AppConfig.SendMsg(this, "数据生成错误，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Fills lv_writeData with in_sum values, each repeated in_copy times. Each value is the
        /// prefix with its trailing serial digits replaced by a counter, followed by the suffix. In
        /// hex mode (ASCII box unticked), prefix plus suffix must be hex digits and a multiple of 4
        /// characters long, so that they fill whole 16-bit words.
        /// </summary>
        private void WriteDataGenerate()
        {
            this.Invoke((EventHandler)delegate
            {
                try
                {
                    string q = txt_q.Text.Trim();
                    string h = txt_h.Text.Trim();
                    string s = string.Format("{0}{1}", q, h);
                    if (!cbo_hex.Checked)
                    {
                        var notHexNum = @"([^A-Fa-f0-9]|\s+?)+";
                        // The pattern matches any non-hex character or any whitespace; for
                        // example, "E200 12" is rejected because of its space.
                        if (Regex.IsMatch(s, notHexNum))
                        {
                            AppConfig.SendMsg(this, "非16进制字符不能生成，请遵守0~9 A~F 生成规则！");
                            return;
                        }
                        // For example, "E2001234" passes with 8 characters, while "E20012" with 6
                        // is rejected.
                        if (s.Length % 4 != 0)
                        {
                            AppConfig.SendMsg(this, "长度必须为4的倍数(1234,12345678)");
                            return;
                        }
                    }
                    btn_generate.Enabled = false;
                    btn_import.Enabled = false;
                    lv_writeData.Items.Clear();
                    // The counter starts from the prefix's last character read as hex, so a prefix
                    // ending in "7" starts at 7. In ASCII mode this still runs, so a last
                    // character that is not a hex digit throws and the error is shown.
                    int ls = Convert.ToInt32(q.Substring(q.Length - 1, 1), 16);
                    for (int i = 1; i <= in_sum.Value; i++)
                    {
                        // When the counter reaches a number of two or more digits ending in 0, it
                        // reads that many trailing characters of q again and adds 1. For example,
                        // after E2001239 the counter is 10, "39" is read and 40 gives E2001240.
                        // After E2001299 the counter is 100, "299" gives 300 and the next value is
                        // E2001300.
                        if (ls.ToString().Length >= 2 && ls.ToString().Substring(ls.ToString().Length - 1, 1) == "0")
                        {
                            string lsnum = q.Substring(q.Length - ls.ToString().Length, ls.ToString().Length);
                            if (cbo_lsType.SelectedIndex == 1)
                            {
                                //16进制
                                ls = Convert.ToInt32(lsnum, 16);
                            }
                            else
                            {
                                //10进制
                                ls = int.Parse(lsnum);
                            }
                            ls++;
                        }
                        // In hex type the counter is written with lowercase digits; the list
                        // upper-cases them when adding the row.
                        string lsstr = ls.ToString();
                        if (cbo_lsType.SelectedIndex == 1)
                        {
                            //16进制
                            lsstr = Convert.ToString(ls, 16);
                        }
                        string ASCII = "";
                        // The counter text replaces as many trailing prefix characters as it has
                        // digits, and then the suffix is appended.
                        s = string.Format("{0}{1}{2}", q.Substring(0, q.Length - lsstr.Length), lsstr, h);

                        // q keeps the current serial, so the reread above carries the higher
                        // digits forward.
                        q = string.Format("{0}{1}", q.Substring(0, q.Length - lsstr.Length), lsstr);

                        // In ASCII mode the text goes to the ASCII column and its hex form becomes
                        // the data to write.
                        if (cbo_hex.Checked)
                        {
                            ASCII = s;
                            s = RFIDConvert.AsciiToHexString(s);
                        }
                        for (int c = 0; c < in_copy.Value; c++)
                        {
                            lv_writeData.Items.Add(new ListViewItem(new string[]{ (lv_writeData.Items.Count+1).ToString(),
                            ASCII.ToUpper(), s.ToUpper(), s.Length.ToString(),"N"}));
                        }

                        ls++;
                    }
                    // in_sum and in_copy are at least 1, so at least one row exists to scroll to.
                    lv_writeData.Items[lv_writeData.Items.Count - 1].EnsureVisible();
                }
                catch (Exception ex)
                {
                    AppConfig.SendMsg(this, "数据生成错误，原因：" + ex.Message);
                }
                // Reached after success and after a caught error alike; the early returns above
                // come before the buttons were disabled.
                btn_generate.Enabled = true;
                btn_import.Enabled = true;
            });
        }
        /// <summary>
        /// Same checks as WriteDataGenerate, but without a counter: every one of the in_sum ×
        /// in_copy rows holds prefix plus suffix unchanged.
        /// </summary>
        private void NoLSWriteDataGenerate()
        {
            this.Invoke((EventHandler)delegate
            {
                try
                {
                    string q = txt_q.Text.Trim();
                    string h = txt_h.Text.Trim();
                    string s = string.Format("{0}{1}", q, h);
                    if (!cbo_hex.Checked)
                    {
                        var notHexNum = @"([^A-Fa-f0-9]|\s+?)+";
                        if (Regex.IsMatch(s, notHexNum))
                        {
                            AppConfig.SendMsg(this, "非16进制字符不能生成，请遵守0~9 A~F 生成规则！");
                            return;
                        }
                        if (s.Length % 4 != 0)
                        {
                            AppConfig.SendMsg(this, "长度必须为4的倍数(1234,12345678)");
                            return;
                        }
                    }
                    btn_generate.Enabled = false;
                    btn_import.Enabled = false;
                    lv_writeData.Items.Clear();
                    // Every value is the same conversion of prefix + suffix, made once.
                    string ASCII = "";
                    if (cbo_hex.Checked)
                    {
                        ASCII = s;
                        s = RFIDConvert.AsciiToHexString(s);
                    }
                    for (int i = 1; i <= in_sum.Value; i++)
                    {
                        for (int c = 0; c < in_copy.Value; c++)
                        {
                            lv_writeData.Items.Add(new ListViewItem(new string[]{ (lv_writeData.Items.Count+1).ToString(),
                            ASCII.ToUpper(), s.ToUpper(), s.Length.ToString(),"N"}));
                        }
                    }
                    lv_writeData.Items[lv_writeData.Items.Count - 1].EnsureVisible();
                }
                catch (Exception ex)
                {
                    AppConfig.SendMsg(this, "数据生成错误，原因：" + ex.Message);
                }
                btn_generate.Enabled = true;
                btn_import.Enabled = true;
            });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            lv_writeData.Items.Clear();
        }

        /// <summary>
        /// Reads a .csv or .txt file into lv_writeData. The file is parsed on a task, but the UI
        /// thread waits for it, so the window stays busy until parsing ends. Rows are appended
        /// after any already in the list.
        /// </summary>
        private void btn_import_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "导入文件|*.csv;*.txt";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    LwriteIndex = 0;
                    Task<List<MImportData>> task = Task.Run<List<MImportData>>(() =>
                    {
                        // The first flag is true when the ASCII box is unticked, which tells
                        // GetFileData that the file already holds hex.
                        return GetFileData(openFileDialog.FileName, !cbo_hex.Checked, cbo_import_for.Checked, cbo_qty.Checked);
                    });
                    // Wait rethrows a parse failure as an AggregateException, which the catch
                    // below shows.
                    task.Wait();
                    List<MImportData> list = task.Result;
                    for (int i = 0; i < list.Count; i++)
                    {
                        lv_writeData.Items.Add(new ListViewItem(new string[]{ (lv_writeData.Items.Count+1).ToString(),
                        list[i].LASCII,  list[i].LEPC, list[i].LEPC.Length.ToString(),"N"}));
                    }
                    lv_writeData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    // If the list view ends up empty, the index is -1; that throws and the catch
                    // shows the message.
                    lv_writeData.Items[lv_writeData.Items.Count - 1].EnsureVisible();
                    btn_generate.Enabled = true;
                    btn_import.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Parses the import file. The first line is skipped as a header, and blank lines are
        /// skipped. With Import_for, each line is value,count and the value is repeated count
        /// times. Otherwise, with Import_qty, each line is base,count and gets serials 001, 002 and
        /// so on. Without either flag, each line is one value. Import_for wins when both flags are
        /// set.
        /// </summary>
        private List<MImportData> GetFileData(string FileName, bool hex, bool Import_for, bool Import_qty)
        {
            List<MImportData> list = new List<MImportData>();
            using (StreamReader objReader = new StreamReader(FileName))
            {
                objReader.ReadLine();

                while (!objReader.EndOfStream)
                {
                    string ASCII = "";
                    string line = objReader.ReadLine();
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }
                    if (Import_for)//第一列是ASCII 二列是数量
                    {
                        string[] Temarry = line.Split(',');
                        // A line with no comma has no second field, so the index throws and the
                        // whole import fails.
                        if (string.IsNullOrEmpty(Temarry[1]))
                        {
                            continue;
                        }
                        int qty = int.Parse(Temarry[1]);
                        string s = Temarry[0].Trim();
                        for (int i = 0; i < qty; i++)
                        {
                            string ss = s;
                            if (!hex)
                            {
                                // Converted when the file holds text; the text itself goes to the
                                // ASCII column.
                                ASCII = s;
                                ss = RFIDConvert.AsciiToHexString(s);
                            }
                            MImportData Data = new MImportData();
                            Data.LASCII = ASCII;
                            Data.LEPC = ss;
                            list.Add(Data);
                        }
                    }
                    else if (Import_qty)//生成流水
                    {
                        string[] Temarry = line.Split(',');
                        if (string.IsNullOrEmpty(Temarry[1]))
                        {
                            continue;
                        }
                        int qty = int.Parse(Temarry[1]);
                        string s = Temarry[0].Trim();
                        int p_qty = 1;
                        for (int i = 0; i < qty; i++)
                        {
                            // The serial is padded to at least three digits, and the result is
                            // padded on the left with zeros to a multiple of 4. For example, base
                            // "AB1" with serial 1 gives "AB1001" (6 characters) and then
                            // "00AB1001". The loop allows up to five zeros, more than the three
                            // that any length needs.
                            string fs = string.Format("{0}{1}", s, p_qty.ToString().PadLeft(3, '0'));
                            for (int h = 0; h < 5; h++)
                            {
                                if (fs.Length % 4 != 0)
                                {
                                    fs = fs.Insert(0, "0");
                                }
                                if (fs.Length % 4 == 0)
                                {
                                    break;
                                }
                            }
                            MImportData Data = new MImportData();
                            // ASCII is never set in this mode, so these rows have an empty ASCII
                            // column.
                            Data.LASCII = ASCII;
                            Data.LEPC = fs;
                            list.Add(Data);
                            p_qty++;
                        }
                    }
                    else
                    {
                        if (!hex)
                        {
                            ASCII = line;
                            line = RFIDConvert.AsciiToHexString(line);
                        }
                        MImportData Data = new MImportData();
                        Data.LASCII = ASCII;
                        Data.LEPC = line;
                        list.Add(Data);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Toggles writing. With an empty list it refuses. Stopping disables the timer and unlocks
        /// the generator group. Starting routes replies to WriteData, restarts at the first row,
        /// and sets the tick interval from in_ms.
        /// </summary>
        private void btn_write_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_writeData.Items.Count <= 0)
                {
                    AppConfig.SendMsg(this, "写入的数据不能为空！");
                    return;
                }
                if (IsWrite)
                {
                    gbo_GData.Enabled = true;
                    writeEpc.Enabled = false;
                    IsWrite = false;
                    btn_write.Text = "开始写入";
                }
                else
                {
                    gbo_GData.Enabled = false;
                    ATType = 2;
                    LwriteIndex = 0;
                    // in_ms is limited to 1–10 seconds, so the interval is 1000–10000 ms; for
                    // example, the default 2 gives 2000.
                    writeEpc.Interval = in_ms.Value * 1000;
                    writeEpc.Enabled = true;
                    IsWrite = true;
                    btn_write.Text = "停止写入";
                }
            }
            catch (Exception ex)
            {
                IsWrite = false;
                AppConfig.SendMsg(this, "数据写入错误，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Sends one write frame for the current row on each tick, over the active link; WriteData
        /// decides from the reply whether the row moves on. The frame is address, a fixed "04", the
        /// word count, the password and the data; a length byte goes in front and the CRC at the
        /// end.
        /// </summary>
        private void writeEpc_Tick(object sender, EventArgs e)
        {
            if (IsWrite)
            {
                try
                {
                    string s = lv_writeData.Items[LwriteIndex].SubItems[2].Text;
                    // Word count is hex characters / 4, as two hex digits. For example, 24 hex
                    // characters gives 6 words, written "06", and 40 gives 10, written "0A".
                    string wordLen = (s.Length / 4).ToString("X2");
                    string ss = string.Format("{0}04{1}{2}{3}", AppConfig.APPReaderConfig.adr, wordLen, txt_pwd.Text.Trim(), s);
                    // The length byte counts the bytes after it, CRC included. For example,
                    // address "00", password "00000000" and 24 data characters make ss 38
                    // characters, or 19 bytes, so the length is 21 and is written as "15".
                    string temp = string.Format("{0}{1}", (ss.Length / 2 + 2).ToString("X2"), ss);
                    string writeAT = string.Format("{0}{1}", temp, DLLCRC16.crc16(temp));
                    byte[] wtd = HexStringToByteArray(writeAT);
                    if (AppConfig.SelPort == "RS232")
                    {
                        ReaderPort.Write(wtd, 0, wtd.Length);
                    }
                    else
                    {
                        SocketPort.Send(wtd);
                    }
                    // Pauses the UI thread for 100 ms before the frame is logged.
                    System.Threading.Thread.Sleep(100);
                    SetLog("数据写入AT指令：" + writeAT);
                }
                catch (Exception ex)
                {
                    IsWrite = false;
                    AppConfig.SendMsg(this, "数据写入错误，原因：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Refused while inventory runs, because the grid is still changing. The grid's rows are
        /// copied into a new table whose column names are the header texts, and ExcelHelper writes
        /// that table to the chosen file.
        /// </summary>
        private void 导出EXCELToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (IsRead == true)
            {
                MessageBox.Show("请先停止询查，再导出数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "保存";
                sfd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";
                sfd.FileName = "询查记录.xls";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    DataTable myTable = new DataTable();
                    for (int i = 0; i < dataGridInventory.Columns.Count; i++)
                    {
                        myTable.Columns.Add(dataGridInventory.Columns[i].HeaderText);
                    }
                    for (int i = 0; i < dataGridInventory.Rows.Count; i++)
                    {
                        DataRow myTempRow = myTable.NewRow();
                        for (int j = 0; j < dataGridInventory.Columns.Count; j++)
                        {
                            myTempRow[j] = dataGridInventory.Rows[i].Cells[j].Value;
                        }
                        myTable.Rows.Add(myTempRow);
                    }
                    ExportExcel(myTable, sfd.FileName);
                    MessageBox.Show("导出成功！", "系统提示");
                }
            }
        }
        /// <summary>
        /// Returns RenderToExcel's result; the export handlers show their success message without
        /// reading it.
        /// </summary>
        private bool ExportExcel(DataTable dt, string FileName)
        {
            ExcelHelper Export = new ExcelHelper();
            return Export.RenderToExcel(dt, FileName);
        }
        /// <summary>
        /// Copies every row of lv_writeData, using its column texts as names, into a table and
        /// writes it to the chosen file.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "保存";
            sfd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";
            sfd.FileName = "数据生成记录.xlsx";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                DataTable myTable = new DataTable();
                for (int i = 0; i < lv_writeData.Columns.Count; i++)
                {
                    myTable.Columns.Add(lv_writeData.Columns[i].Text);
                }
                for (int i = 0; i < lv_writeData.Items.Count; i++)
                {
                    DataRow myTempRow = myTable.NewRow();
                    for (int j = 0; j < lv_writeData.Columns.Count; j++)
                    {
                        myTempRow[j] = lv_writeData.Items[i].SubItems[j].Text;
                    }
                    myTable.Rows.Add(myTempRow);
                }
                ExportExcel(myTable, sfd.FileName);
                MessageBox.Show("导出成功！", "系统提示");
            }
        }

        /// <summary>
        /// Sends the power value from integerPower to the reader. It is refused while writing is
        /// on, since the write replies also arrive through the ATType routing. ATType 3 keeps the
        /// reply away from FinData, USplitData and WriteData.
        /// </summary>
        private void btn_power_Click(object sender, EventArgs e)
        {
            if (IsWrite)
            {
                return;
            }
            try
            {
                ATType = 3;
                // The 0–30 range fits in two hex digits; for example, 30 becomes "1E".
                string ss = integerPower.Value.ToString("X2");
                string p = "05002F" + ss;
                // The leading 05 follows the length rule: after it come 00, 2F and the power byte,
                // plus the 2 CRC bytes, which makes 5.
                byte[] wtd = HexStringToByteArray(p + DLLCRC16.crc16(p));
                if (AppConfig.SelPort == "RS232")
                {
                    if (ReaderPort.IsOpen)
                    {
                        ReaderPort.Write(wtd, 0, wtd.Length);
                    }
                    else
                    {
                        SetLog("串口已关闭，请检查是否设备正常");
                        AppConfig.SendMsg(this, "串口已关闭，请检查是否设备正常");
                        // A closed port sets nothing, so 设置成功 is not shown.
                        return;
                    }
                }
                else
                {
                    if (SocketPort.Connected)
                    {
                        // The reply is taken by the receive thread StartRead, which is already waiting
                        // in Receive.
                        SocketPort.Send(wtd);
                    }
                    else
                    {
                        SetLog("TCP已关闭，请检查是否设备正常");
                        AppConfig.SendMsg(this, "TCP已关闭，请检查是否设备正常");
                        return;
                    }
                }
                // Shown once the frame is sent; the reader's reply is not checked.
                AppConfig.SendMsg(this, "设置成功");
            }
            catch (Exception ex)
            {
                AppConfig.SendMsg(this, "设置错误，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Adds the 10 ms Interval on each tick, so the display is tick count × 10, not measured
        /// clock time.
        /// </summary>
        private void timer_inv_Tick(object sender, EventArgs e)
        {
            if (IsRead)
            {
                TMs += timer_inv.Interval;
                lbl_zms.Text = TMs.ToString();
            }
        }


        /// <summary>
        /// True while the server-mode listener runs; RealData stops parsing as soon as it is
        /// cleared.
        /// </summary>
        bool BlgServer = false;
        /// <summary>
        /// Toggles server mode. Stopping closes every client socket held in the 100 slots, ends the
        /// listener, and unlocks the settings. Starting clears the buffer and the counters and
        /// starts StartListening on a background thread.
        /// </summary>
        private void btn_real_Click(object sender, EventArgs e)
        {
            if (BlgServer)
            {
                for (int i = 0; i < 100; i++)
                {
                    if (tcplist.tempSocket[i] != null)
                    {
                        // List entries are written as ip:port when a client is accepted, so the
                        // same text finds the entry here.
                        int Index = list_real.Items.IndexOf(tcplist.ip[i] + ":" + tcplist.port[i].ToString());
                        list_real.Items.RemoveAt(Index);
                        tcplist.tempSocket[i].Close();
                        tcplist.ip[i] = null;
                        tcplist.port[i] = 0;
                        tcplist.tempSocket[i] = null;
                    }
                }
                // The listener thread is aborted while it waits in Accept, then the listening
                // socket is closed (as for the receive thread in btn_close_Click).
                if (listenThread != null) { listenThread.Abort(); }
                if (newsock != null) newsock.Close();
                gbReal.Enabled = true;
                btn_Conn.Enabled = true;
                BlgServer = false;
                btn_real.Text = "开启监控";
                btn_real.BackColor = Color.Transparent;
            }
            else
            {
                _TemData = "";
                // Only the counter is reset here; the grid keeps its rows until the clear menu is
                // used.
                _RealSum = 0;
                BlgServer = true;
                gbReal.Enabled = false;
                btn_Conn.Enabled = false;
                lbl_realCount.Text = "0";
                lbl_realSum.Text = "0";
                list_real.Items.Clear();
                btn_real.Text = "停止监控";
                btn_real.BackColor = Color.Lime;
                listenThread = new Thread(StartListening);
                listenThread.IsBackground = true;
                listenThread.Start();
            }
        }
        /// <summary>
        /// Listening socket; closing it makes a pending Accept throw, which ends StartListening.
        /// </summary>
        Socket newsock = null;
        Thread listenThread = null;
        /// <summary>
        /// Holds parallel ip, port and socket arrays; this form uses 100 slots, and a null ip marks
        /// a free slot.
        /// </summary>
        ctcplist tcplist = new ctcplist();
        /// <summary>
        /// Listens on every local interface at the chosen port, default 8000, with a backlog of 10.
        /// Each accepted client takes the first free slot, is added to list_real, and gets its own
        /// ServiceClient thread. A client that arrives when all 100 slots are taken still gets a
        /// thread, but has no slot or list entry.
        /// </summary>
        private void StartListening()
        {
            IPEndPoint ipLocalPoint = new IPEndPoint(IPAddress.Any, int_realPort.Value);
            newsock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                newsock.Bind(ipLocalPoint);
                newsock.Listen(10);
            }
            catch (Exception ex)
            {
                // A port that cannot be listened on (one already in use) stops monitoring again on
                // the UI thread, once this thread has ended, and shows the reason.
                this.BeginInvoke((EventHandler)delegate
                {
                    if (BlgServer)
                    {
                        btn_real_Click(null, null);
                    }
                    AppConfig.SendMsg(this, "监控错误，原因：" + ex.Message);
                });
                return;
            }
            while (true)
            {
                try
                {
                    Socket client = newsock.Accept();
                    for (int i = 0; i < 100; i++)
                    {
                        if (tcplist.ip[i] == null)
                        {
                            int nport = ((IPEndPoint)client.RemoteEndPoint).Port;
                            IPAddress ip = ((IPEndPoint)client.RemoteEndPoint).Address;
                            tcplist.tempSocket[i] = client;
                            tcplist.ip[i] = ip.ToString();
                            tcplist.port[i] = nport;
                            list_real.Invoke((EventHandler)delegate
                            {
                                list_real.Items.Add(ip.ToString() + ":" + nport.ToString());
                            });
                            break;
                        }
                    }
                    ParameterizedThreadStart pts = new ParameterizedThreadStart(ServiceClient);
                    Thread threadclient = new Thread(pts);
                    threadclient.IsBackground = true;
                    threadclient.Start(client);
                }
                catch
                {
                    // Accept throws once newsock is closed by the stop path, and this return ends
                    // the thread.
                    return;
                }
            }
        }

        /// <summary>
        /// Receive loop for one server-mode client. Received bytes go to RealData as hex, tagged
        /// with the client's ip:port. When the peer closes (Receive returns 0) or an error occurs,
        /// the client's slot and list entry are removed on the UI thread. After a stop, those slots
        /// are already empty, so nothing matches.
        /// </summary>
        public void ServiceClient(object ParObject)
        {
            Socket client = (Socket)ParObject;
            IPEndPoint ClientPoint = (IPEndPoint)client.RemoteEndPoint;
            byte[] data = new byte[1024];
            IPAddress ip = ClientPoint.Address;
            int nport = ClientPoint.Port;
            int Recv = 0;
            string strdata = "";
            while (true)
            {
                try
                {
                    Recv = client.Receive(data);
                    if (Recv > 0)
                    {
                        // Only the Recv bytes just received are converted, not the whole 1024-byte
                        // buffer.
                        strdata = BitConverter.ToString(data, 0, Recv).Replace("-", "");
                        // One client at a time hands its data to the shared buffer.
                        lock (_RealLock)
                        {
                            RealData(strdata, ip.ToString() + ":" + nport.ToString());
                        }
                    }
                    else
                    {
                        this.Invoke((EventHandler)delegate
                        {
                            for (int i = 0; i < 100; i++)
                            {
                                if (tcplist.ip[i] == ip.ToString() && tcplist.port[i] == nport)
                                {
                                    int Index = list_real.Items.IndexOf(ip.ToString() + ":" + nport.ToString());
                                    list_real.Items.RemoveAt(Index);
                                    tcplist.tempSocket[i].Close();
                                    tcplist.ip[i] = null;
                                    tcplist.port[i] = 0;
                                    tcplist.tempSocket[i] = null;
                                    break;
                                }
                            }
                        });
                        return;
                    }
                }
                catch
                {
                    this.Invoke((EventHandler)delegate
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            if (tcplist.ip[i] == ip.ToString() && tcplist.port[i] == nport)
                            {
                                int Index = list_real.Items.IndexOf(ip.ToString() + ":" + nport.ToString());
                                list_real.Items.RemoveAt(Index);
                                tcplist.tempSocket[i].Close();
                                tcplist.ip[i] = null;
                                tcplist.port[i] = 0;
                                tcplist.tempSocket[i] = null;
                                break;
                            }
                        }
                    });
                    return;
                }
            }
        }

        /// <summary>
        /// Splits server-mode data into frames: a frame starts 2 bytes before the next "EE00"
        /// marker, and its first byte gives its length, as in USplitData. Each frame with a good
        /// CRC is sent to DefWndProc as a WM_Real string. A bad CRC drops only that frame, but any
        /// exception clears the whole buffer.
        /// </summary>
        private void RealData(string Tem, string IP)
        {
            // All client connections append to this one buffer, one at a time (ServiceClient
            // holds _RealLock), and it is also cleared when monitoring starts.
            _TemData += Tem;
            while (!string.IsNullOrEmpty(_TemData))
            {
                try
                {
                    if (BlgServer == false)
                    {
                        return;
                    }
                    string Strqian = "EE00";
                    int markIdx = _TemData.IndexOf(Strqian);
                    // A marker at offsets 0–3, or no marker at all (-1), drops the first 4 hex
                    // characters, then the search is repeated. If fewer than 4 remain, Substring
                    // throws and the catch clears the buffer.
                    if (markIdx < 4)
                    {
                        _TemData = _TemData.Substring(4);
                        continue;
                    }
                    else
                        _TemData = _TemData.Substring(markIdx - 4); //去掉多余的0

                    // For example, "0000" followed by "1300EE00…" finds the marker at 8 and keeps
                    // the text from 4. The length byte 0x13 = 19 then gives 19 × 2 + 2 = 40
                    // characters.
                    int tLen = Convert.ToInt32(_TemData.Substring(0, 2), 16) * 2 + 2;
                    if (_TemData.Length < tLen)
                    {
                        return;
                    }
                    string Crctemp = _TemData.Substring(0, tLen);
                    // The frame is removed before its CRC is checked, so a bad frame is skipped
                    // and parsing goes on with the rest.
                    _TemData = _TemData.Substring(tLen);
                    if (DLLCRC16.crc16(Crctemp) != "0")
                    {
                        continue;
                    }
                    // The data runs from character 12 up to the last three bytes, which are the
                    // signal byte and the 2 CRC bytes. For a 40-character frame, that is
                    // characters 12–33, RSSI is at 34–35 and the CRC at 36–39.
                    string Ldata = Crctemp.Substring(12, Crctemp.Length - 18);
                    // Byte 4 becomes a 16-digit binary string, the same format the type "8"
                    // inventory gives its pack id.
                    string AntStr = Convert.ToString(Convert.ToInt32(Crctemp.Substring(8, 2), 16), 2).PadLeft(16, '0');
                    // RSSI is kept as two hex characters here, while inventory converts it to
                    // decimal.
                    string Lrssi = Crctemp.Substring(Crctemp.Length - 6, 2);
                    this.Invoke((EventHandler)delegate
                    {
                        string showdata = Ldata;
                        // Unlike inventory, Chinese wins here when both boxes are ticked.
                        if (checkBoxX1.Checked)
                        {
                            showdata = RFIDConvert.GetChsFromHex(Ldata);
                        }
                        else if (checkBoxX2.Checked)
                        {
                            showdata = RFIDConvert.HexStringToAscii(Ldata);
                        }
                        string msgdata = showdata + "," + AntStr + "," + Lrssi + "," + IP + "," + Crctemp;
                        IntPtr Intptr = FindWindow(null, "UHFReaderDEMO");
                        if (Intptr != IntPtr.Zero)
                        {
                            SendMessage(Intptr, WM_Real, IntPtr.Zero, msgdata);
                        }
                    });
                }
                catch
                {
                    _TemData = "";
                    return;
                }
            }
        }

        /// <summary>
        /// Unbinding makes DefWndProc build a new table for the next WM_Real message.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            _TemData = "";
            dataGridreal.DataSource = null;
            lbl_realCount.Text = "0";
        }

        /// <summary>
        /// Refused while monitoring runs; otherwise the rows of the monitoring grid are copied into
        /// a table named by the header texts and exported like the inventory grid.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (BlgServer == true)
            {
                MessageBox.Show("请先停止监控，再导出数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "保存";
                sfd.Filter = "Excel文件(*.xls,xlsx)|*.xls;*.xlsx";
                sfd.FileName = "实时查询记录.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    DataTable myTable = new DataTable();
                    for (int i = 0; i < dataGridreal.Columns.Count; i++)
                    {
                        myTable.Columns.Add(dataGridreal.Columns[i].HeaderText);
                    }
                    for (int i = 0; i < dataGridreal.Rows.Count; i++)
                    {
                        DataRow myTempRow = myTable.NewRow();
                        for (int j = 0; j < dataGridreal.Columns.Count; j++)
                        {
                            myTempRow[j] = dataGridreal.Rows[i].Cells[j].Value;
                        }
                        myTable.Rows.Add(myTempRow);
                    }
                    ExportExcel(myTable, sfd.FileName);
                    MessageBox.Show("导出成功！", "系统提示");
                }
            }
        }

        /// <summary>
        /// Picks an Excel file, clears the comparison list, and stores the path in FileName before
        /// ImportExcel reads it.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "(*.xls,*.xlsx)|*.xls;*.xlsx";
            openFileDialog1.Title = "选择Excel数据导入";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lvdata.Items.Clear();
                lbl_fileName.Text = openFileDialog1.FileName;
                FileName = openFileDialog1.FileName;
                ImportExcel();
            }
        }
        /// <summary>
        /// Loads the Excel table on a task and waits for it. Then each row's columns 1 and 2 are
        /// listed and compared: rows where they differ turn red and are written to txt_ng. Rows
        /// sharing a TID value are listed as duplicates, and lbl_ng shows the total of both kinds.
        /// </summary>
        private void ImportExcel()
        {
            try
            {
                Task<DataTable> task = new Task<DataTable>(GetExcelData);
                task.Start();
                task.Wait();
                DataTable dt = task.Result;

                // An empty sheet leaves the list, txt_ng and lbl_ng unchanged.
                if (dt.Rows.Count > 0)
                {
                    List<int> erroIdx = new List<int>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ListViewItem itm = new ListViewItem((lvdata.Items.Count + 1).ToString());
                        itm.SubItems.Add(dt.Rows[i][1].ToString());
                        itm.SubItems.Add(dt.Rows[i][2].ToString());
                        lvdata.Items.Add(itm);
                        if (!string.Equals(dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString()))
                        {
                            // The list was cleared before the import, so item i is the row just
                            // added for table row i.
                            lvdata.Items[i].ForeColor = Color.Red;
                            txt_ng.Text += "不一致 " + dt.Rows[i][1].ToString() + "\r\n";
                            erroIdx.Add(i);
                        }
                    }
                    // The sheet must have a column named TID. Groups with more than one row are
                    // the repeated values.
                    var duplicateGroups = dt.AsEnumerable().GroupBy(row => row.Field<string>("TID")).Where(g => g.Count() > 1);

                    foreach (var group in duplicateGroups)
                    {
                        foreach (var row in group)
                        {
                            txt_ng.Text += "重复 " + row[1].ToString() + "\r\n";
                            // Every row of a duplicate group is counted, so a TID found twice adds
                            // 2 to the total; only the list's Count is read.
                            erroIdx.Add(1);
                        }
                    }
                    lbl_ng.Text = "错误：" + erroIdx.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs on the task thread and reads FileName, which was set before the task started.
        /// </summary>
        private DataTable GetExcelData()
        {
            ExcelHelper eh = new ExcelHelper();
            string err = "";
            return eh.ExcelToTable(FileName, out err);
        }

        private void metroTabItem2_Click(object sender, EventArgs e)
        {

        }
    }
}
