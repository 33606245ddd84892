/*
 * Dialog that saves a PP project to an XML file under the project's Release folder and then
 * downloads it to a servo drive over an I_Transmit link. The constructor keeps the caller's arrays
 * and project, and labels five group check boxes from the project's PA, PB, PC, PD and PJ
 * parameter sets. Clicking OK runs save_File and then, if the message box returns OK, downLoad.
 * With the first radio button checked, only the interrupt values and order rows are saved and
 * sent; otherwise the checked groups' parameters go too. downLoad checks the drive version, writes
 * each checked group, then hands the PP data to a ThreadSending worker on a new thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Transmition;
using Belvovan;

namespace PP_Program
{
    /// <summary>
    /// PP保存窗口，保存为xml文件
    /// </summary>
    public class PP_save_form : Form
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox1;
        private CheckBox PJ_checkBox;
        private CheckBox PD_checkBox;
        private CheckBox PC_checkBox;
        private CheckBox PB_checkBox;
        private CheckBox PA_checkBox;
        private Button button1;
        private Button button2;
        
        private string file_path;//文件路径
        private string pp_pjt_name;//文件名称
        private Transmition.I_Transmit modbus;//modbus交互对象
        /// <summary>
        /// Holds the caller's array, not a copy, so downLoad's write to entry 16 also changes the
        /// caller's data.
        /// </summary>
        private short[] INTaddressValue;//中断数值数组
        /// <summary>
        /// Saved as pairs (Column1, Column2). downLoad writes entries 700 to 703 in place, so the
        /// array must hold at least 704 values.
        /// </summary>
        private int[] PPOrderAndOper;//PP工程信息
        /// <summary>
        /// Compared with the drive's PP function code in downLoad and saved as ppversion.
        /// </summary>
        private int pjt_pp_version;//Pjt文件版本号
        private project pjt_S;
        private CheckBox[] checkBox;
        /// <summary>
        /// Saved as ppfunctioncode and parsed with Int16.Parse into PPOrderAndOper[700], so it must
        /// be decimal text within short range.
        /// </summary>
        private string pjt_version;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
         this.radioButton1 = new System.Windows.Forms.RadioButton();
         this.radioButton2 = new System.Windows.Forms.RadioButton();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.PA_checkBox = new System.Windows.Forms.CheckBox();
         this.PB_checkBox = new System.Windows.Forms.CheckBox();
         this.PC_checkBox = new System.Windows.Forms.CheckBox();
         this.PD_checkBox = new System.Windows.Forms.CheckBox();
         this.PJ_checkBox = new System.Windows.Forms.CheckBox();
         this.button1 = new System.Windows.Forms.Button();
         this.button2 = new System.Windows.Forms.Button();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // radioButton1
         // 
         this.radioButton1.AutoSize = true;
         this.radioButton1.Location = new System.Drawing.Point(12, 12);
         this.radioButton1.Name = "radioButton1";
         this.radioButton1.Size = new System.Drawing.Size(131, 16);
         this.radioButton1.TabIndex = 0;
         this.radioButton1.TabStop = true;
         this.radioButton1.Text = "仅保存和下载PP参数";
         this.radioButton1.UseVisualStyleBackColor = true;
         this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
         // 
         // radioButton2
         // 
         this.radioButton2.AutoSize = true;
         this.radioButton2.Location = new System.Drawing.Point(12, 34);
         this.radioButton2.Name = "radioButton2";
         this.radioButton2.Size = new System.Drawing.Size(143, 16);
         this.radioButton2.TabIndex = 1;
         this.radioButton2.TabStop = true;
         this.radioButton2.Text = "保存和下载整个PP工程";
         this.radioButton2.UseVisualStyleBackColor = true;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.PJ_checkBox);
         this.groupBox1.Controls.Add(this.PD_checkBox);
         this.groupBox1.Controls.Add(this.PC_checkBox);
         this.groupBox1.Controls.Add(this.PB_checkBox);
         this.groupBox1.Controls.Add(this.PA_checkBox);
         this.groupBox1.Location = new System.Drawing.Point(5, 56);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(221, 146);
         this.groupBox1.TabIndex = 2;
         this.groupBox1.TabStop = false;
         // 
         // PA_checkBox
         // 
         this.PA_checkBox.AutoSize = true;
         this.PA_checkBox.Location = new System.Drawing.Point(16, 22);
         this.PA_checkBox.Name = "PA_checkBox";
         this.PA_checkBox.Size = new System.Drawing.Size(78, 16);
         this.PA_checkBox.TabIndex = 0;
         this.PA_checkBox.Text = "checkBox1";
         this.PA_checkBox.UseVisualStyleBackColor = true;
         // 
         // PB_checkBox
         // 
         this.PB_checkBox.AutoSize = true;
         this.PB_checkBox.Location = new System.Drawing.Point(16, 44);
         this.PB_checkBox.Name = "PB_checkBox";
         this.PB_checkBox.Size = new System.Drawing.Size(78, 16);
         this.PB_checkBox.TabIndex = 1;
         this.PB_checkBox.Text = "checkBox1";
         this.PB_checkBox.UseVisualStyleBackColor = true;
         // 
         // PC_checkBox
         // 
         this.PC_checkBox.AutoSize = true;
         this.PC_checkBox.Location = new System.Drawing.Point(16, 66);
         this.PC_checkBox.Name = "PC_checkBox";
         this.PC_checkBox.Size = new System.Drawing.Size(78, 16);
         this.PC_checkBox.TabIndex = 2;
         this.PC_checkBox.Text = "checkBox1";
         this.PC_checkBox.UseVisualStyleBackColor = true;
         // 
         // PD_checkBox
         // 
         this.PD_checkBox.AutoSize = true;
         this.PD_checkBox.Location = new System.Drawing.Point(16, 88);
         this.PD_checkBox.Name = "PD_checkBox";
         this.PD_checkBox.Size = new System.Drawing.Size(78, 16);
         this.PD_checkBox.TabIndex = 3;
         this.PD_checkBox.Text = "checkBox1";
         this.PD_checkBox.UseVisualStyleBackColor = true;
         // 
         // PJ_checkBox
         // 
         this.PJ_checkBox.AutoSize = true;
         this.PJ_checkBox.Location = new System.Drawing.Point(16, 110);
         this.PJ_checkBox.Name = "PJ_checkBox";
         this.PJ_checkBox.Size = new System.Drawing.Size(78, 16);
         this.PJ_checkBox.TabIndex = 4;
         this.PJ_checkBox.Text = "checkBox1";
         this.PJ_checkBox.UseVisualStyleBackColor = true;
         // 
         // button1
         // 
         this.button1.Location = new System.Drawing.Point(27, 250);
         this.button1.Name = "button1";
         this.button1.Size = new System.Drawing.Size(75, 56);
         this.button1.TabIndex = 3;
         this.button1.Text = "确定";
         this.button1.UseVisualStyleBackColor = true;
         this.button1.Click += new System.EventHandler(this.button1_Click);
         // 
         // button2
         // 
         this.button2.Location = new System.Drawing.Point(130, 250);
         this.button2.Name = "button2";
         this.button2.Size = new System.Drawing.Size(75, 56);
         this.button2.TabIndex = 4;
         this.button2.Text = "取消";
         this.button2.UseVisualStyleBackColor = true;
         // 
         // PP_save_form
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(232, 334);
         this.Controls.Add(this.button2);
         this.Controls.Add(this.button1);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.radioButton2);
         this.Controls.Add(this.radioButton1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
         this.Name = "PP_save_form";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "保存";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

        }

        #endregion
               /// <summary>
               /// InitializeComponent never assigns this, so Dispose skips it and only calls
               /// base.Dispose.
               /// </summary>
               private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// PP保存窗口方法
        /// </summary>
        /// <param name="Modbus">modbus交互对象</param>
        /// <param name="File_path">文件路径</param>
        /// <param name="Pjt_name">文件名</param>
        /// <param name="iNTaddressValue">中断数值数组</param>
        /// <param name="ppOrderAndOper">PP工程信息</param>
        /// <param name="Pjt_pp_version">Pjt文件版本号</param>
        /// <param name="pjt">pjt对象</param>
        /// <param name="PJT_VER">Pjt文件版本号</param>
        public PP_save_form(Transmition.I_Transmit Modbus, string File_path, string Pjt_name,
            short[] iNTaddressValue, int[] ppOrderAndOper, int Pjt_pp_version,project pjt, string PJT_VER)
        {
            InitializeComponent();
            modbus = Modbus;
            file_path = File_path;
            pp_pjt_name = Pjt_name;
            INTaddressValue = iNTaddressValue;
            PPOrderAndOper = ppOrderAndOper;
            pjt_pp_version = Pjt_pp_version;
            pjt_S = pjt;
            PA_checkBox.Text = pjt_S.Param["PA"].Name;
            PB_checkBox.Text = pjt_S.Param["PB"].Name;
            PC_checkBox.Text = pjt_S.Param["PC"].Name;
            PD_checkBox.Text = pjt_S.Param["PD"].Name;
            PJ_checkBox.Text = pjt_S.Param["PJ"].Name;
            // The order must match the axis arrays in save_File and downLoad, which look up each
            // box by the same index, 0 to 4.
            checkBox = new CheckBox[] { PA_checkBox, PB_checkBox, PC_checkBox, PD_checkBox,PJ_checkBox };
            pjt_version = PJT_VER;
        }
        /// <summary>
        /// 保存文件为xml文件
        /// </summary>
        private void save_File()
        {
                string filename;
                string baseFileName;
                if (radioButton1.Checked)
                {
                    //保存PP文档
                    filename = file_path + "\\Release\\OutPut-" + pp_pjt_name + ".xml";
                    // The template is copied only when no output file exists yet, so later saves
                    // update the existing file.
                    if (!File.Exists(filename))
                    {
                        string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                        File.Copy(baseDirectory + "PPConfig.xml", filename);
                    }
                    // The customer and program codes are always written as "0" in this branch.
                    Save_outPut_toxml(ref INTaddressValue, ref PPOrderAndOper, ref filename, pjt_pp_version, pjt_version, "0", "0");

                }
                else
                {
                    //保存PAB文档
                    filename = file_path + "\\Release\\UPD-" + pp_pjt_name + ".xml";
                    baseFileName = AppDomain.CurrentDomain.BaseDirectory;
                    // Overwrite is true, so every whole-project save starts from a fresh template,
                    // and groups left unchecked keep the template's values.
                    File.Copy(baseFileName + "PAPBPCPDPJPPConfig.xml", filename, true);
                    string[] axis = new String[] { "PA", "PB", "PC", "PD","PJ" };
                    for (int i = 0; i < 5; i++)
                    {
                        if (checkBox[i].Checked)
                        {
                            //保存参数
                            XmlDocument xmlDocument = new XmlDocument();
                            // The file is reloaded for each group, so each pass builds on what the
                            // previous pass saved.
                            xmlDocument.Load(filename);
                            XmlNode xmlNode = xmlDocument.SelectSingleNode("root");
                            // Expects a node such as PANode under root, with children named
                            // index0, index1 and so on; a missing indexK child makes the as-cast
                            // null and SetAttribute throw.
                            XmlNode pa_xmlNode = xmlNode.SelectSingleNode(axis[i] + "Node");
                            // Length counts every cell of the 2-D table, so dividing by 4 gives
                            // the row count for a four-column table, minus one. For example, 404
                            // cells give 100 values, index0 to index99.
                            int length = (pjt_S.Param[axis[i]].Undo_list[pjt_S.Param[axis[i]].Undo_index].Length) / 4 - 1;
                            for (int k = 0; k < length; k++)
                            {
                                // Column 2 holds the value text, and a "*" cell is stored as 0.
                                String value = (pjt_S.Param[axis[i]].Undo_list[pjt_S.Param[axis[i]].Undo_index][k, 2].ToString() == "*") ? "0" : pjt_S.Param[axis[i]].Undo_list[pjt_S.Param[axis[i]].Undo_index][k, 2].ToString();

                                (pa_xmlNode.SelectSingleNode("index" + k.ToString()) as XmlElement).SetAttribute("paramvalue", value);
                            }
                            xmlDocument.Save(filename);
                        }
                    }

                    //保存PPsettings
                    XmlDocument xmlPPDocument = new XmlDocument();
                    xmlPPDocument.Load(filename);
                    XmlNode xmlPPNode = xmlPPDocument.SelectSingleNode("root");
                    XmlNode PPNode = xmlPPNode.SelectSingleNode("PPNode");
                    // RemoveAll drops every child and attribute of PPNode, so template entries
                    // never mix with the new address and row entries.
                    PPNode.RemoveAll();
                    for (int index = 0; index < INTaddressValue.Length; index++)
                    {
                        System.Xml.XmlElement element = xmlPPDocument.CreateElement("address" + index.ToString());
                        element.SetAttribute("paramvalue", INTaddressValue[index].ToString());
                        PPNode.AppendChild(element);
                    }
                    xmlPPDocument.Save(filename);

                    // Each row takes two ints, and an odd last element has no partner and is not
                    // written. For example, 1408 ints give row0 to row703.
                    for (int index = 0; index < PPOrderAndOper.Length / 2; index++)
                    {
                        System.Xml.XmlElement element = xmlPPDocument.CreateElement("row" + index.ToString());
                        element.SetAttribute("Column1", PPOrderAndOper[index * 2].ToString());
                        element.SetAttribute("Column2", PPOrderAndOper[(index * 2) + 1].ToString());
                        PPNode.AppendChild(element);
                    }
                    xmlPPDocument.Save(filename);
                    // When the node is missing, SelectSingleNode returns null, the as-cast gives
                    // null and SetAttribute throws NullReferenceException; the catch then appends
                    // a new node. The next three blocks follow the same pattern.
                    try
                    {
                        XmlNode node = xmlPPNode.SelectSingleNode("ppfunctioncode");
                        (node as XmlElement).SetAttribute("value", pjt_version);
                    }
                    catch
                    {
                        System.Xml.XmlElement element = xmlPPDocument.CreateElement("ppfunctioncode");
                        element.SetAttribute("value", pjt_version);
                        xmlPPNode.AppendChild(element);
                    }
                    xmlPPDocument.Save(filename);
                    try
                    {
                        XmlNode node = xmlPPNode.SelectSingleNode("ppcustomercode");
                        (node as XmlElement).SetAttribute("value", "0");
                    }
                    catch
                    {
                        System.Xml.XmlElement element = xmlPPDocument.CreateElement("ppcustomercode");
                        element.SetAttribute("value", "0");
                        xmlPPNode.AppendChild(element);
                    }
                    xmlPPDocument.Save(filename);
                    try
                    {
                        XmlNode node = xmlPPNode.SelectSingleNode("ppprogramcode");
                        (node as XmlElement).SetAttribute("value", "0");
                    }
                    catch
                    {
                        System.Xml.XmlElement element = xmlPPDocument.CreateElement("ppprogramcode");
                        element.SetAttribute("value", "0");
                        xmlPPNode.AppendChild(element);
                    }
                    xmlPPDocument.Save(filename);
                    try
                    {
                        // This node uses the attribute Value with a capital V, as
                        // Save_outPut_toxml does, while the three code nodes use value.
                        XmlNode node = xmlPPNode.SelectSingleNode("ppversion");
                        (node as XmlElement).SetAttribute("Value", pjt_pp_version.ToString());
                    }
                    catch
                    {
                        System.Xml.XmlElement element = xmlPPDocument.CreateElement("ppversion");
                        element.SetAttribute("Value", pjt_pp_version.ToString());
                        xmlPPNode.AppendChild(element);
                    }
                    xmlPPDocument.Save(filename);
                }        
        }
        /// <summary>
        /// Each failed check or write shows a message and returns at once, so nothing after that
        /// step is sent.
        /// </summary>
        private void downLoad()
        {
            short[] get_servo_Version = new short[1];
            // start selects the register that the next read or write targets. Here one value read
            // from pa2 serves as the drive version.
            modbus.start = "pa2";
            if(!modbus.readparam(ref get_servo_Version))
            {
                MessageBox.Show("无法检测到驱动器", "编译完下载错误", MessageBoxButtons.OK);
                return;
            }
            int servo_version = (int)get_servo_Version[0];
            // For example, 2130 passes this check, and 3050 then passes the next one only when
            // pjt_pp_version is 0. 3065 fails the last-digit test below, because 3065 % 10 is 5.
            if(servo_version < 2130)
            {
                MessageBox.Show("此驱动器版本无法使用PP程序功能", "编译完下载错误", MessageBoxButtons.OK);
                return;
            }
            else if(servo_version < 3060 && pjt_pp_version!=0)
            {
                MessageBox.Show("软件版本过旧，请更新驱动器的软件","编译完下载错误",MessageBoxButtons.OK);
                return;
            }
            if((servo_version % 10) != 0 && (servo_version % 10) != 1)
            {
                MessageBox.Show("此驱动器版本无法使用PP程序功能","编译完下载错误",MessageBoxButtons.OK);
                return;
            }
            int pp_func_coed;
            // Drives below 3360 count as function code 0, so any nonzero pjt_pp_version is refused
            // below. For example, a drive at 3061 with pjt_pp_version 1 passes the earlier checks
            // but stops here.
            if(servo_version >= 3360)
            {
                pp_func_coed = read_servo_version_pp();
            }else
            {
                pp_func_coed = 0;
            }
            // -1 from read_servo_version_pp means its write or read failed.
            if(pp_func_coed < 0)
            {
                MessageBox.Show("无法检测到驱动器", "编译完下载错误", MessageBoxButtons.OK);
                return;
            }
            if(pjt_pp_version > pp_func_coed)
            {
                MessageBox.Show("请更新驱动器DSP程序", "编译完下载错误", MessageBoxButtons.OK);
                return;
            }
            string[] axis = new String[] { "PA", "PB", "PC", "PD","PJ" };
            string[] axis_pp = new string[] {"pa0","pb0","pc0","pd0","pj0"};
            // Groups are sent only when their box is checked and the PP-only choice (radioButton1)
            // is off. Each write starts at the group's first register, for example "pa0".
            for (int l = 0; l < 5; l++)
            {
                if (checkBox[l].Checked && !radioButton1.Checked)
                {
                    // The whole group is sent in one write, starting from its first register.
                    modbus.start = axis_pp[l];
                    int length = (pjt_S.Param[axis[l]].Undo_list[pjt_S.Param[axis[l]].Undo_index].Length) / 4 - 1;
                    short[] value = new short[length];
                    for (int k = 0; k < length; k++)
                    {
                        string value1 = (pjt_S.Param[axis[l]].Undo_list[pjt_S.Param[axis[l]].Undo_index][k, 2].ToString() == "*") ? "0" : pjt_S.Param[axis[l]].Undo_list[pjt_S.Param[axis[l]].Undo_index][k, 2].ToString();
                        // Int16.Parse throws on text that is not a whole number from -32768 to
                        // 32767, and the exception leaves downLoad.
                        value[k] = Int16.Parse(value1);
                    }
                    if (axis[l] == "PA")
                    {
                        //write communication board information to drive center.
                        value[51] = modbus.Address;
                        // Rates not listed leave value[52] as parsed. For example, 38400 gives 3.
                        switch (modbus.BaudRate)
                        {
                            case 9600: value[52] = 1; break;
                            case 19200: value[52] = 2; break;
                            case 38400: value[52] = 3; break;
                            case 57600: value[52] = 4; break;
                            case 115200: value[52] = 5; break;
                        }
                    }
                    if (!modbus.writeparam(value))
                    {
                        MessageBox.Show("参数下载失败", "编译完下载错误", MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            // The version text goes into entry 700, the customer and program codes are sent as 0,
            // and pjt_pp_version goes into entry 703.
            PPOrderAndOper[700] = Int16.Parse(pjt_version);
            PPOrderAndOper[701] = 0;
            PPOrderAndOper[702] = 0;
            PPOrderAndOper[703] = pjt_pp_version;
            #region PP数据下载
            // Enumerable.Sum on ints uses checked arithmetic and throws OverflowException past
            // int.MaxValue. The short cast keeps the low 16 bits in the default unchecked context,
            // so a total of 70000 is stored as 4464.
            int count = PPOrderAndOper.Sum();
            INTaddressValue[16] = (short)count;
            //电机数据下载
            ThreadSending st = new ThreadSending(modbus, INTaddressValue,Array.ConvertAll<int,short>(PPOrderAndOper,getShort));
            System.Threading.Thread DownLoadmsgThread = new System.Threading.Thread(new System.Threading.ThreadStart(st.SendPPOrder));
            // The thread is started and not joined, so downLoad returns while sending goes on, and
            // no result comes back to this method.
            DownLoadmsgThread.Start();
            #endregion
        }
        /// <summary>
        /// Conversion delegate for Array.ConvertAll; values outside short range wrap rather than
        /// fail in an unchecked context.
        /// </summary>
        public static short getShort(int d)
        {
            return (short)d;
        }
        /// <summary>
        /// Writes 3 to pa123, then reads one value from DP-rES and returns it, or returns -1 when
        /// either call reports failure.
        /// </summary>
        private int read_servo_version_pp()
        {
            modbus.start = "pa123";
            if (!modbus.writeparam( new short[] { 3 }))
            {
                return -1;
            }
            short[] ser_pp_version = new short[1];
            modbus.start = "DP-rES";
            if (!modbus.readparam(ref ser_pp_version))
            {
                return -1;
            }
            else return ser_pp_version[0];
        }
        
        /// <summary>
        /// Fills a file made from PPConfig.xml: marks struct as PPDownload, sets the four metadata
        /// nodes, then replaces the children of parametres with address and row entries. The ref
        /// arguments are only read.
        /// </summary>
        private void Save_outPut_toxml(ref short[] INTAddress, ref int[] PPOrder, ref string filename,int version,string text1,string text2,string text3)
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            xmlDocument.Load(filename);
            System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("root");
            System.Xml.XmlNode struct_xmlNode = xmlNode.SelectSingleNode("struct");
            (struct_xmlNode as System.Xml.XmlElement).SetAttribute("filestruct", "PPDownload");

            #region PPversion节点数据保存
            // A missing node is handled as in save_File: the null as-cast throws, and the catch
            // appends a new element.
            try
            {
                XmlNode node = xmlNode.SelectSingleNode("ppversion");
                (node as XmlElement).SetAttribute("Value", version.ToString());
            }
            catch
            {
                System.Xml.XmlElement element = xmlDocument.CreateElement("ppversion");
                element.SetAttribute("Value", version.ToString());
                xmlNode.AppendChild(element);
            }
            #endregion
            #region PPfunctionCode节点数据保存
            try
            {
                XmlNode node = xmlNode.SelectSingleNode("ppfunctioncode");
                (node as XmlElement).SetAttribute("value", text1);
            }
            catch
            {
                System.Xml.XmlElement element = xmlDocument.CreateElement("ppfunctioncode");
                element.SetAttribute("value", text1);
                xmlNode.AppendChild(element);
            }
            #endregion
            #region PPcustomerCode节点数据保存
            try
            {
                XmlNode node = xmlNode.SelectSingleNode("ppcustomercode");
                (node as XmlElement).SetAttribute("value", text2);
            }
            catch
            {
                System.Xml.XmlElement element = xmlDocument.CreateElement("ppcustomercode");
                element.SetAttribute("value", text2);
                xmlNode.AppendChild(element);
            }
            #endregion

            #region PPprogramCode节点数据保存
            try
            {
                XmlNode node = xmlNode.SelectSingleNode("ppprogramcode");
                (node as XmlElement).SetAttribute("value", text3);
            }
            catch
            {
                System.Xml.XmlElement element = xmlDocument.CreateElement("ppprogramcode");
                element.SetAttribute("value", text3);
                xmlNode.AppendChild(element);
            }
            #endregion

            // Here the PP data goes under parametres, while the whole-project file uses PPNode.
            System.Xml.XmlNode PPNode = xmlNode.SelectSingleNode("parametres");
            PPNode.RemoveAll();
            // Interrupt values become address0, address1 and so on, in array order, ahead of the
            // row entries.
            for (int index = 0; index < INTAddress.Length; index++)
            {
                System.Xml.XmlElement element = xmlDocument.CreateElement("address" + index.ToString());
                element.SetAttribute("paramvalue", INTAddress[index].ToString());
                PPNode.AppendChild(element);
            }
            xmlDocument.Save(filename);
            for (int index = 0; index < PPOrder.Length / 2; index++)
            {
                System.Xml.XmlElement element = xmlDocument.CreateElement("row" + index.ToString());
                element.SetAttribute("Column1", PPOrder[index * 2].ToString());
                element.SetAttribute("Column2", PPOrder[(index * 2) + 1].ToString());
                PPNode.AppendChild(element);
            }
            xmlDocument.Save(filename);
        }

        /// <summary>
        /// Locks the group boxes while the PP-only choice is selected. Boxes already checked stay
        /// checked, but save_File and downLoad ignore them in that mode.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButton1.Checked)
            {
                groupBox1.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
            }
        }
        #region 内部函数和事件触发响应
        
        //保存和下载
        private void button1_Click(object sender, EventArgs e)
        {
            //保存
            save_File();
            // save_File runs first, so the file holds PPOrderAndOper entries 700 to 703 and
            // INTaddressValue[16] as they were before this click's downLoad overwrites them. An
            // exception in save_File skips the download.
            if (DialogResult.OK == MessageBox.Show("保存完毕，开始下载"))
            {
            //下载
                downLoad();
            }
        }
        #endregion 
    }
}
