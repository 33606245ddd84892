/*
 * On each table timer tick, copies the current values from Monitored_param into two
 * monitored-parameter grids, matching each row by the name in column 1 and writing the value as
 * text into column 2.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PP_Program
{
    public partial class PP_Main_Form : Form
    {        
        //Update param value
        private void Timer_Table_Tick(object sender, EventArgs e)
        {
            DataGridViewRow line;

            foreach (DataGridViewRow dataGridViewRow in dgv_monitored_param.Rows)
            {
                line = dataGridViewRow;
                // Rows with an empty name cell are skipped, and rows whose name is not a key keep
                // their previous value.
                if (line.Cells[1].Value != null)
                {
                    if (Monitored_param.Keys.Contains(line.Cells[1].Value.ToString()))
                    {
                        line.Cells[2].Value = Monitored_param[line.Cells[1].Value.ToString()].ToString();
                    }
                }
            }          
            // The second grid is refreshed the same way, so a name that appears in both grids
            // shows the same value in each.
            foreach (DataGridViewRow dataGridViewRow in dgv_monitored_param_add.Rows)
            {
                line = dataGridViewRow;
                if (line.Cells[1].Value != null)
                {
                    if (Monitored_param.Keys.Contains(line.Cells[1].Value.ToString()))
                    {
                        line.Cells[2].Value = Monitored_param[line.Cells[1].Value.ToString()].ToString();
                    }
                }
            }
        }

        private void Timer_Graph_Tick(object sender, System.EventArgs e)
        {
        }
    }
}
