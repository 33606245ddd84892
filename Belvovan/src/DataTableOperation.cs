/*
 * Moves parameter values between XML files, DataTables and DataGridViews in a WinForms tool. A
 * config document, loaded once in the constructor, supplies parameter names, default values and
 * min/max limits. The table-building, range-checking and detail methods read that config either by
 * position or by element name, "index" plus a number. Parameter files are separate XML documents.
 * Their root holds a "struct" element, whose "filestruct" attribute tags the file kind, and a
 * "parametres" element whose children carry the values. PPSaveFile and INTPPSaveFile clear
 * parametres and rebuild it from the grids, while the matching load methods append its entries
 * back into grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Xml;

using System.Drawing;
using WindowsFormsControlLibrary1;

namespace Belvovan
{
    public class DataTableOperation
    {
        /// <summary>
        /// Config document shared by DataSet_Table, DR_DataSet_Table, Chech_Allpara,
        /// Check_ParaValues and Row_Info; the children of its root element are the parameter
        /// definitions.
        /// </summary>
        private XmlDocument paraXmlDoc = null;

        /// <summary>
        /// Holds the range text from the last out-of-range Check_ParaValues call; a passing check
        /// or an unknown index leaves it unchanged.
        /// </summary>
        private string valueRange = null;

        public string ValueRange
        {
            get { return valueRange; }
            set { valueRange = value; }
        }

        /// <summary>
        /// BaseDirectory is concatenated directly with configfile, so configfile is a path relative
        /// to the program folder.
        /// </summary>
        public DataTableOperation(string configfile)
        {
            try
            {
                paraXmlDoc = new XmlDocument();
                // With a null resolver, external resources referenced by the file, such as DTDs,
                // are not fetched.
                paraXmlDoc.XmlResolver = null;
                string AppPath = System.AppDomain.CurrentDomain.BaseDirectory;
                paraXmlDoc.Load(AppPath + configfile);
            }
            catch(Exception e)
            {
                // A load failure is only shown to the user; paraXmlDoc then stays an empty
                // document with no root element.
                MessageBox.Show(e.Message);
            }

        }

        //标定.xml文档的文件类型
        public void DefineFileType(string filename, string fileType)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(filename);
            XmlNode xmlRoot = xDoc.DocumentElement;
            // struct must be a direct child of the root element; when it is absent, the file is
            // still saved without that attribute change.
            XmlNode xmlNode = xmlRoot.SelectSingleNode("struct");
            if (xmlNode != null)
            {
                ((XmlElement)xmlNode).SetAttribute("filestruct", fileType);
            }
            
            xDoc.Save(filename);
        }

        //获取.xml文件的文件类型
        public string GetFileType(string filename)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(filename);

            XmlNode xmlRoot = xDoc.DocumentElement;
            XmlNode xmlNode = xmlRoot.SelectSingleNode("struct");
            // Returns an empty string both when struct is missing and when it lacks filestruct,
            // since GetAttribute returns empty for an absent attribute.
            if (xmlNode != null)
            {
                return ((XmlElement)xmlNode).GetAttribute("filestruct");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Takes the first paramNum children of the config root in document order, labels them 0 to
        /// paramNum-1, then appends one blank row before binding the grid; paramNum must not exceed
        /// the count of element children.
        /// </summary>
        public void DataSet_Table(DataGridView dataGridView, DataTable Table, int paramNum)
        {
            XmlNodeList xmlNoList = paraXmlDoc.DocumentElement.ChildNodes;
            for (int i = 0; i < paramNum; i++)
            {
                XmlElement node = xmlNoList[i] as XmlElement;
                string paramindex = i.ToString();
                string paramname = node.GetAttribute("paramname");
                string paramvalue = node.GetAttribute("paramvalue");
                // The check column starts null so that Chech_Allpara can fill it later.
                string paramcheck = null;
                RowAdd(paramindex, paramname, paramvalue, paramcheck, Table);
            }
            // Trailing row with a space in the index and name columns and null value and check
            // cells.
            RowAdd(" ", " ", null, null, Table);

            dataGridView.DataSource = Table;
        }

        //龙芯驱动专用
        public void DR_DataSet_Table(DataGridView dataGridView, DataTable Table, int paramNum)
        {
            // Label table for this layout: config child i is shown under Old_index[i], e.g. i = 2
            // gives "6". The array has 26 entries, so a paramNum above 26 throws
            // IndexOutOfRangeException.
            string[] Old_index = { "1","5", "6", "7", "8", "9", "23", "34",
                                    "35","43","60","61", "65", "71", "72", 
                                    "73", "74", "75", "76", "86", "89","90",
                                    "91", "95", "96", "127"};
            XmlNodeList xmlNoList = paraXmlDoc.DocumentElement.ChildNodes;
            for (int i = 0; i < paramNum; i++)
            {
                XmlElement node = xmlNoList[i] as XmlElement;

                string paramindex = Old_index[i];
                string paramname = node.GetAttribute("paramname");
                string paramvalue = node.GetAttribute("paramvalue");
                string paramcheck = null;
                RowAdd(paramindex, paramname, paramvalue, paramcheck, Table);
            }
            RowAdd(" ", " ", null, null, Table);

            dataGridView.DataSource = Table;
        }

        /// <summary>
        /// Copies paramvalue from the first paramNum children of /root/parametres into column 2 of
        /// the bound table, matched by position only, and clears the check text in column 3.
        /// </summary>
        public void Table_Write(DataGridView datagridview, string filename, int paramNum, TabControl tabcon)
        {
            DataTable dt = (DataTable)datagridview.DataSource;
            // Column 3 is read-only for users; it is unlocked so code can clear it, then relocked
            // at the end.
            dt.Columns[3].ReadOnly = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            // Only the first parametres element under root is used.
            XmlNodeList xmlNoList = xmlDoc.DocumentElement.SelectNodes("/root/parametres");
            XmlNodeList xmlNode = xmlNoList[0].ChildNodes;

            try
            {
                for (int j =0; j < paramNum; j++ )
                {
                    XmlElement node = xmlNode[j] as XmlElement;
                    string value = node.GetAttribute("paramvalue");
                    dt.Rows[j][2] = value;
                    dt.Rows[j][3] = string.Empty;

                }
            }
            catch
            {
                // Reached when a read fails part way, e.g. when the file has fewer entries than
                // paramNum. With paramNum 128 and a 127-entry file on either named tab control,
                // rows 0-126 are copied, reading entry 127 fails, and row 127 is set to 0 instead
                // of keeping its old value.
                if (tabcon.Name == "tabControl1" || tabcon.Name == "tabControl2")
                {
                    if (xmlNode.Count == 127)
                    {
                        dt.Rows[127][2] = 0;
                    }
                }
            }

            dt.Columns[3].ReadOnly = true;
        }

        //加载数据时检查数据是否在合理范围之内
        public void Chech_Allpara(DataTable dt, DataGridView datagridview, int paramNum)
        {
            // Table row i is checked against config child i and grid row i is colored, so the
            // table, the grid and the config must share one row order.
            dt.Columns[3].ReadOnly = false;

            XmlNodeList xmlNodeList = paraXmlDoc.DocumentElement.ChildNodes;
            for (int i = 0; i < paramNum; i++)
            {
                try
                {
                    XmlElement node = (XmlElement)xmlNodeList[i];
                    // Column 2 must parse as an int; a non-number, a missing or non-numeric limit,
                    // or a missing config node all land in the catch below.
                    int value = int.Parse(dt.Rows[i][2].ToString());
                    string min = node.GetAttribute("parammin");
                    string max = node.GetAttribute("parammax");
                    // Bounds are inclusive: with min 0 and max 100, both 0 and 100 pass and 101 is
                    // flagged.
                    if (value < int.Parse(min) || value > int.Parse(max))
                    {
                        // Writes the limits into the check column and highlights the row light
                        // yellow.
                        dt.Rows[i][3] = "取值范围" + min + "~" + max;
                        datagridview.Rows[i].DefaultCellStyle.BackColor = Color.LightYellow;
                    }
                    else
                    {
                        // Clears any earlier message and restores the default row color.
                        dt.Rows[i][3] = null;
                        datagridview.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
                    }
                }
                catch (Exception)
                {
                    // Parse failures get a fixed message instead of the range text.
                    dt.Rows[i][3] = "请输入半角状态下的数字";
                    datagridview.Rows[i].DefaultCellStyle.BackColor = Color.LightYellow;
                }
            }
            dt.Columns[3].ReadOnly = true;
        }

        //检查某一个参数是否在合理范围之内
        public bool Check_ParaValues(int index, int value)
        {
            // Looks for the config child named "index" plus the number, e.g. index 12 matches
            // <index12>; only the first match is checked.
            for (XmlNode node = paraXmlDoc.DocumentElement.FirstChild; node != null; node = node.NextSibling)
            {
                if (node.Name == "index" + index.ToString())
                {
                    XmlElement xe = node as XmlElement;
                    string min = xe.GetAttribute("parammin");
                    string max = xe.GetAttribute("parammax");
                    // Limits are inclusive; an out-of-range value records the allowed span in
                    // valueRange and falls through to return false.
                    if (value < int.Parse(min) || value > int.Parse(max))
                    {
                        valueRange = "取值为" + min + "~" + max +"之间";
                        break;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            // Returns false both for an out-of-range value and when no element of that name
            // exists; only the second case leaves ValueRange untouched.
            return false;
        }

        /// <summary>
        /// Writes name, mode, min, max, factory value, unit and detail into rows 0 to 6 of column 1
        /// of the dialog, taking min and max from temp_range rather than the config.
        /// </summary>
        public void Row_Info(exl_dialog exl_d, int RowIndex, int[] temp_range)
        {
           

            string index = RowIndex.ToString();
            XmlNode node = paraXmlDoc.DocumentElement.FirstChild;

            while (node != null)
            {
                if (node.Name == "index" + index)
                {
                    string paramname = ((XmlElement)node).GetAttribute("paramname");
                    string parammode = ((XmlElement)node).GetAttribute("parammode");

                    // temp_range holds one min/max pair per row: row 3 reads temp_range[6] and
                    // temp_range[7], so the array needs at least 2*(RowIndex+1) entries.
                    string min = temp_range[RowIndex * 2].ToString();
                    string max =  temp_range[RowIndex * 2 + 1].ToString();
                    string factoryvalue = ((XmlElement)node).GetAttribute("paramvalue");
                    string unit = ((XmlElement)node).GetAttribute("paramunit");

                    string detail = ((XmlElement)node).GetAttribute("detail");


                    exl_d.write_cell(0, 1, paramname);
                    exl_d.write_cell(1, 1, parammode);
                    exl_d.write_cell(2, 1, min);
                    exl_d.write_cell(3, 1, max);
                    exl_d.write_cell(4, 1, factoryvalue);
                    exl_d.write_cell(5, 1, unit);
                    exl_d.write_cell(6, 1, detail);
                    break;
                }
                else
                {
                    // Moving past the last sibling without a match clears the dialog, so an
                    // unknown row shows nothing.
                    node = node.NextSibling;
                    if (node == null)
                    {
                        exl_d.Clear();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes column 2 of each table row into paramvalue of the same-position child of
        /// /root/parametres; a null filename does nothing, and errors are shown in a message box
        /// without saving.
        /// </summary>
        public void SaveALLValue(DataTable dt, string filename, int paramNum, TabControl tab)
        {
            if (filename==null)
	        {
	        }
            else
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filename);
                    XmlNode resNode = xmlDoc.DocumentElement.SelectSingleNode("/root/parametres");
                    XmlNodeList xmlNode = resNode.ChildNodes;
                    // When the file has fewer entries than paramNum, only paramNum - 1 rows are
                    // written: with paramNum 128 and 127 entries, rows 0-126 go to entries 0-126.
                    if (xmlNode.Count < paramNum)
                    {
                        for (int j = 0; j < paramNum - 1; j++)
                        {
                            XmlElement element = (XmlElement)xmlNode[j];
                            string value = dt.Rows[j][2].ToString();
                            element.SetAttribute("paramvalue", value);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < paramNum; j++)
                        {
                            XmlElement element = (XmlElement)xmlNode[j];
                            string value = dt.Rows[j][2].ToString();
                            element.SetAttribute("paramvalue", value);
                        }
                    }
                    xmlDoc.Save(filename);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// Appends one grid row per parametres child, reading the trimmed attributes Column0 to
        /// Column3; a missing attribute gives an empty cell. Existing rows are not cleared first.
        /// </summary>
        public void PPWriteAllValue(ref DataGridView dgv,string filename, ProgressBarRunning ProgressBarRun, ProgressBarFinish ProgressFinish)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            XmlElement xmlelement = (XmlElement)xmlDoc.SelectSingleNode("root");
            XmlNode resNode = xmlelement.SelectSingleNode("parametres");
            int num = resNode.ChildNodes.Count;
            for (int j = 0; j < num; j++)
            {
                // Progress is reported before each row, so the callback sees j from 0 to num-1
                // with total num; the finish callback runs once after the loop.
                ProgressBarRun(j, num);
                XmlElement element = (XmlElement)resNode.ChildNodes[j];
                object[] items = new object[4];
                items[0] = element.GetAttribute("Column0").Trim();
                items[1] = element.GetAttribute("Column1").Trim();
                items[2] = element.GetAttribute("Column2").Trim();
                items[3] = element.GetAttribute("Column3").Trim();
                dgv.Rows.Add(items);
            }
            ProgressFinish();
        }

        public void PPSaveFile(ref TabControl tab, string filename, string text1, string text2, string text3)
        {
            // The grid must be the first control on the selected tab page.
            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            XmlElement xmlelement = (XmlElement)xmlDoc.SelectSingleNode("root");
            XmlNode node = xmlelement.SelectSingleNode("struct");
            ((XmlElement)node).SetAttribute("filestruct", "PPSource");

        // Each code element is updated if present; when SelectSingleNode returns null,
        // SetAttribute on the null cast throws, and the catch creates and appends the element
        // instead.
        XmlNode pcode;
        try
	        {
                pcode = xmlelement.SelectSingleNode("ppfunctioncode");
                ((XmlElement)pcode).SetAttribute("value", text1);
	        }
        catch
	        {
                XmlElement rootNode = xmlDoc.CreateElement("ppfunctioncode");
                rootNode.SetAttribute("value", text1);
                xmlelement.AppendChild(rootNode);
	        }


        try
	        {
                pcode = xmlelement.SelectSingleNode("ppcustomercode");
                ((XmlElement)pcode).SetAttribute("value", text2);
	        }
        catch
	        {
                XmlElement rootNode = xmlDoc.CreateElement("ppcustomercode");
                rootNode.SetAttribute("value", text2);
                xmlelement.AppendChild(rootNode);
	        }


        try
	        {
                pcode = xmlelement.SelectSingleNode("ppprogramcode");
                ((XmlElement)pcode).SetAttribute("value", text3);
	        }
        catch
	        {
                XmlElement rootNode = xmlDoc.CreateElement("ppprogramcode");
                rootNode.SetAttribute("value", text3);
                xmlelement.AppendChild(rootNode);
	        }
            
            // RemoveAll drops every child and attribute of parametres, so the section is rebuilt
            // purely from the grid.
            XmlNode resNode = xmlelement.SelectSingleNode("parametres");
            resNode.RemoveAll();

            foreach (DataGridViewRow dgvrow in dgv.Rows)
            {
                // Skips the grid's placeholder row for new input.
                if(!dgv.Rows[dgvrow.Index].IsNewRow)
                {
                    // Elements are named after grid row indexes (row0, row1 and so on); null cells
                    // are written as empty strings, so each element carries all four ColumnN
                    // attributes.
                    XmlElement element = xmlDoc.CreateElement("row" + dgvrow.Index.ToString());
                    for (int j = 0; j < 4; j++)
                    {
                        if (dgvrow.Cells[j].Value != null)
                        {
                            element.SetAttribute("Column" + j.ToString(), dgvrow.Cells[j].Value.ToString());
                        }
                        else
                        {
                            element.SetAttribute("Column" + j.ToString(), string.Empty);
                        }
                    }
                    resNode.AppendChild(element);
                }
            }
            xmlDoc.Save(filename);
        }

        /// <summary>
        /// Both grids are filled from the same parametres element: the 16 address entries go to
        /// dgv1 and the rowN entries to dgv2, appended after any existing rows.
        /// </summary>
        public void INTPPWriteValue(ref DataGridView dgv1, ref DataGridView dgv2, string filename)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            XmlNode xmlelement = xmlDoc.SelectSingleNode("root");
            XmlNode resNode = xmlelement.SelectSingleNode("parametres");

            SetINTInDgv(resNode, ref dgv1);
            SetPPInDgv(resNode, ref dgv2);
            
        }

        public void INTPPSaveFile(ref TabControl tab, string filename, string text1, string text2, string text3,string v)
        {
            // The INT grid is the first control on the selected tab and the PP grid is the second.
            DataGridView dgv1 = (DataGridView)tab.SelectedTab.Controls[0];
            DataGridView dgv2 = (DataGridView)tab.SelectedTab.Controls[1];

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            XmlNode xmlelement = xmlDoc.SelectSingleNode("root");
            XmlNode node = xmlelement.SelectSingleNode("struct");
            ((XmlElement)node).SetAttribute("filestruct", "PPDownload");

            // Unlike in PPSaveFile, these three code elements must already exist; only ppversion
            // is created when missing.
            XmlNode ff = xmlelement.SelectSingleNode("ppfunctioncode");
            ((XmlElement)ff).SetAttribute("value", text1);

            XmlNode cc = xmlelement.SelectSingleNode("ppcustomercode");
            ((XmlElement)cc).SetAttribute("value", text2);

            XmlNode pp = xmlelement.SelectSingleNode("ppprogramcode");
            ((XmlElement)pp).SetAttribute("value", text3);

            XmlNode vv;
            try
            {
                // XML attribute names are case-sensitive; ppversion uses "Value", while the code
                // elements use "value".
                vv = xmlelement.SelectSingleNode("ppversion");
                ((XmlElement)vv).SetAttribute("Value", v);
            }
            catch
            {
                XmlElement rootNode = xmlDoc.CreateElement("ppversion");
                rootNode.SetAttribute("Value", v);
                xmlelement.AppendChild(rootNode);
            }

            

            XmlNode resNode = xmlelement.SelectSingleNode("parametres");
            // Addresses are written before rows, so parametres holds the INT entries first;
            // SetPPInDgv counts rows as the child count minus 16.
            resNode.RemoveAll();
            WriteINTfile(dgv1, xmlDoc);
            WritePPfile(dgv2, xmlDoc);


            xmlDoc.Save(filename);
        }

        /// <summary>
        /// Writes column 2 of each grid row as address0, address1 and so on; every row counted by
        /// Rows.Count is written, so each needs a non-null column 2 value.
        /// </summary>
        private void WriteINTfile(System.Windows.Forms.DataGridView dgv,XmlDocument xmlDoc)
        {
            XmlNode root = xmlDoc.SelectSingleNode("root");
            XmlNode resNode = root.SelectSingleNode("parametres");

            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                string valuestr = dgv.Rows[j].Cells[2].Value.ToString();
                XmlElement element = xmlDoc.CreateElement("address" + j.ToString());
                element.SetAttribute("paramvalue", valuestr);
                resNode.AppendChild(element);
            }
        }

        /// <summary>
        /// Writes grid columns 2 and 3 as Column1 and Column2 of row0, row1 and so on; SetPPInDgv
        /// reads them back into those same grid columns.
        /// </summary>
        private void WritePPfile(System.Windows.Forms.DataGridView dgv, XmlDocument xmlDoc)
        {
            XmlNode root = xmlDoc.SelectSingleNode("root");
            XmlNode resNode = root.SelectSingleNode("parametres");

            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                string valuestr1 = dgv.Rows[j].Cells[2].Value.ToString();
                string valuestr2 = dgv.Rows[j].Cells[3].Value.ToString();
                XmlElement element = xmlDoc.CreateElement("row" + j.ToString());
                element.SetAttribute("Column1", valuestr1);
                element.SetAttribute("Column2", valuestr2);
                resNode.AppendChild(element);
            }
        }

        /// <summary>
        /// Reads exactly address0 to address15. Each grid row shows "INT" plus its number, the
        /// binary form and the decimal text, e.g. value 10 shows "1010". A missing address or a
        /// non-integer value throws out of the method.
        /// </summary>
        private void SetINTInDgv(System.Xml.XmlNode paramnode,ref DataGridView dgv)
        {
            
            for (int i = 0; i < 16; i++)
            {
                XmlNode node = paramnode.SelectSingleNode("address" + i.ToString());
                string value = ((XmlElement)node).GetAttribute("paramvalue");
                object[] items = new object[3];
                items[0] = "INT" + i.ToString();
                items[1] = Convert.ToString(int.Parse(value), 2);
                items[2] = value;
                dgv.Rows.Add(items);
            }
        }

        private void SetPPInDgv(XmlNode paramnode, ref DataGridView dgv)
        {
            // The bound subtracts the 16 address children that sit beside the row children, as
            // INTPPSaveFile writes them.
            for (int i = 0; i < paramnode.ChildNodes.Count-16;)
            {
                try
                {
                    XmlNode node = paramnode.SelectSingleNode("row" + i.ToString());
                    string value1 = ((XmlElement)node).GetAttribute("Column1");
                    string value2 = ((XmlElement)node).GetAttribute("Column2");
                    object[] items = new object[4];
                    // Binary text fills the first two columns and the stored decimals the last
                    // two, e.g. Column1 5 and Column2 12 give 101 and 1100.
                    items[0] = Convert.ToString(int.Parse(value1), 2);
                    items[1] = Convert.ToString(int.Parse(value2), 2);
                    items[2] = value1;
                    items[3] = value2;
                    dgv.Rows.Add(items);
                }
                catch
                {
                    // The first missing row or unparsable value ends loading and keeps the rows
                    // already added; i advances only after a successful row.
                    break;
                } 
                i++; 
            }
        }

        /// <summary>
        /// Scans the direct children of the file's root for "index" plus the number and returns
        /// that element's paramvalue, or null when none matches.
        /// </summary>
        public string FindParam(string filename,int index)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            for (XmlNode node = xmlDoc.DocumentElement.FirstChild; node != null; node = node.NextSibling)
            {
                if (node.Name == "index" + index.ToString())
                {
                    XmlElement xe = node as XmlElement;
                    return xe.GetAttribute("paramvalue");
                }
            }

            return null;
        }

        /// <summary>
        /// With acceptChanges true, LoadDataRow updates the row whose primary key matches when the
        /// table has a key, otherwise adds a row, and leaves it Unchanged.
        /// </summary>
        private void RowAdd(string index, string paramname, string paramvalue, string paramcheck, DataTable dt)
        {
            object[] items = new object[] { index, paramname, paramvalue, paramcheck };
            dt.LoadDataRow(items, true);
        }
    }
}
