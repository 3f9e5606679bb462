namespace ReaderDemo
{
    partial class LogoFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rb_rs232 = new System.Windows.Forms.RadioButton();
            this.rb_tcp = new System.Windows.Forms.RadioButton();
            this.gb_rs232 = new System.Windows.Forms.GroupBox();
            this.cbo_baud = new System.Windows.Forms.ComboBox();
            this.cbo_port = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_tcp = new System.Windows.Forms.GroupBox();
            this.txt_port = new System.Windows.Forms.TextBox();
            this.txt_ip = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbo_reader = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.gb_rs232.SuspendLayout();
            this.gb_tcp.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_rs232
            // 
            this.rb_rs232.AutoSize = true;
            this.rb_rs232.Location = new System.Drawing.Point(12, 12);
            this.rb_rs232.Name = "rb_rs232";
            this.rb_rs232.Size = new System.Drawing.Size(53, 16);
            this.rb_rs232.TabIndex = 0;
            this.rb_rs232.Text = "RS232";
            this.rb_rs232.CheckedChanged += new System.EventHandler(this.rb_port_CheckedChanged);
            // 
            // rb_tcp
            // 
            this.rb_tcp.AutoSize = true;
            this.rb_tcp.Checked = true;
            this.rb_tcp.Location = new System.Drawing.Point(150, 12);
            this.rb_tcp.Name = "rb_tcp";
            this.rb_tcp.Size = new System.Drawing.Size(41, 16);
            this.rb_tcp.TabIndex = 1;
            this.rb_tcp.TabStop = true;
            this.rb_tcp.Text = "TCP";
            this.rb_tcp.CheckedChanged += new System.EventHandler(this.rb_port_CheckedChanged);
            // 
            // gb_rs232
            // 
            this.gb_rs232.Controls.Add(this.cbo_baud);
            this.gb_rs232.Controls.Add(this.cbo_port);
            this.gb_rs232.Controls.Add(this.label2);
            this.gb_rs232.Controls.Add(this.label1);
            this.gb_rs232.Enabled = false;
            this.gb_rs232.Location = new System.Drawing.Point(12, 34);
            this.gb_rs232.Name = "gb_rs232";
            this.gb_rs232.Size = new System.Drawing.Size(280, 80);
            this.gb_rs232.TabIndex = 2;
            this.gb_rs232.TabStop = false;
            this.gb_rs232.Text = "RS232";
            // 
            // cbo_baud
            // 
            this.cbo_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_baud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbo_baud.Location = new System.Drawing.Point(80, 48);
            this.cbo_baud.Name = "cbo_baud";
            this.cbo_baud.Size = new System.Drawing.Size(180, 20);
            this.cbo_baud.TabIndex = 3;
            // 
            // cbo_port
            // 
            this.cbo_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_port.Location = new System.Drawing.Point(80, 20);
            this.cbo_port.Name = "cbo_port";
            this.cbo_port.Size = new System.Drawing.Size(180, 20);
            this.cbo_port.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "波特率";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "串口";
            // 
            // gb_tcp
            // 
            this.gb_tcp.Controls.Add(this.txt_port);
            this.gb_tcp.Controls.Add(this.txt_ip);
            this.gb_tcp.Controls.Add(this.label4);
            this.gb_tcp.Controls.Add(this.label3);
            this.gb_tcp.Location = new System.Drawing.Point(12, 120);
            this.gb_tcp.Name = "gb_tcp";
            this.gb_tcp.Size = new System.Drawing.Size(280, 80);
            this.gb_tcp.TabIndex = 3;
            this.gb_tcp.TabStop = false;
            this.gb_tcp.Text = "TCP";
            // 
            // txt_port
            // 
            this.txt_port.Location = new System.Drawing.Point(80, 48);
            this.txt_port.Name = "txt_port";
            this.txt_port.Size = new System.Drawing.Size(180, 21);
            this.txt_port.TabIndex = 3;
            // 
            // txt_ip
            // 
            this.txt_ip.Location = new System.Drawing.Point(80, 20);
            this.txt_ip.Name = "txt_ip";
            this.txt_ip.Size = new System.Drawing.Size(180, 21);
            this.txt_ip.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "端口";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "IP地址";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "读写器型号";
            // 
            // cbo_reader
            // 
            this.cbo_reader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_reader.Items.AddRange(new object[] {
            "DS322",
            "DS302",
            "DS5系列",
            "DS8系列"});
            this.cbo_reader.Location = new System.Drawing.Point(92, 210);
            this.cbo_reader.Name = "cbo_reader";
            this.cbo_reader.Size = new System.Drawing.Size(180, 20);
            this.cbo_reader.TabIndex = 5;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(60, 244);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 28);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "连接";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(164, 244);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(80, 28);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // LogoFrm
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(304, 284);
            this.Controls.Add(this.rb_rs232);
            this.Controls.Add(this.rb_tcp);
            this.Controls.Add(this.gb_rs232);
            this.Controls.Add(this.gb_tcp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbo_reader);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备连接";
            this.gb_rs232.ResumeLayout(false);
            this.gb_rs232.PerformLayout();
            this.gb_tcp.ResumeLayout(false);
            this.gb_tcp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_rs232;
        private System.Windows.Forms.RadioButton rb_tcp;
        private System.Windows.Forms.GroupBox gb_rs232;
        private System.Windows.Forms.ComboBox cbo_baud;
        private System.Windows.Forms.ComboBox cbo_port;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb_tcp;
        private System.Windows.Forms.TextBox txt_port;
        private System.Windows.Forms.TextBox txt_ip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbo_reader;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
