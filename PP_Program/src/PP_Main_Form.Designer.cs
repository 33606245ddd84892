using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Basic_Forms_Controls;
using Transmition;
using WindowsFormsControlLibrary1;

namespace PP_Program
{
    /// <summary>
    /// PP项目编辑器：构造、窗口控件和编辑器状态
    /// </summary>
    public partial class PP_Main_Form : Form
    {
        [DllImport("kernel32", CharSet=CharSet.None, ExactSpelling=false)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32", CharSet=CharSet.None, ExactSpelling=false)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        private I_Transmit modbus;//modbus交互对象
        private project pjt_S;//当前项目
        //打开的子窗口，键为参数组名+文件名（错误信息窗口为"PP错误信息"）
        private Dictionary<string, Child_form> Forms = new Dictionary<string, Child_form>();
        private Child_form pjt_form, debug_Tools, debug_Graph, debug_Table, debug_INOUT, search, compile_error_form;
        //PJ、M操作数及其编码
        private Dictionary<string, int> SpecialOperater = new Dictionary<string, int>();
        private XmlDocument paraXmlDoc;
        //项目树：0为项目名，奇数位为参数组，偶数位为各组的文件名
        private string[] pjt_tree_value = new string[13] { "项目(PJT)", "PA", "PA", "PB", "PB", "PC", "PC", "PD", "PD", "PJ", "PJ", "PP", "PP" };
        private string file_path;//项目文件夹
        private string pp_pjt_name;//项目名称
        private string[] Row_Saved;//复制或剪切的行
        private bool pp_cell_skip_validate = false;//载入或撤消时不记录
        private string Str_true = "●";
        private string Str_null = "○";

        public PP_Main_Form(I_Transmit modbus)
        {
            this.modbus = modbus;
            InitializeComponent();
            SimulatorIni();
            pjt_S = new project();
            xml_init();

            //PP错误信息窗口
            compile_error_form = new Child_form("PP错误信息");
            compile_error_form.Control_pannel_add_control(new exl_dialog());
            ContextMenuStrip cm = new ContextMenuStrip();
            cm.Items.Add("浮动");
            cm.Items.Add("可停靠");
            cm.Items[0].Click += new EventHandler(compile_error_unlockable_click);
            cm.Items[1].Click += new EventHandler(compile_error_lockable_click);
            compile_error_form.ContextMenuStrip = cm;
            compile_error_form.MdiParent = this;
            compile_error_form.FormBorderStyle = FormBorderStyle.None;
            compile_error_form.Dock = DockStyle.Fill;
            compile_error_form.Move += new EventHandler(Move_event);
            compile_error_form.FormClosing += new FormClosingEventHandler(Close_event);
            tab_down.TabPages.Add("PP错误信息", "PP错误信息");
            tab_down.TabPages[tab_down.TabPages.Count - 1].Controls.Add(compile_error_form);
            compile_error_form.Show();
            Forms.Add("PP错误信息", compile_error_form);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.项目PJTToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.项目PJTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存当前文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存整个项目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.从驱动器导入UploadFromServoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.项目管理器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.锁定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.Undo_Button = new System.Windows.Forms.ToolStripButton();
            this.Redo_Button = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.PJM_Version = new System.Windows.Forms.ToolStripTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Error_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainerEx1 = new WindowsFormsControlLibrary1.SplitContainerEx();
            this.splitContainerEx2 = new WindowsFormsControlLibrary1.SplitContainerEx();
            this.splitContainerEx3 = new WindowsFormsControlLibrary1.SplitContainerEx();
            this.tab_left = new System.Windows.Forms.TabControl();
            this.tab_mid = new System.Windows.Forms.TabControl();
            this.tab_right = new System.Windows.Forms.TabControl();
            this.tab_down = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.空白行InsertABlankLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copypasetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Lock_Unable_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Lock_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.此行设置断点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.从此行开始运行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加监视ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.button_left = new System.Windows.Forms.Button();
            this.button_right = new System.Windows.Forms.Button();
            this.Button_In = new System.Windows.Forms.Button();
            this.Timer_Table = new System.Windows.Forms.Timer(this.components);
            this.Timer_Instruction = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainerEx1.Panel1.SuspendLayout();
            this.splitContainerEx1.Panel2.SuspendLayout();
            this.splitContainerEx1.SuspendLayout();
            this.splitContainerEx2.Panel1.SuspendLayout();
            this.splitContainerEx2.Panel2.SuspendLayout();
            this.splitContainerEx2.SuspendLayout();
            this.splitContainerEx3.Panel1.SuspendLayout();
            this.splitContainerEx3.Panel2.SuspendLayout();
            this.splitContainerEx3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.DebugMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.视图ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建ToolStripMenuItem,
            this.打开ToolStripMenuItem,
            this.保存当前文件ToolStripMenuItem,
            this.保存整个项目ToolStripMenuItem,
            this.文件另存为ToolStripMenuItem,
            this.toolStripMenuItem5,
            this.从驱动器导入UploadFromServoToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Text = "文件(File)";
            // 
            // 新建ToolStripMenuItem
            // 
            this.新建ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.项目PJTToolStripMenuItem1});
            this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
            this.新建ToolStripMenuItem.Text = "新建(New)";
            // 
            // 项目PJTToolStripMenuItem1
            // 
            this.项目PJTToolStripMenuItem1.Name = "项目PJTToolStripMenuItem1";
            this.项目PJTToolStripMenuItem1.Text = "项目(PJT)";
            this.项目PJTToolStripMenuItem1.Click += new System.EventHandler(this.项目PJTToolStripMenuItem1_Click);
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.项目PJTToolStripMenuItem});
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Text = "打开(Open)";
            // 
            // 项目PJTToolStripMenuItem
            // 
            this.项目PJTToolStripMenuItem.Name = "项目PJTToolStripMenuItem";
            this.项目PJTToolStripMenuItem.Text = "项目(PJT)";
            this.项目PJTToolStripMenuItem.Click += new System.EventHandler(this.项目PJTToolStripMenuItem_Click);
            // 
            // 保存当前文件ToolStripMenuItem
            // 
            this.保存当前文件ToolStripMenuItem.Name = "保存当前文件ToolStripMenuItem";
            this.保存当前文件ToolStripMenuItem.Text = "保存当前文件(Save)";
            this.保存当前文件ToolStripMenuItem.Click += new System.EventHandler(this.保存当前文件ToolStripMenuItem_Click);
            // 
            // 保存整个项目ToolStripMenuItem
            // 
            this.保存整个项目ToolStripMenuItem.Name = "保存整个项目ToolStripMenuItem";
            this.保存整个项目ToolStripMenuItem.Text = "保存整个项目(Save All)";
            this.保存整个项目ToolStripMenuItem.Click += new System.EventHandler(this.保存整个项目ToolStripMenuItem_Click);
            // 
            // 文件另存为ToolStripMenuItem
            // 
            this.文件另存为ToolStripMenuItem.Name = "文件另存为ToolStripMenuItem";
            this.文件另存为ToolStripMenuItem.Text = "文件另存为(Save As)";
            this.文件另存为ToolStripMenuItem.Click += new System.EventHandler(this.文件另存为ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "导入(Import)";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // 从驱动器导入UploadFromServoToolStripMenuItem
            // 
            this.从驱动器导入UploadFromServoToolStripMenuItem.Name = "从驱动器导入UploadFromServoToolStripMenuItem";
            this.从驱动器导入UploadFromServoToolStripMenuItem.Text = "从驱动器导入(Upload From Servo)";
            this.从驱动器导入UploadFromServoToolStripMenuItem.Click += new System.EventHandler(this.从驱动器导入UploadFromServoToolStripMenuItem_Click);
            // 
            // 视图ToolStripMenuItem
            // 
            this.视图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.项目管理器ToolStripMenuItem,
            this.锁定ToolStripMenuItem});
            this.视图ToolStripMenuItem.Name = "视图ToolStripMenuItem";
            this.视图ToolStripMenuItem.Text = "视图(View)";
            // 
            // 项目管理器ToolStripMenuItem
            // 
            this.项目管理器ToolStripMenuItem.Name = "项目管理器ToolStripMenuItem";
            this.项目管理器ToolStripMenuItem.Text = "项目管理器(Project Manager)";
            this.项目管理器ToolStripMenuItem.Click += new System.EventHandler(this.PJT_management_Click);
            // 
            // 锁定ToolStripMenuItem
            // 
            this.锁定ToolStripMenuItem.Name = "锁定ToolStripMenuItem";
            this.锁定ToolStripMenuItem.Text = "锁定(Lock)";
            this.锁定ToolStripMenuItem.Click += new System.EventHandler(this.Lock_control_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox2,
            this.toolStripButton7,
            this.Undo_Button,
            this.Redo_Button,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.toolStripLabel2,
            this.PJM_Version});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Items.AddRange(new object[] {
            "下载模式(Download)",
            "调试模式(Debug)"});
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(130, 25);
            this.toolStripComboBox2.Text = "下载模式(Download)";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Text = "启动/Start";
            this.toolStripButton7.Click += new System.EventHandler(this.Compile_Click);
            // 
            // Undo_Button
            // 
            this.Undo_Button.Enabled = false;
            this.Undo_Button.Name = "Undo_Button";
            this.Undo_Button.Text = "撤消(Undo)";
            this.Undo_Button.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Redo_Button
            // 
            this.Redo_Button.Enabled = false;
            this.Redo_Button.Name = "Redo_Button";
            this.Redo_Button.Text = "重做(Redo)";
            this.Redo_Button.Click += new System.EventHandler(this.Redo_Button_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "查找(Search)";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click_1);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "功能码";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBox1.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.toolStripTextBox1.Text = "0";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "PJM版本";
            // 
            // PJM_Version
            // 
            this.PJM_Version.Name = "PJM_Version";
            this.PJM_Version.Size = new System.Drawing.Size(50, 25);
            this.PJM_Version.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.PJM_Version.Text = "1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Error_text});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // Error_text
            // 
            this.Error_text.Name = "Error_text";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainerEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 628);
            this.panel1.TabIndex = 3;
            // 
            // splitContainerEx1
            // 
            this.splitContainerEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerEx1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerEx1.Name = "splitContainerEx1";
            this.splitContainerEx1.Panel1.Controls.Add(this.splitContainerEx2);
            this.splitContainerEx1.Panel2.Controls.Add(this.tab_left);
            this.splitContainerEx1.Size = new System.Drawing.Size(1000, 628);
            this.splitContainerEx1.SplitterDistance = 780;
            this.splitContainerEx1.TabIndex = 0;
            // 
            // splitContainerEx2
            // 
            this.splitContainerEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerEx2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerEx2.Name = "splitContainerEx2";
            this.splitContainerEx2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerEx2.Panel1.Controls.Add(this.splitContainerEx3);
            this.splitContainerEx2.Panel2.Controls.Add(this.tab_down);
            this.splitContainerEx2.Size = new System.Drawing.Size(780, 628);
            this.splitContainerEx2.SplitterDistance = 440;
            this.splitContainerEx2.TabIndex = 0;
            // 
            // splitContainerEx3
            // 
            this.splitContainerEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerEx3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerEx3.Name = "splitContainerEx3";
            this.splitContainerEx3.Panel1.Controls.Add(this.tab_mid);
            this.splitContainerEx3.Panel2.Controls.Add(this.tab_right);
            this.splitContainerEx3.Size = new System.Drawing.Size(780, 440);
            this.splitContainerEx3.SplitterDistance = 540;
            this.splitContainerEx3.TabIndex = 0;
            // 
            // tab_left
            // 
            this.tab_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_left.Name = "tab_left";
            this.tab_left.SelectedIndex = 0;
            this.tab_left.TabIndex = 0;
            // 
            // tab_mid
            // 
            this.tab_mid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_mid.Name = "tab_mid";
            this.tab_mid.SelectedIndex = 0;
            this.tab_mid.TabIndex = 0;
            this.tab_mid.SelectedIndexChanged += new System.EventHandler(this.tab_mid_SelectedIndexChanged);
            // 
            // tab_right
            // 
            this.tab_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_right.Name = "tab_right";
            this.tab_right.SelectedIndex = 0;
            this.tab_right.TabIndex = 0;
            // 
            // tab_down
            // 
            this.tab_down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_down.Name = "tab_down";
            this.tab_down.SelectedIndex = 0;
            this.tab_down.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.空白行InsertABlankLineToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.CutToolStripMenuItem,
            this.pasteToolStripMenuItem1,
            this.copypasetToolStripMenuItem1,
            this.DeleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // 空白行InsertABlankLineToolStripMenuItem
            // 
            this.空白行InsertABlankLineToolStripMenuItem.Name = "空白行InsertABlankLineToolStripMenuItem";
            this.空白行InsertABlankLineToolStripMenuItem.Text = "插入空白行(Insert A Blank Line)";
            this.空白行InsertABlankLineToolStripMenuItem.Click += new System.EventHandler(this.空白行InsertABlankLineToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "复制(Copy)";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Text = "剪切(Cut)";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            this.pasteToolStripMenuItem1.Text = "粘贴(Paste)";
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem1_Click);
            // 
            // copypasetToolStripMenuItem1
            // 
            this.copypasetToolStripMenuItem1.Name = "copypasetToolStripMenuItem1";
            this.copypasetToolStripMenuItem1.Text = "插入复制行(Insert Copied Lines)";
            this.copypasetToolStripMenuItem1.Click += new System.EventHandler(this.copypasetToolStripMenuItem1_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Text = "删除(Delete)";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Lock_Unable_MenuItem,
            this.Lock_MenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // Lock_Unable_MenuItem
            // 
            this.Lock_Unable_MenuItem.Name = "Lock_Unable_MenuItem";
            this.Lock_Unable_MenuItem.Text = "浮动";
            // 
            // Lock_MenuItem
            // 
            this.Lock_MenuItem.Name = "Lock_MenuItem";
            this.Lock_MenuItem.Text = "可停靠";
            // 
            // DebugMenuStrip
            // 
            this.DebugMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.此行设置断点ToolStripMenuItem,
            this.从此行开始运行ToolStripMenuItem,
            this.添加监视ToolStripMenuItem});
            this.DebugMenuStrip.Name = "DebugMenuStrip";
            // 
            // 此行设置断点ToolStripMenuItem
            // 
            this.此行设置断点ToolStripMenuItem.Name = "此行设置断点ToolStripMenuItem";
            this.此行设置断点ToolStripMenuItem.Text = "此行设置断点";
            this.此行设置断点ToolStripMenuItem.Click += new System.EventHandler(this.此行设置断点ToolStripMenuItem_Click);
            // 
            // 从此行开始运行ToolStripMenuItem
            // 
            this.从此行开始运行ToolStripMenuItem.Name = "从此行开始运行ToolStripMenuItem";
            this.从此行开始运行ToolStripMenuItem.Text = "从此行开始运行";
            this.从此行开始运行ToolStripMenuItem.Click += new System.EventHandler(this.从此行开始运行ToolStripMenuItem_Click);
            // 
            // 添加监视ToolStripMenuItem
            // 
            this.添加监视ToolStripMenuItem.Name = "添加监视ToolStripMenuItem";
            this.添加监视ToolStripMenuItem.Text = "添加监视";
            this.添加监视ToolStripMenuItem.Click += new System.EventHandler(this.添加监视ToolStripMenuItem_Click);
            // 
            // button_up
            // 
            this.button_up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(40, 40);
            this.button_up.TabIndex = 4;
            this.button_up.Visible = false;
            this.button_up.VisibleChanged += new System.EventHandler(this.button_up_VisibleChanged);
            // 
            // button_down
            // 
            this.button_down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(40, 40);
            this.button_down.TabIndex = 5;
            this.button_down.Visible = false;
            this.button_down.VisibleChanged += new System.EventHandler(this.button_down_VisibleChanged);
            // 
            // button_left
            // 
            this.button_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_left.Name = "button_left";
            this.button_left.Size = new System.Drawing.Size(40, 40);
            this.button_left.TabIndex = 6;
            this.button_left.Visible = false;
            this.button_left.VisibleChanged += new System.EventHandler(this.button_left_VisibleChanged);
            // 
            // button_right
            // 
            this.button_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_right.Name = "button_right";
            this.button_right.Size = new System.Drawing.Size(40, 40);
            this.button_right.TabIndex = 7;
            this.button_right.Visible = false;
            this.button_right.VisibleChanged += new System.EventHandler(this.button_right_VisibleChanged);
            // 
            // Button_In
            // 
            this.Button_In.Name = "Button_In";
            this.Button_In.Size = new System.Drawing.Size(160, 40);
            this.Button_In.TabIndex = 8;
            this.Button_In.Visible = false;
            this.Button_In.Click += new System.EventHandler(this.Button_In_Click);
            // 
            // Timer_Table
            // 
            this.Timer_Table.Interval = 100;
            this.Timer_Table.Tick += new System.EventHandler(this.Timer_Table_Tick);
            // 
            // Timer_Instruction
            // 
            this.Timer_Instruction.Interval = 10;
            this.Timer_Instruction.Tick += new System.EventHandler(this.Timer_Instruction_Tick);
            // 
            // PP_Main_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.Button_In);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_left);
            this.Controls.Add(this.button_right);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "PP_Main_Form";
            this.Text = "PP程序(PP Program)";
            this.Load += new System.EventHandler(this.PP_Main_Form_Load_1);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainerEx3.Panel1.ResumeLayout(false);
            this.splitContainerEx3.Panel2.ResumeLayout(false);
            this.splitContainerEx3.ResumeLayout(false);
            this.splitContainerEx2.Panel1.ResumeLayout(false);
            this.splitContainerEx2.Panel2.ResumeLayout(false);
            this.splitContainerEx2.ResumeLayout(false);
            this.splitContainerEx1.Panel1.ResumeLayout(false);
            this.splitContainerEx1.Panel2.ResumeLayout(false);
            this.splitContainerEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.DebugMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 项目PJTToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 项目PJTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存当前文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存整个项目ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文件另存为ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem 从驱动器导入UploadFromServoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 视图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 项目管理器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 锁定ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton Undo_Button;
        private System.Windows.Forms.ToolStripButton Redo_Button;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox PJM_Version;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel Error_text;
        private System.Windows.Forms.Panel panel1;
        private WindowsFormsControlLibrary1.SplitContainerEx splitContainerEx1;
        private WindowsFormsControlLibrary1.SplitContainerEx splitContainerEx2;
        private WindowsFormsControlLibrary1.SplitContainerEx splitContainerEx3;
        private System.Windows.Forms.TabControl tab_left;
        private System.Windows.Forms.TabControl tab_mid;
        private System.Windows.Forms.TabControl tab_right;
        private System.Windows.Forms.TabControl tab_down;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 空白行InsertABlankLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copypasetToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem Lock_Unable_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Lock_MenuItem;
        private System.Windows.Forms.ContextMenuStrip DebugMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 此行设置断点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 从此行开始运行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加监视ToolStripMenuItem;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Button button_left;
        private System.Windows.Forms.Button button_right;
        private System.Windows.Forms.Button Button_In;
        private System.Windows.Forms.Timer Timer_Table;
        private System.Windows.Forms.Timer Timer_Instruction;
    }
}
