/*
 * Merges several parameter grids and one ordered PP grid into a single XML file that the user
 * picks. Integrate runs the whole flow. It copies a template when the target is new, writes column
 * 2 of each grid into fixed index elements, then builds the PP section. FindAddress fills the
 * shared address dictionary, which TranslatePPOrder reads, so it must run first. That dictionary
 * is a field and is never cleared, so names from an earlier Integrate call on the same instance
 * stay mapped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Belvovan
{
    public class Integration
    {
        private DataGridView PAdgv;
        private DataGridView PBdgv;
        private DataGridView PJdgv;
        private DataGridView PPdgv;
        private DataGridView PCdgv;
        private DataGridView PDdgv;
        private SaveFileDialog sfd = new SaveFileDialog();
        /// <summary>
        /// Maps each upper-case variable name from the PP grid's first column to its row index as a
        /// string, for example "INT3" to "5".
        /// </summary>
        private Dictionary<string, string> address = new Dictionary<string, string>();

        public Integration(DataGridView padgv,DataGridView pbdgv,DataGridView pjdgv,DataGridView ppdgv,DataGridView pcdgv,DataGridView pddgv)
        {
            this.PAdgv = padgv;
            this.PBdgv = pbdgv;
            this.PJdgv = pjdgv;
            this.PPdgv = ppdgv;
            this.PCdgv = pcdgv;
            this.PDdgv = pddgv;
        }
        /// <summary>
        /// text1, text2, text3 and v become attributes of the ppfunctioncode, ppcustomercode,
        /// ppprogramcode and ppversion elements, and cb picks the operand translation file.
        /// </summary>
        public void Integrate(string text1, string text2, string text3, string v, ComboBox cb)
        {
            string filename = SaveQuestionDialog();
            string[] INTAddress = new string[16];
            // Each PP row takes two slots: row i puts its translated command at index 2i and its
            // operand at 2i+1, so 3 rows give 6 entries.
            string[] PPOrder = new string[PPdgv.Rows.Count*2];
            // An empty name means the dialog was cancelled, so nothing is written or shown.
            if (filename.Equals(string.Empty))
            { }
            else
            {
                // A new target starts as a copy of the template next to the executable, so the
                // node and index elements that WriteParam expects are already there.
                if (!File.Exists(filename))
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    File.Copy(path + "PAPBPCPDPJPPConfig.xml", filename);
                }
                // Each count is how many rows of that grid are written, starting at row 0, so a
                // grid with fewer rows throws.
                WriteParam("PA", PAdgv, 127, ref filename);
                WriteParam("PB", PBdgv, 127, ref filename);
                WriteParam("PJ", PJdgv, 30, ref filename);
                WriteParam("PC", PCdgv, 49, ref filename);
                WriteParam("PD", PDdgv, 127, ref filename);

                // Each of the 16 entries becomes the row number of INT0 to INT15, or "0" when no
                // row has that name.
                FindAddress(PPdgv, ref INTAddress);
                TranslatePPOrder(PPdgv, ref PPOrder,cb);
                WritePPParam("PP", ref INTAddress, ref PPOrder, ref filename, text1, text2, text3, v);
                MessageBox.Show("整合完成。\n文件路径为:" + filename + "\n请去该路径查找文件！", "PA，PB，PC，PD，PJ，PP文件整合",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rebuilds the PP node from scratch, then sets four values on root-level elements. The
        /// file is saved after each step, and the last save holds everything.
        /// </summary>
        private void WritePPParam(string fileType, ref string[] INTAddress, ref string[] PPOrder, ref string filename, string text1, string text2, string text3, string v)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(filename);
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNode pamode = root.SelectSingleNode(fileType + "Node");
            // RemoveAll drops both the old children and the node's attributes, so rows deleted
            // from the grid do not remain in the file.
            pamode.RemoveAll();
            //Integration INT0 至 INT15 也就是 A0 至 A15
            for (int i = 0; i < INTAddress.Length; i++)
            {
                XmlElement parameters = xmldoc.CreateElement("address" + i.ToString());
                parameters.SetAttribute("paramvalue", INTAddress[i]);
                pamode.AppendChild(parameters);
            }
            xmldoc.Save(filename);
            //PP项
            for (int j = 0; j < PPOrder.Length / 2; j++)
            {
                // Row j gets PPOrder[2j] as Column1 and PPOrder[2j+1] as Column2.
                XmlElement parameters = xmldoc.CreateElement("row" + j.ToString());
                parameters.SetAttribute("Column1", PPOrder[j * 2]);
                parameters.SetAttribute("Column2", PPOrder[j * 2 + 1]);
                pamode.AppendChild(parameters);
            }
            xmldoc.Save(filename);
            //功能码
            XmlNode temp;
            // If the element is missing, the as-cast gives null and setting the attribute throws;
            // the catch then creates and appends the element. The next three blocks work the same
            // way.
            try
            {
                temp = root.SelectSingleNode("ppfunctioncode");
                (temp as XmlElement).SetAttribute("value", text1);
            }
            catch
            {
                XmlElement parameters = xmldoc.CreateElement("ppfunctioncode");
                parameters.SetAttribute("value", text1);
                root.AppendChild(parameters);
            }
            xmldoc.Save(filename);
            //客户代码
            try
            {
                XmlNode temp1 = root.SelectSingleNode("ppcustomercode");
                (temp1 as XmlElement).SetAttribute("value", text2);
            }
            catch
            {
                XmlElement parameters = xmldoc.CreateElement("ppcustomercode");
                parameters.SetAttribute("value", text2);
                root.AppendChild(parameters);
            }
            xmldoc.Save(filename);
            //产品代码
            try
            {
                XmlNode temp1 = root.SelectSingleNode("ppprogramcode");
                (temp1 as XmlElement).SetAttribute("value", text3);
            }
            catch
            {
                XmlElement parameters = xmldoc.CreateElement("ppprogramcode");
                parameters.SetAttribute("value", text3);
                root.AppendChild(parameters);
            }
            xmldoc.Save(filename);
            //硬件版本
            try
            {
                // The version uses an attribute named Value with a capital V, unlike the
                // lower-case value used for the three codes.
                XmlNode temp2 = root.SelectSingleNode("ppversion");
                (temp2 as XmlElement).SetAttribute("Value", v);
            }
            catch
            { 
                XmlElement parameters = xmldoc.CreateElement("ppversion");
                parameters.SetAttribute("Value", v);
                root.AppendChild(parameters);
            }
            xmldoc.Save(filename);
        }
        /// <summary>
        /// For each row, looks up column 1 as an element name in OrderTranslate.xml and keeps its
        /// Value attribute. Column 2 is upper-cased and resolved as below. An empty cell becomes
        /// "0".
        /// </summary>
        private void TranslatePPOrder(DataGridView dgv, ref string[] PPOrder,ComboBox cb)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            xmldoc.Load(path+"OrderTranslate.xml");
            XmlNode root = xmldoc.SelectSingleNode("root");
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                string name = string.Empty;
                if (dgv.Rows[i].Cells[1].Value != null)
                {
                    name = dgv.Rows[i].Cells[1].Value.ToString();
                }
                if (name.Equals(string.Empty))
                {
                    PPOrder[i * 2] = "0";
                }
                else
                {
                    XmlNode xn = root.SelectSingleNode(name);
                    PPOrder[i * 2] = (xn as XmlElement).GetAttribute("Value");
                }
                string value = string.Empty;
                if (dgv.Rows[i].Cells[2].Value != null)
                {
                    value = dgv.Rows[i].Cells[2].Value.ToString().ToUpper();
                }
                // Operands starting with PJ or M are looked up in a separate file that cb selects.
                if (value.StartsWith("PJ")||value.StartsWith("M"))
                {
                    PPOrder[i * 2 + 1] = FindPJMValue(value, cb);
                }
                else
                {
                    if (value.Equals(string.Empty))
                    {
                        PPOrder[i * 2 + 1] = "0";
                    }
                    else
                    {
                        // An operand that matches a variable name becomes that name's row index;
                        // with INT3 on row 5, "int3" is written as "5". Any other operand, such as
                        // a number, passes through unchanged.
                        if (address.ContainsKey(value))
                        {
                            PPOrder[i * 2 + 1] = address[value];
                        }
                        else
                        {
                            PPOrder[i * 2 + 1] = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Value attribute of the element named after the operand. Only index 0 or 1
        /// loads a file; any other index leaves the document empty.
        /// </summary>
        private string FindPJMValue(string value,ComboBox cb)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            switch (cb.SelectedIndex)
            { 
                case 0:
                    xmldoc.Load(path + "PPOperNumTranslate.xml");
                    break;
                case 1:
                    xmldoc.Load(path + "PPOperNumTranslateBest.xml");
                    break;
            }


            XmlNode root = xmldoc.SelectSingleNode("root");
            return (root.SelectSingleNode(value) as XmlElement).GetAttribute("Value");
        }
        /// <summary>
        /// Builds the name map, then reads INT0 to INT15 from it. Keys are upper-cased, so "int2"
        /// on row 7 sets INTAddress[2] to "7".
        /// </summary>
        private void FindAddress(DataGridView dgv, ref string[] INTAddress)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Rows with no variable name are skipped; a name repeated in any letter case
                // keeps its first row.
                if (dgv.Rows[i].Cells[0].Value == null) continue;
                if (!dgv.Rows[i].Cells[0].Value.ToString().Equals(string.Empty))
                {
                    string varName = (dgv.Rows[i].Cells[0].Value.ToString()).ToUpper();
                    if (!address.ContainsKey(varName))
                        address.Add(varName, i.ToString());
                }
            }
            for (int i = 0; i < 16; i++)
            {
                INTAddress[i] = "0";
                if (address.ContainsKey("INT" + i.ToString()))
                {
                    INTAddress[i] = address["INT" + i.ToString()];
                }
            }
        }

        /// <summary>
        /// Copies column 2 of rows 0 through paramlength-1 into the paramvalue attributes of
        /// index0, index1 and so on. A missing index element or an empty cell throws.
        /// </summary>
        private void WriteParam(string fileType,DataGridView dgv, int paramlength,ref string filename)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(filename);
            XmlNode root = xmldoc.SelectSingleNode("root");
            XmlNode pamode = root.SelectSingleNode(fileType+"Node");
            for (int i = 0; i < paramlength; i++)
            {
                XmlNode xn = pamode.SelectSingleNode("index" + i.ToString());
                XmlElement xe = xn as XmlElement;
                xe.SetAttribute("paramvalue", dgv.Rows[i].Cells[2].Value.ToString());
            }
            xmldoc.Save(filename);
        }

        private string SaveQuestionDialog()
        {
            SetSaveFileDialog(ref sfd);
            if (DialogResult.OK == sfd.ShowDialog())
            {
                return sfd.FileName;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// sfd is a single field reused across calls, so these settings are applied again before
        /// each showing.
        /// </summary>
        private void SetSaveFileDialog(ref SaveFileDialog sfd)
        {
            sfd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            sfd.InitialDirectory = "c:\\";
            sfd.Title = "请选择该文件的保存的路径";
        }
    }
}
