/*
 * Manages PJ parameter documents the way the PA class does, using grid slots "tabpage12" to
 * "tabpage17" and drive transfers starting at "pj0", so row i is PJi. A slot's grid Tag holds its
 * key while in use and is set back to null by CloseFile; NewFile accepts only null as free, while
 * OpenFile and ReadFromDriver also accept an empty string. PJNotChangeParam locks only row 0, and
 * writes go to the drive after range checks with no comparison against values already in it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Transmition;
using System.Drawing;

namespace Belvovan
{
    public class PJFileOperation : IFileOperation
    {
        /// <summary>
        /// Claims the first slot whose Tag is null; CloseFile sets Tag back to null, so closed
        /// slots are found again.
        /// </summary>
        public void NewFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence)
        {
            string myKey = null;
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PJ文件打开过多，请关闭不需要的文档，再进行操作！", "PJ文件");
                return;
            }

            for (int i = 12; i < 18; i++)
            {
                myKey = "tabpage" + i.ToString();
                if (DgvSuqence[myKey].Tag == null)     //界面中还有空位
                {
                    tab.TabPages.Add(myKey, "PJ新建文件");
                    DataGridView newDgv = DgvSuqence[myKey];
                    tab.TabPages[myKey].Controls.Add(newDgv);
                    newDgv.Tag = myKey;
                    newDgv.Visible = true;
                    newDgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[myKey];
                    break;
                }
            }
            // Locking acts on the selected page, which is the new one when a free slot was found.
            DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            dgv.Rows[paramLength].ReadOnly = true;
            PJNotChangeParam(dgv);
        }

        /// <summary>
        /// Only a page titled exactly "PJ新文件" is reused; "PJ新建文件" and "PJ新读取参数" pages do not match,
        /// so opening while they are shown takes a new slot.
        /// </summary>
        public void OpenFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence,ref Dictionary<string,string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();
            foreach (TabPage item in tab.TabPages)
            {
                if (item.Text == "PJ新文件")   //如果已经建立了新的参数窗口，则从参数存盘开始
                {
                    tab.SelectedTab = item;
                    pf.OpenFile("PJ", tab, DgvSuqence[item.Name], paramLength,ref filesuqence);
                    DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    dgv.Rows[paramLength].ReadOnly = true;
                    return;
                }
            }

            // Same six-page limit as NewFile, checked only after no reusable page was found.
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PJ文件打开过多，请关闭不需要的文档，再进行操作！", "PJ文件打开过多");
                return;
            }
            string myKey = null;
            for (int i = 12; i < 18; i++)
            {
                myKey = "tabpage" + i.ToString();
                if (DgvSuqence[myKey].Tag == null || DgvSuqence[myKey].Tag.ToString().Equals(string.Empty))     //界面中还有空位
                {
                    tab.TabPages.Add(myKey, "PJ新文件");
                    DataGridView newDgv = DgvSuqence[myKey];
                    tab.TabPages[myKey].Controls.Add(newDgv);
                    newDgv.Tag = myKey;
                    newDgv.Visible = true;
                    newDgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[myKey];
                    // Loading happens only after the grid is attached and its page selected.
                    pf.OpenFile("PJ", tab, DgvSuqence[myKey], paramLength,ref filesuqence);
                    DataGridView dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
                    dgv.Rows[paramLength].ReadOnly = true;
                    PJNotChangeParam(dgv);
                    break;
                }
            }
        }

        /// <summary>
        /// Same flow as the PA version, except that the page is retitled only when SaveAs returned
        /// a non-empty path.
        /// </summary>
        public void SaveFile(int paramLength, ref TabControl tab,ref Dictionary<string,string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();

            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            DataTable dt = (DataTable)dgv.DataSource;

            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))   //当前文档是已经存盘过的文档
            {
                pf.SaveFile("PJ", ref tab, paramLength, ref filesuqence);
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string p=tab.TabPages[tab.SelectedIndex].Text;
                    // Drops everything from the first '*' on, e.g. "abc*" becomes "abc".
                    p=p.Remove(p.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text =p;
                }
            }
            else
            {
                string path = pf.SaveAs("PJ", ref tab, ref filesuqence, paramLength);
                if (!path.Equals(string.Empty))
                {
                    // If SaveAs already stored this page's key, Add throws and the entry is
                    // replaced with the new path.
                    try
                    {
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, path);
                    }
                    catch (Exception )
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, path);
                    }

                    if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
                    {
                        FileInfo fi = new FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Name]);
                        // The page takes the file name without its folder.
                        tab.TabPages[tab.SelectedIndex].Text = fi.Name;
                    }
                }
            }
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// Asks for a new path through SaveAs without updating filesuqence or the page title here.
        /// </summary>
        public void SaveAsFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            ParametreFile pf = new ParametreFile();
            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            pf.SaveAs("PJ", ref tab, ref filesuqence, paramLength);
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// With a single page the page is reset to a blank "PJ新文件" placeholder; otherwise the grid
        /// is hidden, its slot freed and the page removed.
        /// </summary>
        public void CloseFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            // Compared by exact title, where the PA version uses Contains.
            if (tab.TabPages.Count == 1 && tab.TabPages[tab.SelectedIndex].Text == "PJ新文件")
            {
                MessageBox.Show("当前界面中没有所需要关闭的文件！", "PJ关闭", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))     //读取时用户做了改动，但是未存盘
            {
                if (System.Windows.Forms.DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作", "PJ关闭", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }
            if (tab.TabPages[tab.SelectedIndex].Text== "PJ新建文件")
            {
                if (System.Windows.Forms.DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作", "PJ关闭", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }
            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            //再读一次以消除新建文件参数显示红色的可能性
            DataTable dt = (DataTable)dgv.DataSource;

            if (tab.TabPages.Count == 1)
            {
                filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                tab.TabPages[tab.SelectedIndex].Text = "PJ新文件";
                dt.Columns[3].ReadOnly = false;
                // Every row except the last gets "*" in column 2, the input hint in column 3 and
                // default colours; column 3 is unlocked just for these writes.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    dt.Rows[i][2] = "*";
                    dt.Rows[i][3] = "请输入半角状态下的数字";
                }
                dt.Columns[3].ReadOnly = true;
            }
            else
            {
                filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                // A null Tag marks the slot free for NewFile, whose test accepts only null.
                dgv.Tag = null;
                dgv.Visible = false;
                dt.Columns[3].ReadOnly = false;
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    dt.Rows[i][2] = "*";
                    dt.Rows[i][3] = "请输入半角状态下的数字";
                }
                dt.Columns[3].ReadOnly = true;
                tab.TabPages[tab.SelectedIndex].Controls.Clear();
                tab.TabPages.Remove(tab.TabPages[tab.SelectedIndex]);
            }

            // The grid of whichever page is now selected gets its extra row locked.
            dgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            dgv.Rows[paramLength].ReadOnly = true;
        }

        /// <summary>
        /// PJ参数从驱动器读取
        /// </summary>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">I_Trasmit接口</param>
        /// <param name="DgvSuqence">参数设定界面包含的TabPage中包含的DataGridView控件</param>
        /// <returns>读取成功返回true，反之返回false</returns>
        public bool ReadFromDriver(int paramLength, ref TabControl tab, I_Transmit modbus, Dictionary<string, DataGridView> DgvSuqence,ref string errorMessage)
        {
            // Fails without touching the drive when six pages are open; otherwise reads
            // paramLength values from pj0 into the first free PJ slot.
            DataTableOperation dato = new DataTableOperation("PJConfig.xml");
            if (tab.TabPages.Count >= 6)
            {
                errorMessage= "PJ文件打开过多，请关闭不需要的文档，再进行的操作!";
                return false;
            }

            short[] read ;
            read = new short[paramLength];
            modbus.start = "pj0";
            if (! modbus.readparam(ref read))
            {
                errorMessage=modbus.ModBusStatus;
                return false;
            }

            string newPaName = "PJ新读取参数";
            string myKey = String.Empty;
            DataGridView newDgv = null;

            for (int i = 12; i < 18; i++)
            {
                myKey = "tabpage" + i.ToString();
                if (DgvSuqence[myKey].Tag == null || DgvSuqence[myKey].Tag.ToString().Equals(string.Empty))     //界面中还有空位
                {
                    tab.TabPages.Add(myKey, newPaName);
                    newDgv = DgvSuqence[myKey];
                    DataTable dt = (DataTable)newDgv.DataSource;
                    // read[j] is PJj: column 2 gets the value and the column 3 note is cleared,
                    // with that column briefly unlocked.
                    for (int j = 0; j < read.Length; j++)
                    {
                        dt.Rows[j][2] = read[j];
                        dt.Columns[3].ReadOnly = false;
                        dt.Rows[j][3] = string.Empty;
                        dt.Columns[3].ReadOnly = true;
                    }
                    tab.TabPages[myKey].Controls.Add(newDgv);
                    newDgv.Tag = myKey;

                    newDgv.Visible = true;
                    newDgv.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[myKey];
                    break;
                }
            }

            newDgv = (DataGridView)(tab.TabPages[tab.SelectedIndex].Controls[0]);
            newDgv.Rows[paramLength].ReadOnly = true;
            PJNotChangeParam(newDgv);
            return true;
        }

        /// <summary>
        /// PJ参数写入驱动器
        /// </summary>
        /// <param name="tab">TabControl</param>
        /// <param name="modbus">I_Trasmit接口</param>
        /// <param name="errrorMessage">错误信息</param>
        /// <returns>写入成功返回true，反之返回false</returns>
        public bool WriteToDriver(int paramLength, ref TabControl tab, I_Transmit modbus,ref string errrorMessage,int[] temp_range)
        {
            // Checks each row against temp_range, refuses the write if any error is reported, then
            // writes every value from pj0 in one call.
            DataGridView dgv = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            DataTable dt = (DataTable)dgv.DataSource;


            short[] write;
            write = new short[paramLength];

            ParametreFile pf = new ParametreFile();
            dt.Columns[3].ReadOnly = false;
            // Row i uses temp_range[2*i] as minimum and temp_range[2*i+1] as maximum, e.g. row 4
            // uses indexes 8 and 9; unparsable or out-of-range cells turn red and get a note, and
            // checking goes on.
            for (int i = 0; i < paramLength; i++)
            {
                int temp = 0;
                try
                {
                    temp = int.Parse(dgv[2, i].Value.ToString());
                }
                catch
                {
                    dgv[2, i].Style.ForeColor = Color.Red;
                    dt.Rows[i][3] = "输入数据格式错误(Input data format error)";
                    continue;
                }

                if ((temp < temp_range[i * 2]) || (temp > temp_range[i * 2 + 1]))
                {
                    dgv[2, i].Style.ForeColor = Color.Red;
                    dt.Rows[i][3] = "超出范围(Over flow)";
                }
            }//End for
            dt.Columns[3].ReadOnly = true;

            if (pf.MisstakeNum(dt) != 0)
            {
                errrorMessage = "要写入的PJ参数包含错误数据，请检查!";
                return false;
            }

            // Values come from the table behind the grid, so write[i] is PJi.
            for (int i = 0; i < write.Length; i++)
            {
                write[i] = Int16.Parse(dt.Rows[i][2].ToString());
            }
            // No port open or read of the drive's current values comes before this call.
            modbus.start = "pj0";
            if (!modbus.writeparam(write))
            {
                errrorMessage = modbus.ModBusStatus;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Greys and locks row 0, PJ0.
        /// </summary>
        private void PJNotChangeParam(DataGridView dgv)
        {
            dgv.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            dgv.Rows[0].ReadOnly = true;
        }
    }//End   class PJFileOperation
}
