/*
 * Connection dialog: it checks the chosen RS232 port or TCP address, opens the caller-supplied
 * serialPort or connects SocketPort, then stores the link type in AppConfig.SelPort and the model
 * code in AppConfig.SelReader and closes with OK. Any failure, including unparsable input, shows a
 * message and keeps the dialog open.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ReaderDemo
{
    /// <summary>
    /// 设备连接：选择 RS232 或 TCP 与读写器型号，打开串口或连接网络
    /// </summary>
    public partial class LogoFrm : Form
    {
        /// <summary>
        /// The caller must assign both before OK is clicked, since the handler reads IsOpen or
        /// Connected on them; SocketPort may be replaced by a new Socket, so it must be read back
        /// after OK.
        /// </summary>
        public SerialPort serialPort;
        public Socket SocketPort;
        // 型号下拉框各项对应的 AppConfig.SelReader 值
        readonly string[] Readers = { "322", "302", "5", "8" };

        public LogoFrm()
        {
            InitializeComponent();
            cbo_port.Items.AddRange(SerialPort.GetPortNames());
            // Index 4 is 115200 baud; model index 1 is DS302, which Readers maps to "302".
            cbo_baud.SelectedIndex = 4;
            cbo_reader.SelectedIndex = 1;
        }

        private void rb_port_CheckedChanged(object sender, EventArgs e)
        {
            gb_rs232.Enabled = rb_rs232.Checked;
            gb_tcp.Enabled = rb_tcp.Checked;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (rb_rs232.Checked)
                {
                    if (cbo_port.Text.Trim() == "")
                    {
                        AppConfig.SendMsg(this, "请选择串口！");
                        return;
                    }
                    // SerialPort refuses a new PortName while open, so an open port is closed
                    // first.
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                    serialPort.PortName = cbo_port.Text.Trim();
                    serialPort.BaudRate = int.Parse(cbo_baud.Text);
                    serialPort.Open();
                    AppConfig.SelPort = "RS232";
                }
                else
                {
                    if (txt_ip.Text.Trim() == "" || txt_port.Text.Trim() == "")
                    {
                        AppConfig.SendMsg(this, "IP地址和端口不能为空！");
                        return;
                    }
                    if (!SocketPort.Connected)
                    {
                        SocketPort = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                    // A non-numeric port makes int.Parse throw, which ends in the failure message
                    // below.
                    SocketPort.Connect(txt_ip.Text.Trim(), int.Parse(txt_port.Text.Trim()));
                    AppConfig.SelPort = "TCP";
                }
                // Reached only after a successful open or connect; setting DialogResult closes the
                // modal dialog.
                AppConfig.SelReader = Readers[cbo_reader.SelectedIndex];
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                AppConfig.SendMsg(this, "连接失败，原因：" + ex.Message);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
