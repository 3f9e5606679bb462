using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;

namespace ReaderDemo
{
    partial class MainFrm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.cms_Inv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.清空数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.pOST到接口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出EXCELToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_real = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_write = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.writeEpc = new System.Windows.Forms.Timer(this.components);
            this.timer_inv = new System.Windows.Forms.Timer(this.components);
            this.metroShell1 = new DevComponents.DotNetBar.Metro.MetroShell();
            this.metroTabPanel1 = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.dataGridInventory = new System.Windows.Forms.DataGridView();
            this.gb_power = new System.Windows.Forms.GroupBox();
            this.integerPower = new DevComponents.Editors.IntegerInput();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btn_power = new System.Windows.Forms.Button();
            this.gb_inv = new System.Windows.Forms.GroupBox();
            this.cbo_zcn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbo_zascii = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rb_tid = new System.Windows.Forms.RadioButton();
            this.rb_epc = new System.Windows.Forms.RadioButton();
            this.btIventoryG2 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.metroTabPanel2 = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.gb_write = new System.Windows.Forms.GroupBox();
            this.in_ms = new DevComponents.Editors.IntegerInput();
            this.label14 = new System.Windows.Forms.Label();
            this.gbo_GData = new System.Windows.Forms.GroupBox();
            this.cbo_lsType = new System.Windows.Forms.ComboBox();
            this.in_copy = new DevComponents.Editors.IntegerInput();
            this.in_sum = new DevComponents.Editors.IntegerInput();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_generate = new System.Windows.Forms.Button();
            this.txt_h = new System.Windows.Forms.TextBox();
            this.txt_q = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbo_qty = new System.Windows.Forms.CheckBox();
            this.cbo_import_for = new System.Windows.Forms.CheckBox();
            this.cbo_NoLS = new System.Windows.Forms.CheckBox();
            this.cbo_hex = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lv_writeData = new System.Windows.Forms.ListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_write = new System.Windows.Forms.Button();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.metroTabPanel3 = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.lbl_realSum = new LxLedControl();
            this.lbl_realCount = new LxLedControl();
            this.btn_real = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.list_real = new System.Windows.Forms.ListBox();
            this.dataGridreal = new System.Windows.Forms.DataGridView();
            this.gbReal = new System.Windows.Forms.GroupBox();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.int_realPort = new DevComponents.Editors.IntegerInput();
            this.lbl_IP = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.metroTabPanel5 = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.txt_ng = new System.Windows.Forms.TextBox();
            this.lbl_fileName = new System.Windows.Forms.Label();
            this.lbl_ng = new System.Windows.Forms.LinkLabel();
            this.lvdata = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.metroTabPanel4 = new DevComponents.DotNetBar.Metro.MetroTabPanel();
            this.txt_Log = new System.Windows.Forms.TextBox();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Conn = new DevComponents.DotNetBar.ButtonItem();
            this.btn_close = new DevComponents.DotNetBar.ButtonItem();
            this.metroTabItem1 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.metroTabItem2 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.metroTabItem3 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.数据对比 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.metroTabItem4 = new DevComponents.DotNetBar.Metro.MetroTabItem();
            this.lbl_Status = new DevComponents.DotNetBar.LabelItem();
            this.lbl_Zqty = new LxLedControl();
            this.lbl_zms = new LxLedControl();
            this.cms_Inv.SuspendLayout();
            this.cms_real.SuspendLayout();
            this.cms_write.SuspendLayout();
            this.metroShell1.SuspendLayout();
            this.metroTabPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInventory)).BeginInit();
            this.gb_power.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerPower)).BeginInit();
            this.gb_inv.SuspendLayout();
            this.metroTabPanel2.SuspendLayout();
            this.gb_write.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.in_ms)).BeginInit();
            this.gbo_GData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.in_copy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in_sum)).BeginInit();
            this.metroTabPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridreal)).BeginInit();
            this.gbReal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.int_realPort)).BeginInit();
            this.metroTabPanel5.SuspendLayout();
            this.metroTabPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Zqty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_zms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_realSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_realCount)).BeginInit();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199))))));
            // 
            // cms_Inv
            // 
            this.cms_Inv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空数据ToolStripMenuItem,
            this.导出ExcelToolStripMenuItem,
            this.pOST到接口ToolStripMenuItem,
            this.导出EXCELToolStripMenuItem1});
            this.cms_Inv.Name = "contextMenuStrip1";
            this.cms_Inv.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cms_Inv.Size = new System.Drawing.Size(144, 76);
            // 
            // 清空数据ToolStripMenuItem
            // 
            this.清空数据ToolStripMenuItem.Name = "清空数据ToolStripMenuItem";
            this.清空数据ToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.清空数据ToolStripMenuItem.Text = "清空数据";
            this.清空数据ToolStripMenuItem.Click += new System.EventHandler(this.清空数据ToolStripMenuItem_Click);
            // 
            // 导出ExcelToolStripMenuItem
            // 
            this.导出ExcelToolStripMenuItem.Name = "导出ExcelToolStripMenuItem";
            this.导出ExcelToolStripMenuItem.Size = new System.Drawing.Size(140, 6);
            // 
            // pOST到接口ToolStripMenuItem
            // 
            this.pOST到接口ToolStripMenuItem.Name = "pOST到接口ToolStripMenuItem";
            this.pOST到接口ToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.pOST到接口ToolStripMenuItem.Text = "POST到接口";
            // 
            // 导出EXCELToolStripMenuItem1
            // 
            this.导出EXCELToolStripMenuItem1.Name = "导出EXCELToolStripMenuItem1";
            this.导出EXCELToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            this.导出EXCELToolStripMenuItem1.Text = "导出EXCEL";
            this.导出EXCELToolStripMenuItem1.Click += new System.EventHandler(this.导出EXCELToolStripMenuItem1_Click);
            // 
            // cms_real
            // 
            this.cms_real.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem4});
            this.cms_real.Name = "contextMenuStrip1";
            this.cms_real.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cms_real.Size = new System.Drawing.Size(137, 54);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem1.Text = "清空数据";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem4.Text = "导出EXCEL";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // cms_write
            // 
            this.cms_write.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.cms_write.Name = "contextMenuStrip1";
            this.cms_write.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cms_write.Size = new System.Drawing.Size(137, 26);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem3.Text = "导出EXCEL";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // writeEpc
            // 
            this.writeEpc.Tick += new System.EventHandler(this.writeEpc_Tick);
            // 
            // timer_inv
            // 
            this.timer_inv.Interval = 10;
            this.timer_inv.Tick += new System.EventHandler(this.timer_inv_Tick);
            // 
            // metroShell1
            // 
            this.metroShell1.BackColor = System.Drawing.Color.White;
            this.metroShell1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroShell1.CaptionVisible = true;
            this.metroShell1.Controls.Add(this.metroTabPanel1);
            this.metroShell1.Controls.Add(this.metroTabPanel2);
            this.metroShell1.Controls.Add(this.metroTabPanel3);
            this.metroShell1.Controls.Add(this.metroTabPanel5);
            this.metroShell1.Controls.Add(this.metroTabPanel4);
            this.metroShell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroShell1.ForeColor = System.Drawing.Color.Black;
            this.metroShell1.HelpButtonText = null;
            this.metroShell1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.metroTabItem1,
            this.metroTabItem2,
            this.metroTabItem3,
            this.数据对比,
            this.metroTabItem4});
            this.metroShell1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.metroShell1.Location = new System.Drawing.Point(1, 1);
            this.metroShell1.Name = "metroShell1";
            this.metroShell1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_Status});
            this.metroShell1.SettingsButtonVisible = false;
            this.metroShell1.ShowIcon = false;
            this.metroShell1.Size = new System.Drawing.Size(1050, 639);
            this.metroShell1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.metroShell1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.metroShell1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.metroShell1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.metroShell1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.metroShell1.SystemText.QatDialogAddButton = "&Add >>";
            this.metroShell1.SystemText.QatDialogCancelButton = "Cancel";
            this.metroShell1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.metroShell1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.metroShell1.SystemText.QatDialogOkButton = "OK";
            this.metroShell1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatDialogRemoveButton = "&Remove";
            this.metroShell1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.metroShell1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.metroShell1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.metroShell1.TabIndex = 3;
            this.metroShell1.TabStripFont = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Bold);
            this.metroShell1.Text = "metroShell1";
            this.metroShell1.SelectedTabChanged += new System.EventHandler(this.metroShell1_SelectedTabChanged);
            // 
            // metroTabPanel1
            // 
            this.metroTabPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.metroTabPanel1.Controls.Add(this.lbl_Zqty);
            this.metroTabPanel1.Controls.Add(this.lbl_zms);
            this.metroTabPanel1.Controls.Add(this.dataGridInventory);
            this.metroTabPanel1.Controls.Add(this.gb_power);
            this.metroTabPanel1.Controls.Add(this.gb_inv);
            this.metroTabPanel1.Controls.Add(this.label7);
            this.metroTabPanel1.Controls.Add(this.label5);
            this.metroTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabPanel1.Enabled = false;
            this.metroTabPanel1.Location = new System.Drawing.Point(0, 63);
            this.metroTabPanel1.Name = "metroTabPanel1";
            this.metroTabPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.metroTabPanel1.Size = new System.Drawing.Size(1050, 576);
            this.metroTabPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel1.TabIndex = 3;
            // 
            // dataGridInventory
            // 
            this.dataGridInventory.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridInventory.AllowUserToAddRows = false;
            this.dataGridInventory.AllowUserToDeleteRows = false;
            this.dataGridInventory.AllowUserToResizeRows = false;
            this.dataGridInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridInventory.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridInventory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridInventory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridInventory.ContextMenuStrip = this.cms_Inv;
            this.dataGridInventory.Location = new System.Drawing.Point(5, 75);
            this.dataGridInventory.MultiSelect = false;
            this.dataGridInventory.Name = "dataGridInventory";
            this.dataGridInventory.ReadOnly = true;
            this.dataGridInventory.RowHeadersVisible = false;
            this.dataGridInventory.RowTemplate.Height = 23;
            this.dataGridInventory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridInventory.Size = new System.Drawing.Size(1039, 495);
            this.dataGridInventory.TabIndex = 54;
            // 
            // gb_power
            // 
            this.gb_power.BackColor = System.Drawing.Color.Transparent;
            this.gb_power.Controls.Add(this.integerPower);
            this.gb_power.Controls.Add(this.label18);
            this.gb_power.Controls.Add(this.label19);
            this.gb_power.Controls.Add(this.btn_power);
            this.gb_power.Enabled = false;
            this.gb_power.ForeColor = System.Drawing.Color.Black;
            this.gb_power.Location = new System.Drawing.Point(378, 4);
            this.gb_power.Name = "gb_power";
            this.gb_power.Size = new System.Drawing.Size(162, 68);
            this.gb_power.TabIndex = 48;
            this.gb_power.TabStop = false;
            // 
            // integerPower
            // 
            this.integerPower.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.integerPower.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerPower.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerPower.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerPower.ForeColor = System.Drawing.Color.Black;
            this.integerPower.Location = new System.Drawing.Point(37, 16);
            this.integerPower.MaxValue = 30;
            this.integerPower.MinValue = 0;
            this.integerPower.Name = "integerPower";
            this.integerPower.ShowUpDown = true;
            this.integerPower.Size = new System.Drawing.Size(50, 21);
            this.integerPower.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("宋体", 9F);
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(6, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(119, 12);
            this.label18.TabIndex = 6;
            this.label18.Text = "*数值越大，距离越远";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("宋体", 9F);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(6, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 6;
            this.label19.Text = "功率";
            // 
            // btn_power
            // 
            this.btn_power.BackColor = System.Drawing.Color.Transparent;
            this.btn_power.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_power.ForeColor = System.Drawing.Color.Black;
            this.btn_power.Location = new System.Drawing.Point(93, 15);
            this.btn_power.Name = "btn_power";
            this.btn_power.Size = new System.Drawing.Size(59, 26);
            this.btn_power.TabIndex = 0;
            this.btn_power.Text = "设置";
            this.btn_power.UseVisualStyleBackColor = false;
            this.btn_power.Click += new System.EventHandler(this.btn_power_Click);
            // 
            // gb_inv
            // 
            this.gb_inv.BackColor = System.Drawing.Color.Transparent;
            this.gb_inv.Controls.Add(this.cbo_zcn);
            this.gb_inv.Controls.Add(this.cbo_zascii);
            this.gb_inv.Controls.Add(this.rb_tid);
            this.gb_inv.Controls.Add(this.rb_epc);
            this.gb_inv.Controls.Add(this.btIventoryG2);
            this.gb_inv.Enabled = false;
            this.gb_inv.ForeColor = System.Drawing.Color.Black;
            this.gb_inv.Location = new System.Drawing.Point(6, 2);
            this.gb_inv.Name = "gb_inv";
            this.gb_inv.Size = new System.Drawing.Size(367, 70);
            this.gb_inv.TabIndex = 49;
            this.gb_inv.TabStop = false;
            // 
            // cbo_zcn
            // 
            this.cbo_zcn.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbo_zcn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbo_zcn.ForeColor = System.Drawing.Color.Black;
            this.cbo_zcn.Location = new System.Drawing.Point(256, 40);
            this.cbo_zcn.Name = "cbo_zcn";
            this.cbo_zcn.Size = new System.Drawing.Size(105, 19);
            this.cbo_zcn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cbo_zcn.TabIndex = 8;
            this.cbo_zcn.Text = "转中文";
            // 
            // cbo_zascii
            // 
            this.cbo_zascii.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cbo_zascii.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbo_zascii.ForeColor = System.Drawing.Color.Black;
            this.cbo_zascii.Location = new System.Drawing.Point(256, 18);
            this.cbo_zascii.Name = "cbo_zascii";
            this.cbo_zascii.Size = new System.Drawing.Size(105, 19);
            this.cbo_zascii.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cbo_zascii.TabIndex = 8;
            this.cbo_zascii.Text = "转ASCII";
            // 
            // rb_tid
            // 
            this.rb_tid.AutoSize = true;
            this.rb_tid.BackColor = System.Drawing.Color.Transparent;
            this.rb_tid.Font = new System.Drawing.Font("宋体", 9F);
            this.rb_tid.ForeColor = System.Drawing.Color.Black;
            this.rb_tid.Location = new System.Drawing.Point(135, 45);
            this.rb_tid.Name = "rb_tid";
            this.rb_tid.Size = new System.Drawing.Size(65, 16);
            this.rb_tid.TabIndex = 2;
            this.rb_tid.Text = "TID查询";
            this.rb_tid.UseVisualStyleBackColor = false;
            // 
            // rb_epc
            // 
            this.rb_epc.AutoSize = true;
            this.rb_epc.BackColor = System.Drawing.Color.Transparent;
            this.rb_epc.Checked = true;
            this.rb_epc.Font = new System.Drawing.Font("宋体", 9F);
            this.rb_epc.ForeColor = System.Drawing.Color.Black;
            this.rb_epc.Location = new System.Drawing.Point(135, 20);
            this.rb_epc.Name = "rb_epc";
            this.rb_epc.Size = new System.Drawing.Size(65, 16);
            this.rb_epc.TabIndex = 1;
            this.rb_epc.TabStop = true;
            this.rb_epc.Text = "EPC查询";
            this.rb_epc.UseVisualStyleBackColor = false;
            // 
            // btIventoryG2
            // 
            this.btIventoryG2.BackColor = System.Drawing.Color.Transparent;
            this.btIventoryG2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btIventoryG2.ForeColor = System.Drawing.Color.Black;
            this.btIventoryG2.Location = new System.Drawing.Point(6, 20);
            this.btIventoryG2.Name = "btIventoryG2";
            this.btIventoryG2.Size = new System.Drawing.Size(109, 40);
            this.btIventoryG2.TabIndex = 0;
            this.btIventoryG2.Text = "开始询查";
            this.btIventoryG2.UseVisualStyleBackColor = false;
            this.btIventoryG2.Click += new System.EventHandler(this.btIventoryG2_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(754, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 52;
            this.label7.Text = "已询查时间(毫秒):";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(579, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "标签总数:";
            // 
            // metroTabPanel2
            // 
            this.metroTabPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.metroTabPanel2.Controls.Add(this.gb_write);
            this.metroTabPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabPanel2.Location = new System.Drawing.Point(0, 63);
            this.metroTabPanel2.Name = "metroTabPanel2";
            this.metroTabPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.metroTabPanel2.Size = new System.Drawing.Size(1050, 576);
            this.metroTabPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel2.TabIndex = 4;
            this.metroTabPanel2.Visible = false;
            // 
            // gb_write
            // 
            this.gb_write.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gb_write.Controls.Add(this.in_ms);
            this.gb_write.Controls.Add(this.label14);
            this.gb_write.Controls.Add(this.gbo_GData);
            this.gb_write.Controls.Add(this.lv_writeData);
            this.gb_write.Controls.Add(this.label17);
            this.gb_write.Controls.Add(this.label11);
            this.gb_write.Controls.Add(this.btn_write);
            this.gb_write.Controls.Add(this.txt_pwd);
            this.gb_write.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_write.Enabled = false;
            this.gb_write.ForeColor = System.Drawing.Color.Black;
            this.gb_write.Location = new System.Drawing.Point(3, 0);
            this.gb_write.Name = "gb_write";
            this.gb_write.Size = new System.Drawing.Size(1044, 573);
            this.gb_write.TabIndex = 4;
            this.gb_write.TabStop = false;
            this.gb_write.Text = "单张标签EPC号写入数据(相同EPC号会随机某一张)";
            // 
            // in_ms
            // 
            this.in_ms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.in_ms.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.in_ms.BackgroundStyle.Class = "DateTimeInputBackground";
            this.in_ms.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.in_ms.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.in_ms.ForeColor = System.Drawing.Color.Black;
            this.in_ms.Location = new System.Drawing.Point(877, 536);
            this.in_ms.MaxValue = 10;
            this.in_ms.MinValue = 1;
            this.in_ms.Name = "in_ms";
            this.in_ms.ShowUpDown = true;
            this.in_ms.Size = new System.Drawing.Size(37, 21);
            this.in_ms.TabIndex = 47;
            this.in_ms.Value = 2;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label14.Font = new System.Drawing.Font("宋体", 11F);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(844, 496);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 15);
            this.label14.TabIndex = 36;
            this.label14.Text = "访问密码";
            // 
            // gbo_GData
            // 
            this.gbo_GData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbo_GData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gbo_GData.Controls.Add(this.cbo_lsType);
            this.gbo_GData.Controls.Add(this.in_copy);
            this.gbo_GData.Controls.Add(this.in_sum);
            this.gbo_GData.Controls.Add(this.label3);
            this.gbo_GData.Controls.Add(this.label13);
            this.gbo_GData.Controls.Add(this.label15);
            this.gbo_GData.Controls.Add(this.label41);
            this.gbo_GData.Controls.Add(this.label12);
            this.gbo_GData.Controls.Add(this.button1);
            this.gbo_GData.Controls.Add(this.btn_import);
            this.gbo_GData.Controls.Add(this.btn_generate);
            this.gbo_GData.Controls.Add(this.txt_h);
            this.gbo_GData.Controls.Add(this.txt_q);
            this.gbo_GData.Controls.Add(this.label29);
            this.gbo_GData.Controls.Add(this.cbo_qty);
            this.gbo_GData.Controls.Add(this.cbo_import_for);
            this.gbo_GData.Controls.Add(this.cbo_NoLS);
            this.gbo_GData.Controls.Add(this.cbo_hex);
            this.gbo_GData.Controls.Add(this.label8);
            this.gbo_GData.Controls.Add(this.label9);
            this.gbo_GData.Controls.Add(this.label10);
            this.gbo_GData.Controls.Add(this.label6);
            this.gbo_GData.Controls.Add(this.label4);
            this.gbo_GData.ForeColor = System.Drawing.Color.Black;
            this.gbo_GData.Location = new System.Drawing.Point(9, 22);
            this.gbo_GData.Name = "gbo_GData";
            this.gbo_GData.Size = new System.Drawing.Size(1028, 232);
            this.gbo_GData.TabIndex = 51;
            this.gbo_GData.TabStop = false;
            this.gbo_GData.Text = "写入数据生成";
            // 
            // cbo_lsType
            // 
            this.cbo_lsType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbo_lsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_lsType.ForeColor = System.Drawing.Color.Black;
            this.cbo_lsType.FormattingEnabled = true;
            this.cbo_lsType.Items.AddRange(new object[] {
            "0~9",
            "0~9 A~F"});
            this.cbo_lsType.Location = new System.Drawing.Point(439, 32);
            this.cbo_lsType.Name = "cbo_lsType";
            this.cbo_lsType.Size = new System.Drawing.Size(89, 20);
            this.cbo_lsType.TabIndex = 48;
            // 
            // in_copy
            // 
            this.in_copy.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.in_copy.BackgroundStyle.Class = "DateTimeInputBackground";
            this.in_copy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.in_copy.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.in_copy.ForeColor = System.Drawing.Color.Black;
            this.in_copy.Location = new System.Drawing.Point(211, 198);
            this.in_copy.MaxValue = 90000;
            this.in_copy.MinValue = 1;
            this.in_copy.Name = "in_copy";
            this.in_copy.ShowUpDown = true;
            this.in_copy.Size = new System.Drawing.Size(45, 21);
            this.in_copy.TabIndex = 47;
            this.in_copy.Value = 1;
            // 
            // in_sum
            // 
            this.in_sum.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.in_sum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.in_sum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.in_sum.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.in_sum.ForeColor = System.Drawing.Color.Black;
            this.in_sum.Location = new System.Drawing.Point(84, 197);
            this.in_sum.MaxValue = 90000000;
            this.in_sum.MinValue = 1;
            this.in_sum.Name = "in_sum";
            this.in_sum.ShowUpDown = true;
            this.in_sum.Size = new System.Drawing.Size(80, 21);
            this.in_sum.TabIndex = 47;
            this.in_sum.Value = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(171, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 15);
            this.label3.TabIndex = 37;
            this.label3.Text = "复制";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label13.Font = new System.Drawing.Font("宋体", 11F);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(43, 201);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 15);
            this.label13.TabIndex = 37;
            this.label13.Text = "总数";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label15.Font = new System.Drawing.Font("宋体", 11F);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(60, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 15);
            this.label15.TabIndex = 37;
            this.label15.Text = "后缀";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label41.Font = new System.Drawing.Font("宋体", 11F);
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(59, 34);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(37, 15);
            this.label41.TabIndex = 37;
            this.label41.Text = "前缀";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 10F);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(715, 181);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(203, 14);
            this.label12.TabIndex = 28;
            this.label12.Text = "*勾选TID表示读取TID并写入EPC";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(375, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(126, 33);
            this.button1.TabIndex = 44;
            this.button1.Text = "清空记录";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_import
            // 
            this.btn_import.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_import.ForeColor = System.Drawing.Color.Black;
            this.btn_import.Location = new System.Drawing.Point(375, 130);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(126, 58);
            this.btn_import.TabIndex = 44;
            this.btn_import.Text = "导入TXT/CVS数据";
            this.btn_import.UseVisualStyleBackColor = false;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // btn_generate
            // 
            this.btn_generate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_generate.ForeColor = System.Drawing.Color.Black;
            this.btn_generate.Location = new System.Drawing.Point(271, 130);
            this.btn_generate.Name = "btn_generate";
            this.btn_generate.Size = new System.Drawing.Size(81, 58);
            this.btn_generate.TabIndex = 44;
            this.btn_generate.Text = "生成数据";
            this.btn_generate.UseVisualStyleBackColor = false;
            this.btn_generate.Click += new System.EventHandler(this.btn_generate_Click);
            // 
            // txt_h
            // 
            this.txt_h.BackColor = System.Drawing.Color.White;
            this.txt_h.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_h.ForeColor = System.Drawing.Color.Black;
            this.txt_h.Location = new System.Drawing.Point(100, 62);
            this.txt_h.Name = "txt_h";
            this.txt_h.Size = new System.Drawing.Size(328, 24);
            this.txt_h.TabIndex = 3;
            // 
            // txt_q
            // 
            this.txt_q.BackColor = System.Drawing.Color.White;
            this.txt_q.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_q.ForeColor = System.Drawing.Color.Black;
            this.txt_q.Location = new System.Drawing.Point(100, 30);
            this.txt_q.Name = "txt_q";
            this.txt_q.Size = new System.Drawing.Size(328, 24);
            this.txt_q.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("宋体", 10F);
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(715, 155);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(182, 14);
            this.label29.TabIndex = 29;
            this.label29.Text = "*写入成功后自动更新流水号";
            // 
            // cbo_qty
            // 
            this.cbo_qty.AutoSize = true;
            this.cbo_qty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbo_qty.Font = new System.Drawing.Font("宋体", 9F);
            this.cbo_qty.ForeColor = System.Drawing.Color.Black;
            this.cbo_qty.Location = new System.Drawing.Point(506, 177);
            this.cbo_qty.Name = "cbo_qty";
            this.cbo_qty.Size = new System.Drawing.Size(150, 16);
            this.cbo_qty.TabIndex = 4;
            this.cbo_qty.Text = "前补0后三流水生成编号";
            this.cbo_qty.UseVisualStyleBackColor = false;
            // 
            // cbo_import_for
            // 
            this.cbo_import_for.AutoSize = true;
            this.cbo_import_for.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbo_import_for.Font = new System.Drawing.Font("宋体", 9F);
            this.cbo_import_for.ForeColor = System.Drawing.Color.Black;
            this.cbo_import_for.Location = new System.Drawing.Point(506, 156);
            this.cbo_import_for.Name = "cbo_import_for";
            this.cbo_import_for.Size = new System.Drawing.Size(138, 16);
            this.cbo_import_for.TabIndex = 4;
            this.cbo_import_for.Text = "第一列RFID 二列数量";
            this.cbo_import_for.UseVisualStyleBackColor = false;
            // 
            // cbo_NoLS
            // 
            this.cbo_NoLS.AutoSize = true;
            this.cbo_NoLS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbo_NoLS.Font = new System.Drawing.Font("宋体", 9F);
            this.cbo_NoLS.ForeColor = System.Drawing.Color.Black;
            this.cbo_NoLS.Location = new System.Drawing.Point(534, 33);
            this.cbo_NoLS.Name = "cbo_NoLS";
            this.cbo_NoLS.Size = new System.Drawing.Size(96, 16);
            this.cbo_NoLS.TabIndex = 4;
            this.cbo_NoLS.Text = "不使用流水号";
            this.cbo_NoLS.UseVisualStyleBackColor = false;
            // 
            // cbo_hex
            // 
            this.cbo_hex.AutoSize = true;
            this.cbo_hex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbo_hex.Font = new System.Drawing.Font("宋体", 11F);
            this.cbo_hex.ForeColor = System.Drawing.Color.Black;
            this.cbo_hex.Location = new System.Drawing.Point(439, 66);
            this.cbo_hex.Name = "cbo_hex";
            this.cbo_hex.Size = new System.Drawing.Size(96, 19);
            this.cbo_hex.TabIndex = 4;
            this.cbo_hex.Text = "ASCII编码";
            this.cbo_hex.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 10F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(714, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 14);
            this.label8.TabIndex = 25;
            this.label8.Text = "*已有EPC号将会覆盖";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(714, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 14);
            this.label9.TabIndex = 26;
            this.label9.Text = "*请单张标签写入";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 10F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(714, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(182, 14);
            this.label10.TabIndex = 27;
            this.label10.Text = "*读写器周围请勿放其他标签";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(714, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(196, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "*写入不成功，请移动少少位置";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(714, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(182, 14);
            this.label4.TabIndex = 19;
            this.label4.Text = "*读写器 \'滴\' 表示写卡成功";
            // 
            // lv_writeData
            // 
            this.lv_writeData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_writeData.BackColor = System.Drawing.Color.White;
            this.lv_writeData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.lv_writeData.ContextMenuStrip = this.cms_write;
            this.lv_writeData.Font = new System.Drawing.Font("宋体", 11F);
            this.lv_writeData.ForeColor = System.Drawing.Color.Black;
            this.lv_writeData.FullRowSelect = true;
            this.lv_writeData.GridLines = true;
            this.lv_writeData.HideSelection = false;
            this.lv_writeData.Location = new System.Drawing.Point(9, 260);
            this.lv_writeData.MultiSelect = false;
            this.lv_writeData.Name = "lv_writeData";
            this.lv_writeData.Size = new System.Drawing.Size(791, 307);
            this.lv_writeData.TabIndex = 50;
            this.lv_writeData.UseCompatibleStateImageBehavior = false;
            this.lv_writeData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "序号";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "ASCII码";
            this.columnHeader8.Width = 280;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "16进制(芯片内容)";
            this.columnHeader9.Width = 280;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "写入长度";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "写入状态";
            this.columnHeader11.Width = 80;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(916, 542);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 42;
            this.label17.Text = "秒";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(808, 542);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 42;
            this.label11.Text = "写卡间隔";
            // 
            // btn_write
            // 
            this.btn_write.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_write.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_write.ForeColor = System.Drawing.Color.Black;
            this.btn_write.Location = new System.Drawing.Point(943, 532);
            this.btn_write.Name = "btn_write";
            this.btn_write.Size = new System.Drawing.Size(94, 33);
            this.btn_write.TabIndex = 44;
            this.btn_write.Text = "开始写入";
            this.btn_write.UseVisualStyleBackColor = false;
            this.btn_write.Click += new System.EventHandler(this.btn_write_Click);
            // 
            // txt_pwd
            // 
            this.txt_pwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_pwd.BackColor = System.Drawing.Color.White;
            this.txt_pwd.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_pwd.ForeColor = System.Drawing.Color.Black;
            this.txt_pwd.Location = new System.Drawing.Point(917, 493);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.Size = new System.Drawing.Size(120, 24);
            this.txt_pwd.TabIndex = 38;
            this.txt_pwd.Text = "00000000";
            // 
            // metroTabPanel3
            // 
            this.metroTabPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.metroTabPanel3.Controls.Add(this.lbl_realSum);
            this.metroTabPanel3.Controls.Add(this.lbl_realCount);
            this.metroTabPanel3.Controls.Add(this.btn_real);
            this.metroTabPanel3.Controls.Add(this.label2);
            this.metroTabPanel3.Controls.Add(this.label20);
            this.metroTabPanel3.Controls.Add(this.list_real);
            this.metroTabPanel3.Controls.Add(this.dataGridreal);
            this.metroTabPanel3.Controls.Add(this.gbReal);
            this.metroTabPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabPanel3.Enabled = false;
            this.metroTabPanel3.Location = new System.Drawing.Point(0, 0);
            this.metroTabPanel3.Name = "metroTabPanel3";
            this.metroTabPanel3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.metroTabPanel3.Size = new System.Drawing.Size(1050, 639);
            this.metroTabPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel3.TabIndex = 5;
            this.metroTabPanel3.Visible = false;
            // 
            // lbl_realSum
            // 
            this.lbl_realSum.BackColor = System.Drawing.Color.Transparent;
            this.lbl_realSum.BackColor_1 = System.Drawing.Color.Transparent;
            this.lbl_realSum.BackColor_2 = System.Drawing.Color.DimGray;
            this.lbl_realSum.BevelRate = 0.5F;
            this.lbl_realSum.FadedColor = System.Drawing.Color.Gainsboro;
            this.lbl_realSum.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.lbl_realSum.ForeColor = System.Drawing.Color.Black;
            this.lbl_realSum.HighlightOpaque = 50;
            this.lbl_realSum.Location = new System.Drawing.Point(228, 33);
            this.lbl_realSum.Name = "lbl_realSum";
            this.lbl_realSum.Size = new System.Drawing.Size(138, 33);
            this.lbl_realSum.TabIndex = 59;
            this.lbl_realSum.Text = "0";
            this.lbl_realSum.TextAlignment = LxLedControl.Alignment.Right;
            this.lbl_realSum.TotalCharCount = 8;
            // 
            // lbl_realCount
            // 
            this.lbl_realCount.BackColor = System.Drawing.Color.Transparent;
            this.lbl_realCount.BackColor_1 = System.Drawing.Color.Transparent;
            this.lbl_realCount.BackColor_2 = System.Drawing.Color.DimGray;
            this.lbl_realCount.BevelRate = 0.5F;
            this.lbl_realCount.FadedColor = System.Drawing.Color.Gainsboro;
            this.lbl_realCount.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.lbl_realCount.ForeColor = System.Drawing.Color.Black;
            this.lbl_realCount.HighlightOpaque = 50;
            this.lbl_realCount.Location = new System.Drawing.Point(527, 37);
            this.lbl_realCount.Name = "lbl_realCount";
            this.lbl_realCount.Size = new System.Drawing.Size(137, 33);
            this.lbl_realCount.TabIndex = 59;
            this.lbl_realCount.Text = "0";
            this.lbl_realCount.TextAlignment = LxLedControl.Alignment.Right;
            this.lbl_realCount.TotalCharCount = 8;
            // 
            // btn_real
            // 
            this.btn_real.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_real.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_real.BackColor = System.Drawing.Color.White;
            this.btn_real.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_real.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.btn_real.Location = new System.Drawing.Point(934, 16);
            this.btn_real.Name = "btn_real";
            this.btn_real.Size = new System.Drawing.Size(110, 54);
            this.btn_real.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btn_real.TabIndex = 58;
            this.btn_real.Text = "开始监控";
            this.btn_real.TextColor = System.Drawing.Color.Black;
            this.btn_real.Click += new System.EventHandler(this.btn_real_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(226, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 57;
            this.label2.Text = "标签总次数:";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(525, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 57;
            this.label20.Text = "标签个数:";
            // 
            // list_real
            // 
            this.list_real.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.list_real.ForeColor = System.Drawing.Color.Black;
            this.list_real.FormattingEnabled = true;
            this.list_real.ItemHeight = 12;
            this.list_real.Location = new System.Drawing.Point(7, 7);
            this.list_real.Name = "list_real";
            this.list_real.Size = new System.Drawing.Size(213, 64);
            this.list_real.TabIndex = 56;
            // 
            // dataGridreal
            // 
            this.dataGridreal.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridreal.AllowUserToAddRows = false;
            this.dataGridreal.AllowUserToDeleteRows = false;
            this.dataGridreal.AllowUserToResizeRows = false;
            this.dataGridreal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridreal.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridreal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridreal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridreal.ContextMenuStrip = this.cms_real;
            this.dataGridreal.Location = new System.Drawing.Point(3, 80);
            this.dataGridreal.MultiSelect = false;
            this.dataGridreal.Name = "dataGridreal";
            this.dataGridreal.ReadOnly = true;
            this.dataGridreal.RowHeadersVisible = false;
            this.dataGridreal.RowTemplate.Height = 23;
            this.dataGridreal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridreal.Size = new System.Drawing.Size(1041, 553);
            this.dataGridreal.TabIndex = 54;
            // 
            // gbReal
            // 
            this.gbReal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReal.BackColor = System.Drawing.Color.Transparent;
            this.gbReal.Controls.Add(this.checkBoxX1);
            this.gbReal.Controls.Add(this.checkBoxX2);
            this.gbReal.Controls.Add(this.int_realPort);
            this.gbReal.Controls.Add(this.lbl_IP);
            this.gbReal.Controls.Add(this.label1);
            this.gbReal.ForeColor = System.Drawing.Color.Black;
            this.gbReal.Location = new System.Drawing.Point(704, 6);
            this.gbReal.Name = "gbReal";
            this.gbReal.Size = new System.Drawing.Size(224, 70);
            this.gbReal.TabIndex = 52;
            this.gbReal.TabStop = false;
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.ForeColor = System.Drawing.Color.Black;
            this.checkBoxX1.Location = new System.Drawing.Point(154, 41);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(64, 19);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.checkBoxX1.TabIndex = 36;
            this.checkBoxX1.Text = "转中文";
            // 
            // checkBoxX2
            // 
            this.checkBoxX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX2.ForeColor = System.Drawing.Color.Black;
            this.checkBoxX2.Location = new System.Drawing.Point(79, 42);
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.Size = new System.Drawing.Size(69, 19);
            this.checkBoxX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.checkBoxX2.TabIndex = 37;
            this.checkBoxX2.Text = "转ASCII";
            // 
            // int_realPort
            // 
            this.int_realPort.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.int_realPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.int_realPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.int_realPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.int_realPort.ForeColor = System.Drawing.Color.Black;
            this.int_realPort.Location = new System.Drawing.Point(146, 14);
            this.int_realPort.MaxValue = 65535;
            this.int_realPort.MinValue = 1;
            this.int_realPort.Name = "int_realPort";
            this.int_realPort.ShowUpDown = true;
            this.int_realPort.Size = new System.Drawing.Size(72, 21);
            this.int_realPort.TabIndex = 9;
            this.int_realPort.Value = 8000;
            // 
            // lbl_IP
            // 
            this.lbl_IP.AutoSize = true;
            this.lbl_IP.BackColor = System.Drawing.Color.Transparent;
            this.lbl_IP.Font = new System.Drawing.Font("宋体", 10F);
            this.lbl_IP.ForeColor = System.Drawing.Color.Black;
            this.lbl_IP.Location = new System.Drawing.Point(6, 14);
            this.lbl_IP.Name = "lbl_IP";
            this.lbl_IP.Size = new System.Drawing.Size(21, 14);
            this.lbl_IP.TabIndex = 35;
            this.lbl_IP.Text = "ip";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(108, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "端口";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // metroTabPanel5
            // 
            this.metroTabPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.metroTabPanel5.Controls.Add(this.txt_ng);
            this.metroTabPanel5.Controls.Add(this.lbl_fileName);
            this.metroTabPanel5.Controls.Add(this.lbl_ng);
            this.metroTabPanel5.Controls.Add(this.lvdata);
            this.metroTabPanel5.Controls.Add(this.buttonX1);
            this.metroTabPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabPanel5.Location = new System.Drawing.Point(0, 63);
            this.metroTabPanel5.Name = "metroTabPanel5";
            this.metroTabPanel5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.metroTabPanel5.Size = new System.Drawing.Size(1050, 576);
            this.metroTabPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel5.TabIndex = 7;
            this.metroTabPanel5.Visible = false;
            // 
            // txt_ng
            // 
            this.txt_ng.BackColor = System.Drawing.Color.White;
            this.txt_ng.Font = new System.Drawing.Font("宋体", 12F);
            this.txt_ng.ForeColor = System.Drawing.Color.Black;
            this.txt_ng.Location = new System.Drawing.Point(783, 48);
            this.txt_ng.Multiline = true;
            this.txt_ng.Name = "txt_ng";
            this.txt_ng.Size = new System.Drawing.Size(261, 517);
            this.txt_ng.TabIndex = 54;
            // 
            // lbl_fileName
            // 
            this.lbl_fileName.AutoSize = true;
            this.lbl_fileName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_fileName.Font = new System.Drawing.Font("宋体", 10F);
            this.lbl_fileName.ForeColor = System.Drawing.Color.Black;
            this.lbl_fileName.Location = new System.Drawing.Point(114, 20);
            this.lbl_fileName.Name = "lbl_fileName";
            this.lbl_fileName.Size = new System.Drawing.Size(49, 14);
            this.lbl_fileName.TabIndex = 53;
            this.lbl_fileName.Text = "文件名";
            // 
            // lbl_ng
            // 
            this.lbl_ng.AutoSize = true;
            this.lbl_ng.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ng.Font = new System.Drawing.Font("宋体", 15F);
            this.lbl_ng.ForeColor = System.Drawing.Color.Black;
            this.lbl_ng.LinkColor = System.Drawing.Color.Red;
            this.lbl_ng.Location = new System.Drawing.Point(782, 25);
            this.lbl_ng.Name = "lbl_ng";
            this.lbl_ng.Size = new System.Drawing.Size(79, 20);
            this.lbl_ng.TabIndex = 52;
            this.lbl_ng.TabStop = true;
            this.lbl_ng.Text = "重复：0";
            // 
            // lvdata
            // 
            this.lvdata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvdata.BackColor = System.Drawing.Color.White;
            this.lvdata.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader12});
            this.lvdata.ContextMenuStrip = this.cms_write;
            this.lvdata.Font = new System.Drawing.Font("宋体", 11F);
            this.lvdata.ForeColor = System.Drawing.Color.Black;
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.HideSelection = false;
            this.lvdata.Location = new System.Drawing.Point(12, 48);
            this.lvdata.MultiSelect = false;
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new System.Drawing.Size(765, 517);
            this.lvdata.TabIndex = 51;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "EPC";
            this.columnHeader6.Width = 300;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "TID";
            this.columnHeader12.Width = 300;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonX1.Location = new System.Drawing.Point(18, 9);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(90, 30);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX1.TabIndex = 0;
            this.buttonX1.Text = "数据导入";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // metroTabPanel4
            // 
            this.metroTabPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.metroTabPanel4.Controls.Add(this.txt_Log);
            this.metroTabPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabPanel4.Enabled = false;
            this.metroTabPanel4.Location = new System.Drawing.Point(0, 0);
            this.metroTabPanel4.Name = "metroTabPanel4";
            this.metroTabPanel4.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.metroTabPanel4.Size = new System.Drawing.Size(1050, 639);
            this.metroTabPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTabPanel4.TabIndex = 6;
            this.metroTabPanel4.Visible = false;
            // 
            // txt_Log
            // 
            this.txt_Log.BackColor = System.Drawing.Color.White;
            this.txt_Log.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_Log.ForeColor = System.Drawing.Color.Black;
            this.txt_Log.Location = new System.Drawing.Point(6, 9);
            this.txt_Log.Multiline = true;
            this.txt_Log.Name = "txt_Log";
            this.txt_Log.ReadOnly = true;
            this.txt_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Log.Size = new System.Drawing.Size(1038, 557);
            this.txt_Log.TabIndex = 0;
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_Conn,
            this.btn_close});
            this.buttonItem1.Text = "设备控制(&F)";
            // 
            // btn_Conn
            // 
            this.btn_Conn.Name = "btn_Conn";
            this.btn_Conn.Text = "设备连接(&C)";
            this.btn_Conn.Click += new System.EventHandler(this.btn_Conn_Click);
            // 
            // btn_close
            // 
            this.btn_close.Enabled = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Text = "断开连接(&Q)";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // metroTabItem1
            // 
            this.metroTabItem1.Checked = true;
            this.metroTabItem1.Name = "metroTabItem1";
            this.metroTabItem1.Panel = this.metroTabPanel1;
            this.metroTabItem1.Text = "询查模式";
            // 
            // metroTabItem2
            // 
            this.metroTabItem2.Name = "metroTabItem2";
            this.metroTabItem2.Panel = this.metroTabPanel2;
            this.metroTabItem2.Text = "标签写卡";
            this.metroTabItem2.Click += new System.EventHandler(this.metroTabItem2_Click);
            // 
            // metroTabItem3
            // 
            this.metroTabItem3.Name = "metroTabItem3";
            this.metroTabItem3.Panel = this.metroTabPanel3;
            this.metroTabItem3.Text = "实时模式-服务端";
            // 
            // 数据对比
            // 
            this.数据对比.Name = "数据对比";
            this.数据对比.Panel = this.metroTabPanel5;
            this.数据对比.Text = "数据对比";
            // 
            // metroTabItem4
            // 
            this.metroTabItem4.Name = "metroTabItem4";
            this.metroTabItem4.Panel = this.metroTabPanel4;
            this.metroTabItem4.Text = "日志记录";
            // 
            // lbl_Status
            // 
            this.lbl_Status.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Status.ForeColor = System.Drawing.Color.Aqua;
            this.lbl_Status.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbl_Status.Name = "lbl_Status";
            // 
            // lbl_Zqty
            // 
            this.lbl_Zqty.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Zqty.BackColor_1 = System.Drawing.Color.Transparent;
            this.lbl_Zqty.BackColor_2 = System.Drawing.Color.DimGray;
            this.lbl_Zqty.BevelRate = 0.5F;
            this.lbl_Zqty.FadedColor = System.Drawing.Color.Gainsboro;
            this.lbl_Zqty.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.lbl_Zqty.ForeColor = System.Drawing.Color.Black;
            this.lbl_Zqty.HighlightOpaque = 50;
            this.lbl_Zqty.Location = new System.Drawing.Point(581, 36);
            this.lbl_Zqty.Name = "lbl_Zqty";
            this.lbl_Zqty.Size = new System.Drawing.Size(108, 33);
            this.lbl_Zqty.TabIndex = 55;
            this.lbl_Zqty.Text = "0";
            this.lbl_Zqty.TextAlignment = LxLedControl.Alignment.Right;
            this.lbl_Zqty.TotalCharCount = 6;
            // 
            // lbl_zms
            // 
            this.lbl_zms.BackColor = System.Drawing.Color.Transparent;
            this.lbl_zms.BackColor_1 = System.Drawing.Color.Transparent;
            this.lbl_zms.BackColor_2 = System.Drawing.Color.DimGray;
            this.lbl_zms.BevelRate = 0.5F;
            this.lbl_zms.FadedColor = System.Drawing.Color.Gainsboro;
            this.lbl_zms.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.lbl_zms.ForeColor = System.Drawing.Color.Black;
            this.lbl_zms.HighlightOpaque = 50;
            this.lbl_zms.Location = new System.Drawing.Point(752, 36);
            this.lbl_zms.Name = "lbl_zms";
            this.lbl_zms.Size = new System.Drawing.Size(180, 33);
            this.lbl_zms.TabIndex = 55;
            this.lbl_zms.Text = "0";
            this.lbl_zms.TextAlignment = LxLedControl.Alignment.Right;
            this.lbl_zms.TotalCharCount = 10;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 641);
            this.Controls.Add(this.metroShell1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UHFReaderDEMO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.cms_Inv.ResumeLayout(false);
            this.cms_real.ResumeLayout(false);
            this.cms_write.ResumeLayout(false);
            this.metroShell1.ResumeLayout(false);
            this.metroShell1.PerformLayout();
            this.metroTabPanel1.ResumeLayout(false);
            this.metroTabPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInventory)).EndInit();
            this.gb_power.ResumeLayout(false);
            this.gb_power.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerPower)).EndInit();
            this.gb_inv.ResumeLayout(false);
            this.gb_inv.PerformLayout();
            this.metroTabPanel2.ResumeLayout(false);
            this.gb_write.ResumeLayout(false);
            this.gb_write.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.in_ms)).EndInit();
            this.gbo_GData.ResumeLayout(false);
            this.gbo_GData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.in_copy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in_sum)).EndInit();
            this.metroTabPanel3.ResumeLayout(false);
            this.metroTabPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridreal)).EndInit();
            this.gbReal.ResumeLayout(false);
            this.gbReal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.int_realPort)).EndInit();
            this.metroTabPanel5.ResumeLayout(false);
            this.metroTabPanel5.PerformLayout();
            this.metroTabPanel4.ResumeLayout(false);
            this.metroTabPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Zqty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_zms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_realSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_realCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.StyleManager styleManager1;
        System.Windows.Forms.ContextMenuStrip cms_Inv;
        private System.Windows.Forms.ToolStripMenuItem 清空数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator 导出ExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pOST到接口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出EXCELToolStripMenuItem1;
        System.Windows.Forms.ContextMenuStrip cms_real;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        System.Windows.Forms.ContextMenuStrip cms_write;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        System.Windows.Forms.Timer writeEpc;
        System.Windows.Forms.Timer timer_inv;

        private MetroTabPanel metroTabPanel1;
        private MetroTabPanel metroTabPanel3;
        private MetroTabPanel metroTabPanel2;
        private MetroTabItem metroTabItem1;
        private MetroTabItem metroTabItem2;
        private MetroTabItem metroTabItem3;
        private ButtonItem buttonItem1;
        private ButtonItem btn_Conn;
        private ButtonItem btn_close;

        private MetroTabPanel metroTabPanel4;
        private MetroTabItem metroTabItem4;
        System.Windows.Forms.Label label20;
        System.Windows.Forms.ListBox list_real;
        private System.Windows.Forms.DataGridView dataGridreal;
        System.Windows.Forms.GroupBox gbReal;
        private IntegerInput int_realPort;
        System.Windows.Forms.Label lbl_IP;
        System.Windows.Forms.Label label1;
        ButtonX btn_real;

        System.Windows.Forms.GroupBox gb_write;
        private IntegerInput in_ms;
        private System.Windows.Forms.Label label14;
        System.Windows.Forms.GroupBox gbo_GData;
        private IntegerInput in_sum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label41;
        System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button1;
        System.Windows.Forms.Button btn_import;
        System.Windows.Forms.Button btn_generate;
        System.Windows.Forms.TextBox txt_h;
        System.Windows.Forms.TextBox txt_q;
        private System.Windows.Forms.Label label29;
        System.Windows.Forms.CheckBox cbo_hex;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView lv_writeData;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label11;
        System.Windows.Forms.Button btn_write;
        System.Windows.Forms.TextBox txt_pwd;
        private System.Windows.Forms.DataGridView dataGridInventory;
        System.Windows.Forms.GroupBox gb_power;
        private IntegerInput integerPower;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btn_power;
        System.Windows.Forms.GroupBox gb_inv;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbo_zascii;
        private System.Windows.Forms.RadioButton rb_tid;
        private System.Windows.Forms.RadioButton rb_epc;
        private System.Windows.Forms.Button btIventoryG2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        LabelItem lbl_Status;
        System.Windows.Forms.TextBox txt_Log;
        MetroShell metroShell1;
        System.Windows.Forms.Label label2;
        private IntegerInput in_copy;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.CheckBox cbo_import_for;
        System.Windows.Forms.CheckBox cbo_qty;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbo_zcn;
        LxLedControl lbl_zms;
        LxLedControl lbl_Zqty;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        System.Windows.Forms.ComboBox cbo_lsType;
        private MetroTabPanel metroTabPanel5;
        private System.Windows.Forms.ListView lvdata;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private ButtonX buttonX1;
        private MetroTabItem 数据对比;
        System.Windows.Forms.LinkLabel lbl_ng;
        System.Windows.Forms.OpenFileDialog openFileDialog1;
        System.Windows.Forms.Label lbl_fileName;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txt_ng;
        LxLedControl lbl_realCount;
        LxLedControl lbl_realSum;
        System.Windows.Forms.CheckBox cbo_NoLS;
    }
}
