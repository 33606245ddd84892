/*
 * Manages six pooled grids, keyed "tabpage18" to "tabpage23" in DgvSuqence, which are shown as PP
 * document tabs in a TabControl. A grid counts as free when its Tag is null or empty. NewFile and
 * OpenFile claim the first free grid, set its Tag to its key and host it in a new tab page, and
 * CloseFile frees it again. The filesuqence dictionary maps tab page names to saved file paths, so
 * SaveFile can choose between saving in place and save-as, and CloseFile drops the entry. Reading
 * and writing the files is delegated to ParametreFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Belvovan
{
    public class PPFileOperation
    {
        public void NewFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence)
        {
            // Six is the size of the grid pool, so a seventh tab is refused before any grid is
            // claimed.
            if (tab.TabPages.Count == 6)
            {
                MessageBox.Show("PP文件打开过多，请关闭不需要的文档，再进行操作！", "PP文件打开过多");
                return;
            }
            DataGridView TablePP;
            int pagenew = 18;
            // Keys are scanned from 18 upward, so the lowest free grid is reused first. For
            // example, if tabpage18 and tabpage19 are tagged, tabpage20 is taken. If every grid is
            // tagged, no tab is added.
            for (; pagenew < 24; pagenew++)
            {
                string tabpagenew = "tabpage" + pagenew.ToString();
                if (DgvSuqence[tabpagenew].Tag == null || DgvSuqence[tabpagenew].Tag.ToString() == string.Empty)
                {
                    TablePP = DgvSuqence[tabpagenew];
                    tab.TabPages.Add(tabpagenew, "PP新建文件(new file)");
                    tab.TabPages[tabpagenew].Controls.Add(TablePP);
                    // Tagging the grid with its own key marks it as claimed, and CloseFile resets
                    // the Tag to empty.
                    TablePP.Tag = tabpagenew;
                    TablePP.Dock = DockStyle.Fill;
                    TablePP.Visible = true;
                    tab.SelectedTab = tab.TabPages[tabpagenew];
                    // A pooled grid can be reused after an earlier document, so its rows are
                    // cleared before it is shown.
                    TablePP.Rows.Clear();
                    break;

                }

            }
        }


        public void OpenFile(int paramLength, ref TabControl tab, ref Dictionary<string, DataGridView> DgvSuqence, ref Dictionary<string, string> filesuqence, ref string text1, ref string text2, ref string text3, ProgressBarRunning ProgressBarRun, ProgressBarFinish ProgressFinish)
        {
            ParametreFile pparafile = new ParametreFile();
            DataGridView TablePP = null;//新打开的表格
            // If a tab with this exact title already exists, the file is loaded through that tab,
            // and no pooled grid is claimed.
            foreach (TabPage tp in tab.TabPages)
            {
                if (tp.Text == "PP新文件(new file)")
                {
                    tab.SelectedTab = tp;
                    pparafile.PPOpenFile("PP", ref tab, ref filesuqence, ref text1, ref text2, ref text3, ProgressBarRun, ProgressFinish);
                    return;
                }

            }

            if (tab.TabPages.Count == 6)
            {

                MessageBox.Show("PP文件打开过多，请关闭不需要的文档，再进行操作！", "PP文件打开过多");
                return;
            }
            string tabpagenameold = string.Empty;
            for (int pagenew = 18; pagenew < 24; pagenew++)
            {

                tabpagenameold = "tabpage" + pagenew.ToString();
                if ((DgvSuqence[tabpagenameold].Tag == null) || ((DgvSuqence[tabpagenameold].Tag.ToString()).Equals(string.Empty)))
                {
                    tab.TabPages.Add(tabpagenameold, "PP新文件");
                    TablePP = DgvSuqence[tabpagenameold];
                    tab.TabPages[tabpagenameold].Controls.Add(TablePP);
                    TablePP.Tag = tabpagenameold;
                    TablePP.Visible = true;
                    TablePP.Dock = DockStyle.Fill;
                    tab.SelectedTab = tab.TabPages[tabpagenameold];
                    // The new page is selected before PPOpenFile is called, and that call receives
                    // the TabControl.
                    pparafile.PPOpenFile("PP", ref tab, ref filesuqence, ref text1, ref text2, ref text3, ProgressBarRun, ProgressFinish);
                    break;
                }
            }
        }

        public void SaveFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3)
        {

            ParametreFile pparafile = new ParametreFile();
            // The cast expects the grid to be the first control of the selected page.
            DataGridView TablePP = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            // A page name with a recorded path is saved in place. Any other page goes through
            // save-as.
            if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
            {
                pparafile.PPSaveFile("PP", ref tab, ref filesuqence, text1, text2, text3);
                if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
                {
                    string strnew = tab.TabPages[tab.SelectedIndex].Text;
                    // Remove cuts from the first asterisk to the end, so "a.pp*" becomes "a.pp".
                    strnew = strnew.Remove(strnew.IndexOf('*'));
                    tab.TabPages[tab.SelectedIndex].Text = strnew;
                }

            }
            else
            {
                string strtemp = pparafile.PPSaveAs("PP", ref tab, ref filesuqence, text1, text2, text3);
                // An empty result from PPSaveAs leaves filesuqence and the tab title unchanged.
                if (!strtemp.Equals(string.Empty))
                {
                    try
                    {
                        // Add throws if the key already exists. The catch then replaces the old
                        // entry with the new path.
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, strtemp);
                    }
                    catch (System.Exception)
                    {
                        filesuqence.Remove(tab.TabPages[tab.SelectedIndex].Name);
                        filesuqence.Add(tab.TabPages[tab.SelectedIndex].Name, strtemp);
                    }

                    if (filesuqence.ContainsKey(tab.TabPages[tab.SelectedIndex].Name))
                    {
                        // The title becomes the file name part of the path, so "dir\a.pp" becomes
                        // "a.pp".
                        tab.TabPages[tab.SelectedIndex].Text = new System.IO.FileInfo(filesuqence[tab.TabPages[tab.SelectedIndex].Name]).Name;
                    }
                }
            }
            if (tab.SelectedTab.Text.Contains("*")) { tab.SelectedTab.Text.Remove(tab.SelectedTab.Text.IndexOf("*")); }


        }


        public void SaveAsFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3)
        {

            ParametreFile pparafile = new ParametreFile();
            // This passes straight through to PPSaveAs. It neither records the returned path nor
            // retitles the tab.
            pparafile.PPSaveAs("PP", ref tab, ref filesuqence, text1, text2, text3);
        }

        public void CloseFile(int paramLength, ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            TabPage tp = tab.SelectedTab;
            DataGridView TablePP = (DataGridView)tab.TabPages[tab.SelectedIndex].Controls[0];
            // An asterisk in the title marks unsaved changes. Choosing No cancels the close, and
            // choosing Yes discards the changes.
            if (tab.TabPages[tab.SelectedIndex].Text.Contains("*"))
            {
                if (DialogResult.No == MessageBox.Show("当前界面中有未保存的文档，选择‘是’不保存改动进行当前操作，选择‘否’退出当前操作", "PA关闭", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            // The last tab is never removed. Instead it is emptied and retitled, and its grid
            // keeps its Tag, so it stays claimed.
            if (tab.TabPages.Count == 1)
            {
                filesuqence.Remove(tp.Name);
                TablePP.Rows.Clear();
                tp.Text = "PP新文件";
                return;
            }
            else
            {

                filesuqence.Remove(tp.Name);
                // Clearing the Tag frees the grid for reuse, and Controls.Clear detaches it before
                // its page is removed.
                TablePP.Tag = string.Empty;
                TablePP.Rows.Clear();
                TablePP.Visible = false;
                tab.TabPages[tab.SelectedIndex].Controls.Clear();
                tab.TabPages.Remove(tab.SelectedTab);
                return;
            }
        }
    }
}
