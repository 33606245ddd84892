/*
 * Drives a status-strip progress display from a (current, maximum) pair shaped like the
 * ProgressBarRunning delegate. ProgressBarRun forwards to StatusShow. StatusShow does nothing when
 * called off the strip's thread, hides the bar and label for (-1, 0), and otherwise shows both
 * with a communicating message.
 */
using System.Windows.Forms;

namespace Capital_gx
{
    class ProgressBarShow
    {
        ToolStripProgressBar toolStripProgressBar1;
        ToolStripStatusLabel toolStripStatusLabel1;

        void ProgressBarRun(int i, int j)
        {
            StatusShow(i, j);
        }

        StatusStrip  statusStrip1=new StatusStrip ();

        private void StatusShow(int i, int j)
        {
            toolStripProgressBar1 = (ToolStripProgressBar)statusStrip1.Items[1];
            toolStripStatusLabel1 = (ToolStripStatusLabel)statusStrip1.Items[0];
            if (statusStrip1.InvokeRequired)
            {
                return;
            }
            else if (i == -1 && j == 0)
            {
                toolStripProgressBar1.Visible = false;
                toolStripStatusLabel1.Visible = false;
            }
            else
            {
                toolStripProgressBar1.Maximum = j;
                if (i > toolStripProgressBar1.Maximum)
                {
                    // A count above the maximum wraps around: i = 150 with j = 100 shows 50.
                    i %= toolStripProgressBar1.Maximum;
                }
                toolStripStatusLabel1.Text = "通讯进行中。。。。。。";
                toolStripProgressBar1.Value = i;
                statusStrip1.Visible = true;
                toolStripStatusLabel1.Visible = true;
                toolStripProgressBar1.Visible = true;
            }
        }

    }
}
