/*
 * Sets up the main window of a tool that handles groups of drive parameters named PA, PB, PJ, PC,
 * PD and DR. Each group gets a string store, an XML-backed DataTableOperation, a group object
 * sized to match the store, and a row counter. The form reaches Win32 INI reading and writing
 * through P/Invoke, and talks over an I_Transmit link that starts as a Modbus instance. Six grids,
 * dataGridView19 to dataGridView24, each pair with an undo dictionary and an index field. Field
 * initializers all run before the constructor, which records the user grade, marks grade 4 as a
 * client, and only then builds the controls.
 */
namespace Belvovan
{
    using Microsoft.Win32;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using Transmition;
    using WindowsFormsControlLibrary1;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 GetPrivateProfileString copies the value of key in section of the INI file at
        /// filePath into retVal, or copies def when the key is absent, and returns the number of
        /// characters copied. CharSet.None marshals strings as ANSI, and ExactSpelling=false lets
        /// the runtime bind to the A-suffixed export. The size passed should not exceed retVal's
        /// capacity, or the API may write past the buffer.
        /// </summary>
        [DllImport("kernel32", CharSet=CharSet.None, ExactSpelling=false)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Win32 WritePrivateProfileString stores val under key in section of filepath, creating
        /// the file or section if needed. By the API's rules a null key removes the whole section
        /// and a null val removes just the key. The marshalling is the same ANSI setup as the
        /// reader above.
        /// </summary>
        [DllImport("kernel32", CharSet=CharSet.None, ExactSpelling=false)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
        /// <summary>
        /// Stays false for every grade except 4; only the constructor sets it.
        /// </summary>
        private bool ifClient = false;
        private bool PP_Open_flag = true;
        /// <summary>
        /// The field is typed as the I_Transmit interface, so calls through it reach only
        /// I_Transmit members unless cast. Another I_Transmit implementation could be assigned
        /// without changing the callers.
        /// </summary>
        private I_Transmit Modbus = new Modbus();
        private Dictionary<string, DataGridView> DgvSuqence = new Dictionary<string, DataGridView>();
        private Dictionary<string, string> filesuqence = new Dictionary<string, string>();
        private Dictionary<string, int[]> pp = new Dictionary<string, int[]>();
        private Dictionary<string, DataTable> PP_error_imformation = new Dictionary<string, DataTable>();
        /// <summary>
        /// Mixes no radix issues: 0x3b is 59 and 0x7f is 127. The value 127 also appears alone in
        /// D_nochange_Param, so edits meant for both lists must be made in both.
        /// </summary>
        private int[] nochange_Param = new int[] { 1, 2, 0x3b, 0x7f };
        /// <summary>
        /// A one-entry list holding 127, shared with nochange_Param.
        /// </summary>
        private int[] D_nochange_Param = new int[] { 0x7f };
        /// <summary>
        /// Decimal 60 and 90 sit among hex literals. Read as numbers, the sixteen entries run in
        /// ascending order: 51, 52, 60, 61, 65, 71–76, 86, 90, 91, 95, 96. Keep that order when
        /// adding values, or mark the radix clearly, because a stray decimal is easy to misread.
        /// </summary>
        private int[] imp_PAParam = new int[] { 
            0x33, 0x34, 60, 0x3d, 0x41, 0x47, 0x48, 0x49, 0x4a, 0x4b, 0x4c, 0x56, 90, 0x5b, 0x5f, 0x60
         };
        /// <summary>
        /// Six counters, one per group (PA, PB, PJ, PC, PD, DR), all starting at zero.
        /// </summary>
        private int PARN = 0;
        private int PBRN = 0;
        private int PJRN = 0;
        private int PCRN = 0;
        private int PDRN = 0;
        private int DRRN = 0;
        /// <summary>
        /// The stores hold 128, 128, 30, 49, 128 and 26 entries for PA, PB, PJ, PC, PD and DR.
        /// These lengths equal the two arguments of the matching group objects below. Any index at
        /// or beyond a store's length throws IndexOutOfRangeException.
        /// </summary>
        private string[] PAdataStore = new string[0x80];
        private string[] PBdataStore = new string[0x80];
        private string[] PJdataStore = new string[30];
        private string[] PCdataStore = new string[0x31];
        private string[] PDdataStore = new string[0x80];
        private string[] DRdataStore = new string[0x1a];
        /// <summary>
        /// Each group has its own DataTableOperation built from a fixed XML file name. Because
        /// these are field initializers, all six are created before the constructor body runs.
        /// </summary>
        private DataTableOperation PAdtop = new DataTableOperation("PAConfig.xml");
        private DataTableOperation PBdtop = new DataTableOperation("PBConfig.xml");
        private DataTableOperation PJdtop = new DataTableOperation("PJConfig.xml");
        private DataTableOperation PCdtop = new DataTableOperation("PCConfig.xml");
        private DataTableOperation PDdtop = new DataTableOperation("PDConfig.xml");
        private DataTableOperation DRdtop = new DataTableOperation("DriverConfig.xml");
        /// <summary>
        /// Read and written row counts of each group, the sizes of the data stores above.
        /// </summary>
        private PA pa = new PA(0x80, 0x80);
        /// <summary>
        /// Like pa, both arguments match the store length: PB 128, PJ 30, PC 0x31 = 49, PD 128, DR
        /// 0x1a = 26. Resize a store and its group object together.
        /// </summary>
        private PB pb = new PB(0x80, 0x80);
        private PJ pj = new PJ(30, 30);
        private PC pc = new PC(0x31, 0x31);
        private PD pd = new PD(0x80, 0x80);
        private DR dr = new DR(0x1a, 0x1a);
        /// <summary>
        /// Str_true is a filled circle and Str_null a hollow one, so a cell can show a two-state
        /// mark as text.
        /// </summary>
        private string Str_true = "●";
        private string Str_null = "○";
        /// <summary>
        /// Holds the grade passed to the constructor; 4 is the value that makes the form a client.
        /// </summary>
        private int power = 0;
        /// <summary>
        /// 0x11 is 17 entries, while ppOrder at 0x2c0 holds 704 shorts and dgvCollection holds 48
        /// objects.
        /// </summary>
        private short[] intAddress = new short[0x11];
        private short[] ppOrder = new short[0x2c0];
        private object[] dgvCollection = new object[0x30];
        /// <summary>
        /// g18 to g23 each hold three ints and g36 to g41 each hold four. All start zeroed.
        /// </summary>
        private int[] g18 = new int[3];
        private int[] g19 = new int[3];
        private int[] g20 = new int[3];
        private int[] g21 = new int[3];
        private int[] g22 = new int[3];
        private int[] g23 = new int[3];
        private int[] g36 = new int[4];
        private int[] g37 = new int[4];
        private int[] g38 = new int[4];
        private int[] g39 = new int[4];
        private int[] g40 = new int[4];
        private int[] g41 = new int[4];
        /// <summary>
        /// Six DataTables created empty, with no columns until something adds them.
        /// </summary>
        private DataTable error1 = new DataTable();
        private DataTable error2 = new DataTable();
        private DataTable error3 = new DataTable();
        private DataTable error4 = new DataTable();
        private DataTable error5 = new DataTable();
        private DataTable error6 = new DataTable();
        private Dictionary<string, int> DRaddress = new Dictionary<string, int>();
        private Dictionary<string, int> DRaddress2 = new Dictionary<string, int>();
        /// <summary>
        /// Opens with a newline so it can be appended after another message. It is a bilingual
        /// troubleshooting list of five checks: the PA51 address setting, the PA52 baud rate, the
        /// PC connection, the RS485 cable, and the servo itself.
        /// </summary>
        private string error_code = "\n错误处理方法(Error handle method)\n1.驱动器的PA51号参数与对应软件的驱动器地址是否匹配(Check the pa51 to make sure whether it is match to the servo )\n2驱动器的PA52参数与软件的波特率是否匹配(Check the pa52 to make sure if it is match to the servo)\n3请检查驱动器和PC是否正常连接(Check the PC port to make sure if it is work well)\n4请更换通讯线(Change the Rs485 wireline )\n5请更换驱动器(Change the servo)";
        private Dictionary<string, string> Matched_Servo_data = new Dictionary<string, string>();
        private int Drvalue;
        private judge Juder_version = new judge();
        /// <summary>
        /// One undo dictionary per grid, dataGridView19 through dataGridView24. Each maps an int
        /// key to a two-dimensional object array and pairs with the dgv19_index to dgv24_index
        /// field of the same number.
        /// </summary>
        private Dictionary<int, object[,]> D_dgv19_undo_list = new Dictionary<int, object[,]>();
        private Dictionary<int, object[,]> D_dgv20_undo_list = new Dictionary<int, object[,]>();
        private Dictionary<int, object[,]> D_dgv21_undo_list = new Dictionary<int, object[,]>();
        private Dictionary<int, object[,]> D_dgv22_undo_list = new Dictionary<int, object[,]>();
        private Dictionary<int, object[,]> D_dgv23_undo_list = new Dictionary<int, object[,]>();
        private Dictionary<int, object[,]> D_dgv24_undo_list = new Dictionary<int, object[,]>();
        /// <summary>
        /// Starts false, so cell validation on the PP grids is not skipped by default.
        /// </summary>
        private bool pp_cell_skip_validate = false;
        /// <summary>
        /// Sizes are 256 for A, B and D, then 100, 62 and 52. These do not all follow one rule
        /// against the store lengths, so check each group's own size before changing one.
        /// </summary>
        private int[] temp_param_rangeA = new int[0x100];
        private int[] temp_param_rangeB = new int[0x100];
        private int[] temp_param_rangeC = new int[100];
        private int[] temp_param_rangeD = new int[0x100];
        private int[] temp_param_rangeJ = new int[0x3e];
        private int[] temp_param_rangeDr = new int[0x34];
        private string PPValue;
        private string iniPath;
        /// <summary>
        /// These are zero-length arrays rather than null, so looping over them or calling Contains
        /// on them is valid and finds nothing until new arrays are assigned.
        /// </summary>
        private int[] hiding_PBParam = new int[0];
        private int[] hiding_PAParam = new int[0];
        private int[] hiding_PDParam = new int[0];
        private int DriverVersion;
        private DataTable dt6;
        private string[] Row_Saved;
        private Point StartPoint;
        private string PPHighestLevel;
        /// <summary>
        /// Created together with the form, so it exists before the constructor runs.
        /// </summary>
        private Elect_CamFileOper ECFileOper = new Elect_CamFileOper();
        private Form9 f9;
        /// <summary>
        /// Each index pairs with the undo dictionary of the same grid number.
        /// </summary>
        private int dgv19_index;
        private int dgv20_index;
        private int dgv21_index;
        private int dgv22_index;
        private int dgv23_index;
        private int dgv24_index;
        /// <summary>
        /// Standard designer container, null until designer code assigns it.
        /// </summary>
        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 文件ToolStripMenuItem;
        private ToolStripMenuItem 打开OToolStripMenuItem;
        private ToolStripMenuItem 保存SToolStripMenuItem;
        private ToolStripMenuItem 比较EToolStripMenuItem;
        private Button button1;
        private Button button2;
        private Button button3;
        private DataTable dataTable1;
        private DataColumn Table1_Column0;
        private DataColumn Table1_Column1;
        private DataColumn Table1_Column2;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Label label1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 退出EToolStripMenuItem1;
        private ToolStripMenuItem 另存为AtoolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private DataTable dataTable2;
        private DataColumn Table2_Column0;
        private DataColumn Table2_Column1;
        private DataColumn Table2_Column2;
        private ToolStripMenuItem 通讯ToolStripMenuItem;
        private ToolStripMenuItem 读参数WToolStripMenuItem;
        private ToolStripMenuItem 写参数ToolStripMenuItem;
        private ToolStripMenuItem 内部操作IToolStripMenuItem;
        private ToolStripMenuItem setToolStripMenuItem;
        private ToolStripMenuItem rDToolStripMenuItem;
        private ToolStripMenuItem bA操作ToolStripMenuItem;
        private ToolStripMenuItem rS操作ToolStripMenuItem;
        private ToolStripMenuItem dEF操作ToolStripMenuItem;
        private ToolStripMenuItem pAToolStripMenuItem1;
        private ToolStripMenuItem pBToolStripMenuItem1;
        private ToolStripMenuItem pCToolStripMenuItem1;
        private ToolStripMenuItem pAToolStripMenuItem;
        private ToolStripMenuItem pBToolStripMenuItem;
        private ToolStripMenuItem pCToolStripMenuItem;
        private ToolStripMenuItem 帮助HToolStripMenuItem;
        private ToolStripMenuItem 软件版本号ToolStripMenuItem;
        private DataTable dataTable3;
        private DataTable dataTable4;
        private DataTable dataTable5;
        private DataTable dataTable6;
        private DataColumn Table3_Column0;
        private DataColumn Table3_Column1;
        private DataColumn Table3_Column2;
        private DataColumn Table4_Column0;
        private DataColumn Table4_Column1;
        private DataColumn Table4_Column2;
        private DataColumn Table5_Column0;
        private DataColumn Table5_Column1;
        private DataColumn Table5_Column2;
        private DataColumn Table6_Column0;
        private DataColumn Table6_Column1;
        private DataColumn Table6_Column2;
        private ToolStripMenuItem 关闭toolStripMenuItem;
        private ToolStripMenuItem 新建toolStripMenuItem;
        private ToolStripMenuItem 软件信息ToolStripMenuItem;
        private ToolStripMenuItem 帮助HToolStripMenuItem1;
        private ToolStripMenuItem 软件版本VToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox toolStripTextBox1;
        private DataTable dataTable7;
        private DataTable dataTable8;
        private DataTable dataTable9;
        private DataTable dataTable10;
        private DataTable dataTable11;
        private DataTable dataTable12;
        private DataTable dataTable13;
        private DataTable dataTable14;
        private DataTable dataTable15;
        private DataTable dataTable16;
        private DataTable dataTable17;
        private DataTable dataTable18;
        private Button button5;
        private ToolStripMenuItem PP工具ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem 删除行ToolStripMenuItem;
        private ToolStripMenuItem 插入行ToolStripMenuItem;
        private ToolStripMenuItem 下载ToolStripMenuItem;
        private ToolStripMenuItem 烧写ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripSeparator toolStripSeparator13;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// Public, unlike most controls, so code outside the form can reach the tables it holds.
        /// </summary>
        public DataSet dataSet1;
        private Button button4;
        private Button button6;
        private ToolStripButton toolStripButton19;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem 反编译工具ToolStripMenuItem;
        private ToolStripMenuItem 从驱动器读取ToolStripMenuItem;
        private ToolStripMenuItem 反编译ToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem 增加PPToolStripMenuItem;
        private ToolStripButton PortNameBtn;
        private ToolStripComboBox PortNameCB;
        private ToolStripMenuItem 监视器ToolStripMenuItem;
        private Button button7;
        private ToolStripMenuItem pDToolStripMenuItem1;
        private ToolStripMenuItem pDToolStripMenuItem;
        private ToolStripMenuItem pJToolStripMenuItem1;
        private ToolStripMenuItem pJToolStripMenuItem;
        private Button button8;
        private ToolStripMenuItem 驱动器ToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private GroupBox groupBox1;
        private TextBox textBox3;
        private Label label5;
        private TextBox textBox2;
        private Label label4;
        private TextBox textBox1;
        private Label label3;
        private GroupBox groupBox2;
        private TextBox textBox4;
        private Label label2;
        private TextBox textBox5;
        private Label label6;
        private TextBox textBox6;
        private Label label7;
        private TextBox textBox7;
        private Label label8;
        private Button button9;
        private TabPage tabPage1;
        private ToolStripMenuItem 电机参数ToolStripMenuItem;
        private ToolStripTextBox toolStripTextBox8;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel5;
        private ToolStripTextBox toolStripTextBox10;
        private ToolStripLabel toolStripLabel6;
        private ToolStripComboBox toolStripComboBox4;
        private ToolStripMenuItem 驱动器状态监控ToolStripMenuItem;
        private ToolStripMenuItem 监视器ToolStripMenuItem1;
        private SearchUserControl searchUserControl1;
        private ToolStripMenuItem 驱动器使用时间ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem 空白行ToolStripMenuItem;
        private ToolStripMenuItem 复制剪切行ToolStripMenuItem;
        private ToolStripMenuItem 删除行ToolStripMenuItem1;
        private ToolStripMenuItem 复制ToolStripMenuItem;
        private ToolStripMenuItem 剪切ToolStripMenuItem;
        private ToolStripMenuItem 粘贴ToolStripMenuItem;
        private ToolStripMenuItem 空白行ToolStripMenuItem1;
        private ToolStripMenuItem 复制剪切行ToolStripMenuItem1;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem 空白行ToolStripMenuItem2;
        private ToolStripMenuItem 复制剪切行ToolStripMenuItem2;
        private ToolStripLabel toolStripLabel7;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripButton toolStripButton7;
        private ToolStripMenuItem 编译ToolStripMenuItem;
        private GroupBox groupBox3;
        private TabControl tabControl4;
        private TabPage tabpage18;
        /// <summary>
        /// These grids, dataGridView19 to dataGridView24, are public while their undo dictionaries
        /// stay private.
        /// </summary>
        public DataGridView dataGridView23;
        public DataGridView dataGridView22;
        public DataGridView dataGridView21;
        public DataGridView dataGridView20;
        public DataGridView dataGridView19;
        public DataGridView dataGridView24;
        private TabControl tabControl5;
        private TabPage tabpage24;
        private DataGridView dataGridView26;
        private DataGridView dataGridView25;
        private exl_dialog exl_dialog1;
        private exl_dialog exl_dialog3;
        private DataColumn Table1_Column3;
        private DataColumn Table2_Column3;
        private DataColumn Table3_Column3;
        private DataColumn Table4_Column3;
        private DataColumn Table5_Column3;
        private DataColumn Table6_Column3;
        private ToolStripButton toolStripButton13;
        private ToolStripButton toolStripButton16;
        private ToolStripMenuItem zToolStripMenuItem;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private exl_dialog exl_dialog4;
        private ToolStripMenuItem 参数比较ToolStripMenuItem;
        private ToolStripMenuItem 维修参数比较ToolStripMenuItem;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewComboBoxColumn Column22;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewComboBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewComboBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewComboBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewComboBoxColumn Column27;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column29;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem10;
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 插入InsertToolStripMenuItem;
        private ToolStripMenuItem 空白行InsertABlankLineToolStripMenuItem;
        private ToolStripMenuItem 复制ToolStripMenuItem1;
        private ToolStripMenuItem 删除行DeleteToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem 剪切行CutToolStripMenuItem;
        private ToolStripMenuItem 粘贴ToolStripMenuItem1;
        private DataGridViewTextBoxColumn Column31;
        private DataGridViewTextBoxColumn Column32;
        private DataGridViewTextBoxColumn Column33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Column34;
        private ToolStripButton Redo_Button;
        /// <summary>
        /// Undo_Button is public but Redo_Button is private, so outside code can reach only the
        /// undo button.
        /// </summary>
        public ToolStripButton Undo_Button;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewComboBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private ToolStripButton toolStripButton20;
        private Button button10;
        private ErrorProvider errorProvider1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox toolStripComboBox_check_style;
        private ToolStripLabel toolStripLabel8;
        private ToolStripComboBox toolStripComboBox_stop_bit;
        private Button button11;
        private TabPage tabPage2;
        public DataGridView dataGridView45;
        public DataGridView dataGridView46;
        public DataGridView dataGridView47;
        public DataGridView dataGridView48;
        public DataGridView dataGridView49;
        private DataGridView dataGridView50;
        private GroupBox groupBox4;
        private TabControl tabControl9;
        private exl_dialog exl_dialog2;
        private TabControl tabControl7;
        private TabPage tabpage36;
        public DataGridView dataGridView33;
        public DataGridView dataGridView34;
        public DataGridView dataGridView35;
        public DataGridView dataGridView36;
        public DataGridView dataGridView37;
        private DataGridView dataGridView38;
        private TabControl tabControl6;
        private TabPage tabpage30;
        public DataGridView dataGridView27;
        public DataGridView dataGridView28;
        public DataGridView dataGridView29;
        public DataGridView dataGridView30;
        public DataGridView dataGridView32;
        public DataGridView dataGridView31;
        private TabControl tabControl3;
        private TabPage tabpage12;
        public DataGridView dataGridView18;
        public DataGridView dataGridView14;
        public DataGridView dataGridView16;
        public DataGridView dataGridView15;
        public DataGridView dataGridView13;
        public DataGridView dataGridView17;
        private TabControl tabControl2;
        private TabPage tabpage6;
        public DataGridView dataGridView11;
        public DataGridView dataGridView10;
        public DataGridView dataGridView9;
        public DataGridView dataGridView8;
        public DataGridView dataGridView7;
        public DataGridView dataGridView12;
        private TabControl tabControl1;
        private TabPage tabpage0;
        private DataGridView dataGridView1;
        private DataGridView dataGridView6;
        private DataGridView dataGridView5;
        private DataGridView dataGridView3;
        private DataGridView dataGridView4;
        private DataGridView dataGridView2;
        private SplitContainerEx splitContainerEx1;
        private TabControl tabControl8;
        private TabPage tabpage42;
        private DataGridView dataGridView39;
        private DataGridView dataGridView40;
        private DataGridView dataGridView41;
        private DataGridView dataGridView42;
        private DataGridView dataGridView43;
        private DataGridView dataGridView44;
        private SplitContainer splitContainer1;
        private Splitter splitter1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer6;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer10;
        private SplitContainer splitContainer11;
        private SplitContainerEx splitContainerEx2;
        private SplitContainerEx splitContainerEx3;
        private SplitContainerEx splitContainerEx4;
        private SplitContainer splitContainer13;
        private SplitContainer splitContainer12;
        private ToolStripMenuItem 电子凸轮ToolStripMenuItem;
        private ToolStripMenuItem 电子凸轮ToolStripMenuItem1;
        /// <summary>
        /// The fully qualified name picks the WinForms timer, whose Tick event runs on the UI
        /// thread that owns the form.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem debugToolStripMenuItem;

        /// <summary>
        /// Field initializers have already run by the time this body starts. So every store, table
        /// operation and group object exists, while the designer controls are still null. Setting
        /// power and ifClient before InitializeComponent means any handler fired during control
        /// creation already sees the grade.
        /// </summary>
        public Form1(int grade)
        {
            // Any int is accepted with no range check; values other than 4 leave ifClient false.
            this.power = grade;
            // Only grade 4 is a client: ifClient starts false and turns true here, and a client's
            // compiled result stays hidden.
            if (this.power == 4)
            {
                this.ifClient = true;
            }
            // Builds and wires the controls declared above. Until this call returns, those control
            // fields remain null.
            this.InitializeComponent();
        }
    }
}
