/*
 * Keeps a separate undo/redo history for each of six parameter grids on tabControl4, and also
 * holds handlers for parameter ranges, serial settings and other forms. Each grid has a dictionary
 * of four-column snapshots keyed 0..n-1 and an int cursor. pp_updata_function stores a snapshot
 * after an edit, the undo and redo functions move the cursor and rebuild the grid from the
 * snapshot it points to, and ReButton_UdButton_enable_judge sets both buttons from the cursor.
 * Each snapshot ends with an extra row whose first two cells hold the changed column (or -1) and
 * row, used to highlight that spot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Transmition;
using PP_Program;

namespace Belvovan
{
    public partial class Form1 : Form
    {
        #region*******************************添加的撤销、返回函数*********************************

        /// <summary>
        /// Records a snapshot of dgv after an edit at (row_index, column_index); column_index -1
        /// means rows were added or removed. A snapshot is stored only when it differs from the one
        /// at the cursor. Storing it moves index forward by one and discards any redo entries
        /// beyond it. The caller owns index and data_store, one pair per grid.
        /// </summary>
        private void pp_updata_function(ref DataGridView dgv, int row_index, int column_index, ref int index, ref Dictionary<int, object[,]> data_store)
        {
            // Undo and redo set this flag while they rebuild the grid, so the rows they add are
            // not recorded as new edits. The new-row line is still switched back on.
            if (pp_cell_skip_validate == true)
            {
                dgv.AllowUserToAddRows = true;
                return;
            }

            // The array has one row more than the grid; that last row holds the marker for where
            // the change happened. Null cells are stored as empty strings so the later string
            // comparisons match.
            object[,] temp = new object[dgv.Rows.Count + 1, dgv.Columns.Count];

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv[0, i].Value == null)
                {
                    temp[i, 0] = string.Empty;
                }
                else
                {
                    temp[i, 0] = dgv[0, i].Value;
                }


                if (dgv[1, i].Value == null)
                {
                    temp[i, 1] = string.Empty;
                }
                else
                {
                    temp[i, 1] = dgv[1, i].Value;
                }

                if (dgv[2, i].Value == null)
                {
                    temp[i, 2] = string.Empty;
                }
                else
                {
                    temp[i, 2] = dgv[2, i].Value;
                }

                if (dgv[3, i].Value == null)
                {
                    temp[i, 3] = string.Empty;
                }
                else
                {
                    temp[i, 3] = dgv[3, i].Value;
                }
            }

            if (column_index != -1)
            {
                // With four columns, temp.Length / 4 - 1 equals Rows.Count, which is the index of
                // the extra marker row. For example, 10 grid rows give an 11x4 array of Length 44,
                // so the marker row is 10.
                temp[temp.Length / 4 - 1, 0] = column_index;
                temp[temp.Length / 4 - 1, 1] = row_index;
            }
            else               //增加或者删除几行数据
            {
                temp[temp.Length / 4 - 1, 0] = -1;
                temp[temp.Length / 4 - 1, 1] = row_index;
            }
            // For a single-cell edit, the edited row is compared as strings with the same row of
            // the snapshot at the cursor, and nothing is recorded if all four cells match. A row
            // add or remove is always recorded.
            bool data_changed = true;
            if (column_index != -1 && temp != null)
            {
                string s_temp_1 = dgv[0, row_index].Value == null ? string.Empty : dgv[0, row_index].Value.ToString();
                string s_temp_2 = dgv[1, row_index].Value == null ? string.Empty : dgv[1, row_index].Value.ToString();
                string s_temp_3 = dgv[2, row_index].Value == null ? string.Empty : dgv[2, row_index].Value.ToString();
                string s_temp_4 = dgv[3, row_index].Value == null ? string.Empty : dgv[3, row_index].Value.ToString();


                string t_temp_1 = data_store[index][row_index, 0] == null ? string.Empty : data_store[index][row_index, 0].ToString();
                string t_temp_2 = data_store[index][row_index, 1] == null ? string.Empty : data_store[index][row_index, 1].ToString();
                string t_temp_3 = data_store[index][row_index, 2] == null ? string.Empty : data_store[index][row_index, 2].ToString();
                string t_temp_4 = data_store[index][row_index, 3] == null ? string.Empty : data_store[index][row_index, 3].ToString();


                if (s_temp_1 == t_temp_1 && s_temp_2 == t_temp_2 && s_temp_3 == t_temp_3 && s_temp_4 == t_temp_4)
                {
                    data_changed = false;
                }
            }

            if (temp == null)
            {
                data_changed = false;
            }

            if (data_changed == true)
            {
                // Example: with keys 0..4 and index 1 after undos, index becomes 2 and num_rem =
                // 5-1-2 = 2. Keys 3 and 4 are removed and key 2 is overwritten, so 2 becomes the
                // last key. At the tip (index 4), index becomes 5, num_rem is -1, nothing is
                // removed and key 5 is added.
                index = index + 1;
                if (index != data_store.Count - 1)                  //表示已经撤销了，此时，再点击运动信息将之前的记录清空
                {

                    int num_rem = data_store.Count - 1 - index;
                    for (int i = 0; i < num_rem; i++)
                    {
                        data_store.Remove(index + 1 + i);
                    }
                }
                data_store[index] = temp;
            }

            // Undo and redo hide the new-row line; it comes back here on the next edit, whether or
            // not that edit is recorded.
            dgv.AllowUserToAddRows = true;


            // Runs whether or not a snapshot was stored, so the buttons always match the cursor.
            ReButton_UdButton_enable_judge(index, data_store);
            
        }

        private void Undo_Button_Click(object sender, EventArgs e)
        {
            // The flag stays set for the whole rebuild so that pp_updata_function ignores the row
            // adds. It is cleared again even if an exception escapes.
            pp_cell_skip_validate = true;
            try
            {
                // The grid is picked by the name of the first control on the selected tab. Each
                // grid has its own cursor and dictionary, and any other tab does nothing.
                switch (tabControl4.SelectedTab.Controls[0].Name)
                {
                    case "dataGridView19":
                        dgv_undo_function(ref dataGridView19, ref dgv19_index, D_dgv19_undo_list);
                        break;
                    case "dataGridView20":
                        dgv_undo_function(ref dataGridView20, ref dgv20_index, D_dgv20_undo_list);
                        break;
                    case "dataGridView21":
                        dgv_undo_function(ref dataGridView21, ref dgv21_index, D_dgv21_undo_list);
                        break;
                    case "dataGridView22":
                        dgv_undo_function(ref dataGridView22, ref dgv22_index, D_dgv22_undo_list);
                        break;
                    case "dataGridView23":
                        dgv_undo_function(ref dataGridView23, ref dgv23_index, D_dgv23_undo_list);
                        break;
                    case "dataGridView24":
                        dgv_undo_function(ref dataGridView24, ref dgv24_index, D_dgv24_undo_list);
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                pp_cell_skip_validate = false;
            }
        }




        /// <summary>
        /// Steps the cursor back one snapshot and rebuilds dgv from it. It then highlights the spot
        /// recorded in the marker of the snapshot just left (index + 1).
        /// </summary>
        private void dgv_undo_function(ref DataGridView dgv, ref int index, Dictionary<int, object[,]> status_temp)
        {


            object[,] temp = new object[dgv.Rows.Count + 1, dgv.Columns.Count];
            // When the cursor equals Count, the current grid is first saved under that key so it
            // can be redone. This copy keeps null cells as null.
            if (index == status_temp.Count)
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    temp[i, 0] = dgv[0, i].Value;
                    temp[i, 1] = dgv[1, i].Value;
                    temp[i, 2] = dgv[2, i].Value;
                    temp[i, 3] = dgv[3, i].Value;
                }

                status_temp[index] = temp;
            }
            // At index 0 the cursor stays put and the grid is rebuilt from the base snapshot
            // again.
            if (index != 0)
            {
                index = index - 1;
            }


            Redo_Button.Enabled = true;
            dgv.Rows.Clear();
            // Length / 4 - 1 is the number of data rows, so the trailing marker row is not added
            // back to the grid.
            for (int i = 0; i < status_temp[index].Length / 4 - 1; i++)
            {
                dgv.Rows.Add(status_temp[index][i, 0], status_temp[index][i, 1], status_temp[index][i, 2], status_temp[index][i, 3]);
            }


            // Marker cell [1] is the row and cell [0] is the column or -1; a null row cell means
            // nothing is highlighted. For example, marker (2, 5) colours the cell in column 2 of
            // row 5, and marker (-1, 5) colours all four cells of row 5.
            int row = status_temp[index + 1][status_temp[index + 1].Length / 4 - 1, 1] != null ? int.Parse(status_temp[index + 1][status_temp[index + 1].Length / 4 - 1, 1].ToString()) : -1;    //判断行数是否合理
            if (row != -1)       //合理
            {
                int column = status_temp[index + 1][status_temp[index + 1].Length / 4 - 1, 0] != null ? int.Parse(status_temp[index + 1][status_temp[index + 1].Length / 4 - 1, 0].ToString()) : -1; //判断列数是否合理
                if (column != -1)
                {
                    dgv[column, row].Style.BackColor = Color.SkyBlue;
                }
                else
                {
                    dgv.Rows[row].Cells[0].Style.BackColor = Color.SkyBlue;
                    dgv.Rows[row].Cells[1].Style.BackColor = Color.SkyBlue;
                    dgv.Rows[row].Cells[2].Style.BackColor = Color.SkyBlue;
                    dgv.Rows[row].Cells[3].Style.BackColor = Color.SkyBlue;
                }

                // If the changed row is off screen, it is scrolled to the top of the view.
                if (dgv.Rows[row].Displayed != true)                //将显示的修改移动到图像上来
                {
                    dgv.FirstDisplayedScrollingRowIndex = row;
                }
            }


            // The new-row line stays hidden while a restored snapshot is shown, until
            // pp_updata_function turns it back on.
            dgv.AllowUserToAddRows = false;

            ReButton_UdButton_enable_judge(index, status_temp);
        }

        private void Redo_Button_Click(object sender, EventArgs e)
        {
            // Uses the same grid dispatch as Undo_Button_Click. The flag keeps the rebuild from
            // being recorded as an edit and is cleared once the switch returns.
            pp_cell_skip_validate = true;
            switch (tabControl4.SelectedTab.Controls[0].Name)
            {
                case "dataGridView19":
                    dgv_redo_function(ref dataGridView19, ref dgv19_index, D_dgv19_undo_list);
                    break;
                case "dataGridView20":
                    dgv_redo_function(ref dataGridView20, ref dgv20_index, D_dgv20_undo_list);
                    break;
                case "dataGridView21":
                    dgv_redo_function(ref dataGridView21, ref dgv21_index, D_dgv21_undo_list);
                    break;
                case "dataGridView22":
                    dgv_redo_function(ref dataGridView22, ref dgv22_index, D_dgv22_undo_list);
                    break;
                case "dataGridView23":
                    dgv_redo_function(ref dataGridView23, ref dgv23_index, D_dgv23_undo_list);
                    break;
                case "dataGridView24":
                    dgv_redo_function(ref dataGridView24, ref dgv24_index, D_dgv24_undo_list);
                    break;
                default:
                    break;
            }
            pp_cell_skip_validate = false;
        }


        /// <summary>
        /// Sets the buttons from the cursor. Count 1 with index 0 disables both; index 0 with later
        /// snapshots enables only Redo; the last key enables only Undo; any index in between
        /// enables both.
        /// </summary>
        private void ReButton_UdButton_enable_judge(int index, Dictionary<int, object[,]> status_temp)
        {
            if (index == 0 && status_temp.Count == 1)
            {
                Undo_Button.Enabled = false;
                Redo_Button.Enabled = false;
            }
            else if (index == 0)
            {
                Undo_Button.Enabled = false;
                Redo_Button.Enabled = true;
            }
            else if (index == status_temp.Count - 1)
            {
                Undo_Button.Enabled = true;
                Redo_Button.Enabled = false;
            }
            else
            {
                Undo_Button.Enabled = true;
                Redo_Button.Enabled = true;
            }
        }

        //重新加载数据后,清空撤销和反撤销的记录表
        private void clear_pp_datatable(ref Dictionary<int, object[,]> status_temp, ref int index, DataGridView dgv)
        {
            object[,] temp=null;
            status_temp.Clear();
            if (dgv != null)
            {
                // The base snapshot copies cell values with nulls kept, and its marker row stays
                // null.
                temp = new object[dgv.Rows.Count + 1, dgv.Columns.Count];
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    temp[i, 0] = dgv[0, i].Value;
                    temp[i, 1] = dgv[1, i].Value;
                    temp[i, 2] = dgv[2, i].Value;
                    temp[i, 3] = dgv[3, i].Value;
                }
            }
            else
            {
                // With no grid, the base is a 2x4 array of nulls, which rebuilds as one empty row
                // (8 / 4 - 1 = 1) with no marker.
                temp = new object[2, 4];
            }
            

            // The history restarts with this single entry at key 0, so both undo and redo become
            // unavailable through ReButton_UdButton_enable_judge.
            index = 0;
            status_temp.Add(index, temp);
        }

        /// <summary>
        /// Steps the cursor forward, staying put if it is already on the last key, and rebuilds dgv
        /// from that snapshot. It highlights the spot in that snapshot's own marker, which is the
        /// edit that produced it.
        /// </summary>
        private void dgv_redo_function(ref DataGridView dgv, ref int index, Dictionary<int, object[,]> status_temp)
        {
            if (index < status_temp.Count - 1)
            {
                index = index + 1;
            }
            // Undo is enabled on every redo click; ReButton_UdButton_enable_judge sets the final
            // states after a successful rebuild.
            Undo_Button.Enabled = true;

            // Any exception during the rebuild or the highlight is caught and dropped. The
            // remaining steps, including the button update, are then skipped.
            try
            {
                if (status_temp.ContainsKey(index) == true)
                {
                    dgv.Rows.Clear();
                    for (int i = 0; i < status_temp[index].Length / 4 - 1; i++)
                    {
                        dgv.Rows.Add(status_temp[index][i, 0], status_temp[index][i, 1], status_temp[index][i, 2], status_temp[index][i, 3]);
                    }


                    int row = status_temp[index][status_temp[index].Length / 4 - 1, 1] != null ? int.Parse(status_temp[index][status_temp[index].Length / 4 - 1, 1].ToString()) : -1;    //判断行数是否合理
                    if (row != -1)       //合理
                    {
                        int column = status_temp[index][status_temp[index].Length / 4 - 1, 0] != null ? int.Parse(status_temp[index][status_temp[index].Length / 4 - 1, 0].ToString()) : -1; //判断列数是否合理
                        if (column != -1)
                        {
                            dgv[column, row].Style.BackColor = Color.SkyBlue;
                        }
                        else
                        {
                            dgv.Rows[row].Cells[0].Style.BackColor = Color.SkyBlue;
                            dgv.Rows[row].Cells[1].Style.BackColor = Color.SkyBlue;
                            dgv.Rows[row].Cells[2].Style.BackColor = Color.SkyBlue;
                            dgv.Rows[row].Cells[3].Style.BackColor = Color.SkyBlue;
                        }

                        if (dgv.Rows[row].Displayed != true)                //将显示的修改移动到图像上来
                        {
                            dgv.FirstDisplayedScrollingRowIndex = row;
                        }
                    }


                    dgv.AllowUserToAddRows = false;

                    ReButton_UdButton_enable_judge(index, status_temp);
                }
                
            }
            catch
            {
            }
        }

        #endregion

        //加载最大最小值
        private void upload_parameter_range(String configfile,ref int[] temp_range)//读取参数范围
        {
             
            // Fills temp_range with min/max pairs, the min at 2i and the max at 2i+1. The values
            // come either from the XML file in the application directory or from the drive,
            // depending on the judge_version result.
            System.Xml.XmlDocument ValueRangeXml = new System.Xml.XmlDocument();
            String path = AppDomain.CurrentDomain.BaseDirectory;
            ValueRangeXml.Load(path + configfile);


            // A result of -1 shows error_code and then uses the XML defaults, as 0 does. A result
            // of 1 reads the ranges from the drive, and any other value leaves temp_range
            // untouched here.
            int judge = Juder_version.judge_version("最大最小值", ref Modbus);
            switch (judge)
            {
                case -1:                                    //出错的处理
                case 0:                                     //版本小,则使用系统默认的最大最小值
                    if (judge == -1)
                    {
                        MessageBox.Show(error_code, "error", MessageBoxButtons.OK);
                    }

                    // For pair i, the root's children are searched for an element named "index" +
                    // i; if none is found, both slots keep their previous values. A missing
                    // parammin or parammax attribute returns an empty string, which makes
                    // int.Parse throw.
                    for (int i = 0; i < temp_range.Length / 2; i++)
                    {
                        System.Xml.XmlNode node = ValueRangeXml.DocumentElement.FirstChild;
                        for (; node != null; node = node.NextSibling)
                        {
                            if (node.Name == ("index" + i.ToString()))
                            {
                                System.Xml.XmlElement el = node as System.Xml.XmlElement;
                                temp_range[i * 2] = int.Parse(el.GetAttribute("parammin"));
                                temp_range[i * 2 + 1] = int.Parse(el.GetAttribute("parammax"));
                                break;
                            }
                        }
                    }
                    break;
                case 1:                                         //版本大,则从服驱动器获取最大最小值
                    string start_addr = null;
                    // Each known config file name selects the start name passed to Modbus.
                    // readparam then fills one short per range slot, and each short is widened to
                    // int.
                    switch (configfile)
                    {
                        case "PAConfig.xml":
                            start_addr = "PA参数的最大最小值";
                            break;
                        case "PBConfig.xml":
                            start_addr = "PB参数的最大最小值";
                            break;
                        case "PCConfig.xml":
                            start_addr = "PC参数的最大最小值";
                            break;
                        case "PDConfig.xml":
                            start_addr = "PD参数的最大最小值";
                            break;
                        case "PJConfig.xml":
                            start_addr = "PJ参数的最大最小值";
                            break;
                        default:
                            break;
                    }

                    Modbus.start = start_addr;      //统一处理,类似于 "PA参数的最大最小值"形式
                    short[] temp_value = new short[temp_range.Length];
                    Modbus.readparam(ref temp_value);

                    for (int i = 0; i < temp_range.Length; i++)
                    {
                        temp_range[i] = temp_value[i];
                    }
                    break;
                default:
                    break;
            }

            //对机种的处理
            Modbus.start = "pa59";
            // pa59 is read for every config file and every judge result, but it is used only for
            // the PA file when judge is not -1.
            short[] temp_pa59 = new short[1];
            Modbus.readparam(ref temp_pa59);
            if (judge != -1 && configfile.Equals("PAConfig.xml"))
            {
                // Integer division drops the last two digits; for example, 2705 / 100 = 27 selects
                // 2700/2703 for slots 118 and 119. Any other model leaves those slots as loaded.
                int model = temp_pa59[0] / 100;
                
                //根据机种修改范围表第118、119项的值
                if (model == 27)
                {
                    temp_range[118] = 2700;
                    temp_range[119] = 2703;
                }
                if (model == 26)
                {
                    temp_range[118] = 2600;
                    temp_range[119] = 2600;
                }
                if (model == 29)
                {
                    temp_range[118] = 2906;
                    temp_range[119] = 2906;
                }
            }
           
            //如果是PA参数,则设置范围表第4、5项的值
            if (configfile == "PAConfig.xml")
            {
                // Slots 4 and 5 are the min and max of pair 2.
                temp_range[4] = -9999;
                temp_range[5] = 9999;

                //设置patodrange
                int[] patodrange = { 1, 5, 6, 7, 8, 9, 23, 34, 35, 43, 60, 61, 65, 71, 72, 73, 74, 75, 76, 86, 89, 90, 91, 95, 96, 127 };
                // Fills temp_param_rangeDr from temp_param_rangeA, not from temp_range. Entry i
                // copies the pair of parameter patodrange[i]; for example, i = 1 copies A[10] and
                // A[11] (parameter 5) into Dr[2] and Dr[3].
                for (int i = 0; i < patodrange.Length; i++)
                {
                    temp_param_rangeDr[i * 2] =  temp_param_rangeA[patodrange[i] * 2];
                    temp_param_rangeDr[i * 2 + 1] = temp_param_rangeA[patodrange[i] * 2 + 1];
                }

            }
        }

        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            // The search control is shown only when tabControl4 is visible; otherwise a message
            // box is shown instead.
            if (tabControl4.Visible == false)
            {
                MessageBox.Show("此项无查找功能", "功能错误", MessageBoxButtons.OK);
            }
            else
                searchUserControl1.Visible = true;
        }


        #region 转换驱动器调用PP函数


        private void button10_Click(object sender, EventArgs e)
        {

            // The form opens non-modally and gets the same Modbus instance as this form.
            PP_Main_Form pp_main = new PP_Main_Form(Modbus);
            pp_main.Show();
        }
        #endregion

        #region 波特率的设置(AA组驱动器2010年之前的校验位和停止位)
        private void toolStripComboBox_check_style_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text that matches no case leaves Modbus.M_parity unchanged.
            switch (toolStripComboBox_check_style.Text)
            {
                case "无校验":
                    Modbus.M_parity = System.IO.Ports.Parity.None;
                    break;
                case "奇校验":
                    Modbus.M_parity = System.IO.Ports.Parity.Odd;
                    break;
                case "偶校验":
                    Modbus.M_parity = System.IO.Ports.Parity.Even;
                    break;
                default:
                    break;
            }
        }

        private void toolStripComboBox_stop_bit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text that matches no case leaves Modbus.M_Stopbits unchanged.
            switch (toolStripComboBox_stop_bit.Text)
            {
                case "1":
                    Modbus.M_Stopbits = System.IO.Ports.StopBits.One;
                    break;
                case "2":
                    Modbus.M_Stopbits = System.IO.Ports.StopBits.Two;
                    break;
                default:
                    break;
            }
        }
        #endregion




        //重新设置swap的SplitterDistance属性，没有此函数则大小不对

        private void Sp_distance_readjust()
        {
            try
            {
                // The cast throws if the first control on the selected tab is not a
                // SplitContainer. Setting the distance throws if height - 100 is out of range, for
                // example -20 for an 80-pixel-tall container. Both exceptions are ignored, and the
                // splitter stays as it was.
                SplitContainer sp = (SplitContainer)tabControl9.SelectedTab.Controls[0];
                sp.SplitterDistance = sp.Size.Height - 100;
            }
            catch
            {
            }
        }


        //电子凸轮
        #region 电子凸轮操作
        private void 电子凸轮ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string error_msg = string.Empty;
            judge temp = new judge();

            // A flag of 0 reports that the drive lacks the feature and -1 reports that the version
            // could not be read. Any other value goes on to read the cam data into tabControl9.
            int flag = temp.judge_version("EC", ref Modbus);

            if (flag == 0)
            {
                MessageBox.Show("驱动器无电子凸轮功能,无法读取驱动器", "读取失败", MessageBoxButtons.OK);
            }
            else if (flag == -1)
            {
                MessageBox.Show("无发读取驱动器版本", "通讯失败", MessageBoxButtons.OK);
            }
            else if (ECFileOper.ReadFromDriver(ref tabControl9, Modbus, ref error_code) == false)
            {
                // error_code is set by ReadFromDriver through its ref parameter and shown as the
                // warning text.
                error_msg += error_code;
                MessageBox.Show(error_msg, "电子凸轮读取数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("电子凸轮读数据成功！(Upload succeed)", "电子凸轮读取数据(Upload PA paramemters)", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void 电子凸轮ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string error_msg = string.Empty;
            judge temp = new judge();
            // Runs the same version check as the read handler, then writes tabControl9's data to
            // the drive, with error_code set the same way on failure.
            int flag = temp.judge_version("EC", ref Modbus);
            if (flag == 0)
            {
                MessageBox.Show("驱动器无电子凸轮功能,无法写入驱动器", "写入失败", MessageBoxButtons.OK);
            }
            else if (flag == -1)
            {
                MessageBox.Show("无发读取驱动器版本", "通讯失败", MessageBoxButtons.OK);
            }
            else if (ECFileOper.WriteToDriver(ref tabControl9, Modbus, ref error_code) == false)
            {
                error_msg += error_code;
                MessageBox.Show(error_msg, "电子凸轮写数据", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("电子凸轮写据成功！(Upload succeed)", "电子凸轮写数据(Upload EC paramemters)", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion


        //改为非阻塞式显示debug界面
        private void debugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The debug form opens non-modally and shares this form's Modbus object, so the main
            // window stays usable.
            Form_Debug  form_debug = new Form_Debug(Modbus);
            form_debug.Show(); 
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
