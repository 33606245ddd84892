/*
 * Runs the open, save and save-as dialogs for the editor's XML files and moves their content
 * between disk and the controls of the selected tab. Each public entry point takes the tab control
 * and a caller-owned dictionary that maps a key to the full path open under it. That dictionary is
 * used to refuse opening or saving onto a path already in use. Table types (PA, PB, PC, PD, PJ,
 * PP, 电机参数, EC) go through DealFileType, which picks the DataTableOperation configuration and the
 * template copied when a new file is needed. PP, interrupt-plus-PP and electronic-cam files have
 * their own paths that also read or write code texts and cam boxes directly with XmlDocument.
 * MisstakeNum must run before a table save tests the static saveAble flag, because it is what sets
 * that flag.
 */
namespace Belvovan
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Keeps no per-file state of its own: open paths live in the caller's dictionary and the error
    /// flag is static, so every instance sees the same saveAble value.
    /// </summary>
    public class ParametreFile
    {
        /// <summary>
        /// Set only by MisstakeNum: true when the last counted table had no rows with text in
        /// column 3, false otherwise; being static, one check governs the save prompt for any
        /// instance.
        /// </summary>
        public static bool saveAble;
        /// <summary>
        /// Callback slot of the nested returnvalue delegate type, which takes one int.
        /// </summary>
        public returnvalue ReturnValue;

        /// <summary>
        /// Lets the user pick or name an XML file of the given table type and creates it from the
        /// type's template if it is missing and the user agrees. It then registers the file under
        /// the selected tab's name, titles the tab with the file name and has DataTableOperation
        /// fill the grid. Each rejection only shows a message box and returns, leaving the
        /// dictionary and grid untouched.
        /// </summary>
        public void OpenFile(string fileType, TabControl tabcon, DataGridView dataGridView, int paramNum, ref Dictionary<string, string> filesuqence)
        {
            DataTable dataSource = (DataTable) dataGridView.DataSource;
            OpenFileDialog ofd = new OpenFileDialog();
            // The dialog does not require the file to exist, which is what lets the user type a
            // new name and reach the create-new branch below.
            this.SetOpenFileDialog(ref ofd);
            DataTableOperation workTask = null;
            string templateFile = string.Empty;
            // Picks the configuration and template for fileType; an unrecognised type leaves
            // workTask null.
            this.DealFileType(fileType, ref workTask, ref templateFile);
            string fileName = string.Empty;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileName = ofd.FileName;
                if (!File.Exists(fileName))
                {
                    // If the user answers No, nothing is created and the code falls through to the
                    // checks below with a path that does not exist.
                    if (DialogResult.Yes == MessageBox.Show("此文件并不存在，是否新建？", "文件不存在", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                        try
                        {
                            // The template comes from the application's base directory.
                            // DefineFileType then stamps the new copy with fileType, which is what
                            // lets the GetFileType check below accept a freshly created file.
                            File.Copy(baseDir + templateFile, fileName, true);
                            workTask.DefineFileType(fileName, fileType);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message, "打开");
                            return;
                        }
                    }
                }
                // A substring test on the whole path rather than on the extension, so for example
                // C:\xmldata\a.txt passes it.
                if (!fileName.Contains("xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本", "打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (workTask.GetFileType(fileName) != fileType)
                {
                    MessageBox.Show("文件类型不符，不能在当前界面打开", "打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已被打开,请选择其他文件", "文件已存在");
                }
                else
                {
                    try
                    {
                        // Dictionary.Add throws on a key already present; the catch removes and
                        // re-adds, so each tab name maps to at most one path, the newest.
                        filesuqence.Add( tabcon.SelectedTab.Name, fileName);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove( tabcon.SelectedTab.Name);
                        filesuqence.Add( tabcon.SelectedTab.Name, fileName);
                    }
                    FileInfo info = new FileInfo(fileName);
                    // The tab shows only the file name, while the dictionary keeps the full path
                    // that later saves look up.
                    tabcon.SelectedTab.Text = info.Name;
                    workTask.Table_Write(dataGridView, fileName, paramNum, tabcon);
                }
            }
        }

        /// <summary>
        /// Writes the selected tab's grid back to the path registered for that tab. The grid must
        /// be the tab page's first control with a DataTable as DataSource. The tab's name must
        /// already be a key in filesuqence, or the lookup throws.
        /// </summary>
        public void SaveFile(string fileType, ref TabControl tab, int paramLength, ref Dictionary<string, string> filesuqence)
        {
            DataGridView view = (DataGridView) tab.SelectedTab.Controls[0];
            DataTable dataSource = (DataTable) view.DataSource;
            DataTableOperation workTask = null;
            string templateFile = string.Empty;
            this.DealFileType(fileType, ref workTask, ref templateFile);
            // Calling MisstakeNum while building this text refreshes saveAble before the test
            // below. For example, two rows with column-3 text give a count of 2 and saveAble
            // false, so the user is asked whether to save anyway.
            string errorText = "文件中有" + this.MisstakeNum(dataSource).ToString() + "个错误。\n";
            string promptText = "选择‘是’保存文件，选择‘否’退出保存。";
            if (!saveAble && (DialogResult.No == MessageBox.Show(errorText + promptText, "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
            {
                return;
            }
            if (tab.SelectedIndex != -1)
            {
                workTask.SaveALLValue(dataSource, filesuqence[ tab.SelectedTab.Name], paramLength, tab);
            }
        }

        /// <summary>
        /// Saves the selected tab's table to a path chosen in a save dialog and returns that path.
        /// It returns an empty string when the user cancels, declines to save with errors, or a
        /// check fails. It changes neither filesuqence nor the tab title.
        /// </summary>
        public string SaveAs(string fileType, ref TabControl tab, ref Dictionary<string, string> filesuqence, int paramLength)
        {
            DataGridView view = (DataGridView) tab.SelectedTab.Controls[0];
            DataTable dataSource = (DataTable) view.DataSource;
            DataTableOperation workTask = null;
            string templateFile = string.Empty;
            this.DealFileType(fileType, ref workTask, ref templateFile);
            SaveFileDialog sfd = new SaveFileDialog();
            this.SetSaveFileDialog(ref sfd);
            string fileName = string.Empty;
            // Same error count and saveAble refresh as in SaveFile; the prompt appears before the
            // save dialog opens.
            byte errorCount = this.MisstakeNum(dataSource);
            string errorText = "文件中有" + errorCount.ToString() + "个错误。\n";
            string promptText = "选择‘是’保存文件，选择‘否’退出保存。";
            if (!saveAble && (DialogResult.No == MessageBox.Show(errorText + promptText, "保存", MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
            {
                return string.Empty;
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileName = sfd.FileName;
                // An existing target must already carry the same file type; a new target is typed
                // after it is created from the template below.
                if (File.Exists(fileName) && (workTask.GetFileType(fileName) != fileType))
                {
                    MessageBox.Show("文件类型不符，不能在当前界面打开！", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return string.Empty;
                }
                if (!fileName.Contains(".xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本。", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return string.Empty;
                }
                // Any path open in a tab is refused, including the current tab's own path.
                if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请关闭该文档后选择保存。", "另存为");
                    return string.Empty;
                }
                // Only missing targets are created from the template and typed; existing ones are
                // written in place by SaveALLValue.
                if (!File.Exists(fileName))
                {
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    try
                    {
                        File.Copy(baseDir + templateFile, fileName, true);
                        workTask.DefineFileType(fileName, fileType);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "文件保存错误");
                        return string.Empty;
                    }
                }
                workTask.SaveALLValue(dataSource, fileName, paramLength, tab);
                return fileName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens a PP source file, which must contain xml in its path and be typed PPSource. Its
        /// three code texts come back through text1 to text3 via Read. DataTableOperation fills the
        /// tab's first grid, reporting through the two progress callbacks. fileType is not
        /// consulted; the configuration is always PPConfig.xml.
        /// </summary>
        public void PPOpenFile(string fileType, ref TabControl tab, ref Dictionary<string, string> filesuqence, ref string text1, ref string text2, ref string text3, ProgressBarRunning ProgressBarRun, ProgressBarFinish ProgressFinish)
        {
            string fileName = string.Empty;
            OpenFileDialog ofd = new OpenFileDialog();
            this.SetOpenFileDialog(ref ofd);
            DataTableOperation workTask = new DataTableOperation("PPConfig.xml");
            DataGridView view = null;
            if (DialogResult.OK == ofd.ShowDialog())
            {
                fileName = ofd.FileName;
                if (!fileName.Contains("xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本", "PP打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!workTask.GetFileType(fileName).Equals("PPSource"))
                {
                    MessageBox.Show("该文件不是PP源程序文件，不能在当前界面打开，请检查！", "PP打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请选择其他文件", "PP打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A missing file is copied from PPConfig in the base directory without overwrite;
                // an exception from this copy is not caught in this method.
                if (!File.Exists(fileName))
                {
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    File.Copy(baseDir + @"PPConfig", fileName);
                }
                try
                {
                    // Same add-or-replace registration as in OpenFile, keyed by the selected tab's
                    // name.
                    filesuqence.Add( tab.SelectedTab.Name, fileName);
                }
                catch (Exception)
                {
                    filesuqence.Remove( tab.SelectedTab.Name);
                    filesuqence.Add(  tab.SelectedTab.Name, fileName);
                }
                FileInfo info = new FileInfo(fileName);
                // The code texts are read before the grid is filled, so the caller's strings are
                // already set if the fill then throws.
                this.Read(fileName, ref text1, ref text2, ref text3);
                 tab.SelectedTab.Text = info.Name;
                view = (DataGridView) tab.SelectedTab.Controls[0];
                workTask.PPWriteAllValue(ref view, fileName, ProgressBarRun, ProgressFinish);
            }
        }

        /// <summary>
        /// Saves the selected tab's PP content and the three code texts to the path registered
        /// under the tab's name; DataTableOperation receives the tab itself and does the writing.
        /// </summary>
        public void PPSaveFile(string fileType, ref TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3)
        {
            DataGridView view = (DataGridView) tab.SelectedTab.Controls[0];
            DataTableOperation workTask = null;
            string templateFile = string.Empty;
            this.DealFileType(fileType, ref workTask, ref templateFile);
            workTask.PPSaveFile(ref tab, filesuqence[tab.SelectedTab.Name], text1, text2, text3);
        }

        /// <summary>
        /// Saves PP content to a newly chosen path and, unlike the table SaveAs, rebinds the
        /// current tab to it. The dictionary entry for the tab's name is overwritten, and the tab
        /// title becomes the full path. Returns that path, or an empty string on cancel or a failed
        /// check.
        /// </summary>
        public string PPSaveAs(string fileType, ref TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3)
        {
            DataGridView view = (DataGridView) tab.SelectedTab.Controls[0];
            DataTableOperation workTask = null;
            string templateFile = string.Empty;
            this.DealFileType(fileType, ref workTask, ref templateFile);
            SaveFileDialog sfd = new SaveFileDialog();
            this.SetSaveFileDialog(ref sfd);
            string fileName = string.Empty;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileName = sfd.FileName;
                if (!fileName.Contains(".xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本。", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return string.Empty;
                }
                if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请关闭该文档后再选择另存为。", "另存为");
                    return string.Empty;
                }
                // A missing target is created from the template DealFileType chose for fileType;
                // for PP that is PPConfig.xml.
                if (!File.Exists(fileName))
                {
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    try
                    {
                        File.Copy(baseDir + templateFile, fileName, true);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "文件保存错误");
                        return string.Empty;
                    }
                }
                // Content is written before the tab is rebound, so if this call throws the tab and
                // dictionary still point at the old path.
                workTask.PPSaveFile(ref tab, fileName, text1, text2, text3);
                // The indexer adds or overwrites, so this works whether or not the tab was
                // registered before.
                filesuqence[tab.SelectedTab.Name] = fileName;
                tab.SelectedTab.Text = fileName;
                return fileName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens an interrupt-vector-and-PP file typed PPDownload. Unlike the other open methods,
        /// it refuses a missing file instead of creating one. On success it fills text1 to text3
        /// and v from the XML and hands the tab's first two controls to INTPPWriteValue.
        /// </summary>
        public void INTPPOpenFile(string fileType, ref TabControl tab, ref Dictionary<string, string> filesuqence, ref string text1, ref string text2, ref string text3, ref string v)
        {
            string fileName = string.Empty;
            OpenFileDialog ofd = new OpenFileDialog();
            this.SetOpenFileDialog(ref ofd);
            DataTableOperation workTask = new DataTableOperation("PPConfig.xml");
            if (DialogResult.OK == ofd.ShowDialog())
            {
                fileName = ofd.FileName;
                // The dialog accepts names of files that do not exist, so this check is what stops
                // a typed-in missing path.
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("该文件不存在，请检查！", "PP程序源代码打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!fileName.Contains("xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本", "PP程序源代码打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!workTask.GetFileType(fileName).Equals("PPDownload"))
                {
                    MessageBox.Show("该文件不是中断向量和PP代码文件，不能在当前界面打开，请检查！", "PP程序源代码打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请选择其他文件", "PP程序源代码打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    try
                    {
                        filesuqence.Add(tab.SelectedTab.Name, fileName);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(tab.SelectedTab.Name);
                        filesuqence.Add(tab.SelectedTab.Name, fileName);
                    }
                    this.Read(fileName, ref text1, ref text2, ref text3);
                    // ReadV loads the file a second time just to fetch the version attribute.
                    this.ReadV(fileName, ref v);
                    FileInfo info = new FileInfo(fileName);
                    tab.SelectedTab.Text = info.Name;
                    DataGridView view = (DataGridView) tab.SelectedTab.Controls[0];
                    DataGridView secondView = (DataGridView) tab.SelectedTab.Controls[1];
                    // Both controls must be DataGridViews; both grids are filled from the same
                    // file.
                    workTask.INTPPWriteValue(ref view, ref secondView, fileName);
                }
            }
        }

        /// <summary>
        /// Writes the tab's content, the three code texts and v to the path registered for the
        /// selected tab's name; a tab with no entry makes the lookup throw.
        /// </summary>
        public void INTPPSaveFile(ref TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3, string v)
        {
            DataTableOperation workTask = new DataTableOperation("PPConfig.xml");
            workTask.INTPPSaveFile(ref tab, filesuqence[tab.SelectedTab.Name], text1, text2, text3, v);
        }

        /// <summary>
        /// Writes to a chosen path, creating it from PPConfig.xml when missing, and confirms with a
        /// message box. fileType is not consulted, and the dictionary and tab title keep pointing
        /// at the previous path.
        /// </summary>
        public string INTPPSaveAsFile(string fileType, ref TabControl tab, ref Dictionary<string, string> filesuqence, string text1, string text2, string text3, string v)
        {
            DataTableOperation workTask = new DataTableOperation("PPConfig.xml");
            SaveFileDialog sfd = new SaveFileDialog();
            this.SetSaveFileDialog(ref sfd);
            string fileName = string.Empty;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileName = sfd.FileName;
                if (!fileName.Contains(".xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本。", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return string.Empty;
                }
                if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请关闭该文档后再选择另存为。", "另存为");
                    return string.Empty;
                }
                if (!File.Exists(fileName))
                {
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    try
                    {
                        File.Copy(baseDir + "PPConfig.xml", fileName, true);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "文件保存错误");
                        return string.Empty;
                    }
                }
                // The success message appears only if the write returns without throwing.
                workTask.INTPPSaveFile(ref tab, fileName, text1, text2, text3, v);
                MessageBox.Show("文件保存成功！", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return fileName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Counts rows whose fourth column (index 3) holds non-empty text, one error per row, and
        /// sets saveAble to whether the count is zero. A DBNull cell converts to an empty string
        /// and is not counted. The table needs at least four columns. Example: column-3 values "",
        /// "x", "" give 1 and saveAble false.
        /// </summary>
        public byte MisstakeNum(DataTable dt)
        {
            byte num = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][3].ToString() != "")
                {
                    num = (byte) (num + 1);
                }
            }
            if (num != 0)
            {
                saveAble = false;
            }
            else
            {
                saveAble = true;
            }
            return num;
        }

        private void SetSaveFileDialog(ref SaveFileDialog sfd)
        {
            sfd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            sfd.InitialDirectory = @"c:\";
        }

        /// <summary>
        /// CheckFileExists false lets open dialogs return names of files that do not exist yet;
        /// DereferenceLinks false returns a shortcut's own path rather than its target.
        /// </summary>
        private void SetOpenFileDialog(ref OpenFileDialog ofd)
        {
            ofd.CheckFileExists = false;
            ofd.DereferenceLinks = false;
            ofd.Filter = "xml文档(*.xml)|*.xml|所有文件|*.*";
            ofd.InitialDirectory = @"c:\";
        }

        /// <summary>
        /// Maps a type code to the DataTableOperation configuration and to the template copied when
        /// a new file of that type is created. PA, PB and PD share one template; PP, EC and 电机参数
        /// use their configuration file as the template. Any other code leaves both ref values as
        /// they were, which for every caller here is null and empty.
        /// </summary>
        private void DealFileType(string fileType, ref DataTableOperation dtop, ref string paramValueFile)
        {
            if (fileType == "PA")
            {
                dtop = new DataTableOperation("PAConfig.xml");
                paramValueFile = "PAPBParamvalue.xml";
            }
            else if (fileType == "PB")
            {
                dtop = new DataTableOperation("PBConfig.xml");
                paramValueFile = "PAPBParamvalue.xml";
            }
            else if (fileType == "PJ")
            {
                dtop = new DataTableOperation("PJConfig.xml");
                paramValueFile = "PJParamvalue.xml";
            }
            else if (fileType == "PP")
            {
                dtop = new DataTableOperation("PPConfig.xml");
                paramValueFile = @"PPConfig.xml";
            }
            else if (fileType == "电机参数")
            {
                dtop = new DataTableOperation("DriverValue.xml");
                paramValueFile = @"DriverValue.xml";
            }
            else if (fileType == "PC")
            {
                dtop = new DataTableOperation("PCConfig.xml");
                paramValueFile = "PCParamvalue.xml";
            }
            else if (fileType == "PD")
            {
                dtop = new DataTableOperation("PDConfig.xml");
                paramValueFile = "PAPBParamvalue.xml";
            }
            else if (fileType == "EC")
            {
                dtop = new DataTableOperation("ECConfig.xml");
                paramValueFile = @"ECConfig.xml";
            }
        }

        /// <summary>
        /// Loads the XML and copies the value attribute of the first ppfunctioncode, ppcustomercode
        /// and ppprogramcode direct children of root into text1, text2 and text3. A missing element
        /// leaves its string unchanged, and an element without the attribute yields an empty
        /// string. Each name is searched in its own pass, so their document order does not matter.
        /// </summary>
        private void Read(string aimfile, ref string text1, ref string text2, ref string text3)
        {
            XmlDocument document = new XmlDocument();
            // A null resolver keeps Load from fetching external DTDs or entities.
            document.XmlResolver = null;
            document.Load(aimfile);
            XmlNode root = document.SelectSingleNode("root");
            foreach (XmlNode child in root.ChildNodes)
            {
                if (child.Name == "ppfunctioncode")
                {
                    XmlElement element = child as XmlElement;
                    text1 = element.GetAttribute("value");
                    break;
                }
            }
            foreach (XmlNode child in root.ChildNodes)
            {
                if (child.Name == "ppcustomercode")
                {
                    XmlElement element = child as XmlElement;
                    text2 = element.GetAttribute("value");
                    break;
                }
            }
            foreach (XmlNode child in root.ChildNodes)
            {
                if (child.Name == "ppprogramcode")
                {
                    XmlElement element = child as XmlElement;
                    text3 = element.GetAttribute("value");
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the attribute named Value, capital V, of the first ppversion child of root into
        /// v. XML attribute names are case-sensitive, so only that exact spelling is read. If no
        /// ppversion element exists, v keeps its previous content.
        /// </summary>
        private void ReadV(string aimfile, ref string v)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(aimfile);
            foreach (XmlNode node in document.SelectSingleNode("root").ChildNodes)
            {
                if (node.Name == "ppversion")
                {
                    XmlElement element = node as XmlElement;
                    v = element.GetAttribute("Value");
                    break;
                }
            }
        }

        /// <summary>
        /// Opens an electronic-cam file typed EC. Unlike the other open methods, it registers the
        /// path under the file name rather than the tab's name, which is the key ECSaveFile later
        /// derives from the tab title. The tab page's first control must be a SplitContainer:
        /// Panel1 holds the grid, and Panel2's first control holds the combo box and cam text
        /// boxes.
        /// </summary>
        public void ECOpenFile(ref TabControl tab, ref Dictionary<string, string> filesuqence)
        {
            string fileName = string.Empty;
            OpenFileDialog ofd = new OpenFileDialog();
            this.SetOpenFileDialog(ref ofd);
            DataTableOperation workTask = new DataTableOperation("ECConfig.xml");
            DataGridView view = null;
            if (DialogResult.OK == ofd.ShowDialog())
            {
                fileName = ofd.FileName;
                FileInfo info = new FileInfo(fileName);
                if (!fileName.Contains("xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本", "电子凸轮打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!workTask.GetFileType(fileName).Equals("EC"))
                {
                    MessageBox.Show("该文件不是电子凸轮参数文件，不能在当前界面打开，请检查！", "电子凸轮打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请选择其他文件", "电子凸轮打开", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // A missing file is copied from ECConfig in the base directory without
                    // overwrite; an exception from this copy is not caught in this method.
                    if (!File.Exists(fileName))
                    {
                        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                        File.Copy(baseDir + @"ECConfig", fileName);
                    }
                    try
                    {
                        // Keyed by file name, so a file with the same name from another folder
                        // replaces the earlier entry.
                        filesuqence.Add(info.Name, fileName);
                    }
                    catch (Exception)
                    {
                        filesuqence.Remove(info.Name);
                        filesuqence.Add(info.Name, fileName);
                    }
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.Load(fileName);
                    XmlNode node = document.SelectSingleNode("root");
                    XmlElement element = node.ChildNodes[2] as XmlElement;
                    // ECSTART fills the text box at index 3, and EC362 to EC370 fill odd indices 5
                    // through 21 in turn. The loop stops once EC370 is handled, so any of these
                    // elements placed after it in the file are not read.
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name == "ECSTART")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[3]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC362")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[5]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC363")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[7]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC364")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[9]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC365")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[11]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC366")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[13]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC367")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[15]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC368")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[17]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC369")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[19]).Text = entry.GetAttribute("value");
                        }
                        if (child.Name == "EC370")
                        {
                            XmlElement entry = child as XmlElement;
                            ((TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[21]).Text = entry.GetAttribute("value");
                            break;
                        }
                    }
                    tab.SelectedTab.Text = info.Name;
                    view = (DataGridView) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel1.Controls[0];
                    XmlElement rootElement = (XmlElement) document.SelectSingleNode("root");
                    XmlNode paramNode = rootElement.SelectSingleNode("parametres");
                    int count = paramNode.ChildNodes.Count;
                    // Rows are spread evenly over 360 degrees with integer division. Examples: 36
                    // parameter rows give step 10 and combo index 8, 60 rows give step 6 and index
                    // 5, 72 rows give step 5 and index 4, and 7 rows give step 51.
                    int step = 360 / count;
                    ((ComboBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[1]).SelectedIndex = (step > 6) ? (step - 2) : (step - 1);
                    for (int i = 0; i < count; i++)
                    {
                        XmlElement rowElement = paramNode.ChildNodes[i] as XmlElement;
                        // Each grid row is the angle, the trimmed Value attribute of the matching
                        // parametres child, a * marker and an empty fourth cell; rows are appended
                        // to whatever the grid already holds.
                        object[] values = new object[] { i * step, rowElement.GetAttribute("Value").Trim(), "*", null };
                        view.Rows.Add(values);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the settings boxes, the given version and the grid back into the file registered
        /// for the current tab. The key is the tab title cut at the first *, so cam.xml* becomes
        /// cam.xml, matching the file-name key that ECOpenFile and ECSaveAs register.
        /// </summary>
        public void ECSaveFile(ref TabControl tab, ref Dictionary<string, string> filesuqence, string version)
        {
            DataGridView view = (DataGridView) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel1.Controls[0];
            TextBox startBox = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[3];
            TextBox box362 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[5];
            TextBox box363 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[7];
            TextBox box364 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[9];
            TextBox box365 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[11];
            TextBox box366 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[13];
            TextBox box367 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[15];
            TextBox box368 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[17];
            TextBox box369 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[19];
            TextBox box370 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[21];
            string key = null;
            if (tab.SelectedTab.Text.Contains("*"))
            {
                key = tab.SelectedTab.Text.Remove(tab.SelectedTab.Text.IndexOf("*"));
            }
            else
            {
                key = tab.SelectedTab.Text;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(filesuqence[key]);
            XmlNode root = document.SelectSingleNode("root");
            ((XmlElement) root.SelectSingleNode("ECSTART")).SetAttribute("value", startBox.Text);
            ((XmlElement) root.SelectSingleNode("ECVERSION")).SetAttribute("value", version);
            ((XmlElement) root.SelectSingleNode("EC362")).SetAttribute("value", box362.Text);
            ((XmlElement) root.SelectSingleNode("EC363")).SetAttribute("value", box363.Text);
            ((XmlElement) root.SelectSingleNode("EC364")).SetAttribute("value", box364.Text);
            ((XmlElement) root.SelectSingleNode("EC365")).SetAttribute("value", box365.Text);
            ((XmlElement) root.SelectSingleNode("EC366")).SetAttribute("value", box366.Text);
            ((XmlElement) root.SelectSingleNode("EC367")).SetAttribute("value", box367.Text);
            ((XmlElement) root.SelectSingleNode("EC368")).SetAttribute("value", box368.Text);
            ((XmlElement) root.SelectSingleNode("EC369")).SetAttribute("value", box369.Text);
            ((XmlElement) root.SelectSingleNode("EC370")).SetAttribute("value", box370.Text);
            // RemoveAll clears the children and attributes of parametres, which is then rebuilt
            // from the grid as row0, row1 and so on, each holding column 1's text; a null cell in
            // column 1 makes ToString throw.
            XmlNode paramNode = root.SelectSingleNode("parametres");
            paramNode.RemoveAll();
            foreach (DataGridViewRow row in view.Rows)
            {
                XmlElement element = document.CreateElement("row" + row.Index);
                element.SetAttribute("Value", row.Cells[1].Value.ToString());
                paramNode.AppendChild(element);
            }
            // Saved to the same path it was loaded from, so the whole file is rewritten.
            document.Save(filesuqence[key]);
        }

        /// <summary>
        /// Creates or reuses a chosen path, registers it under its file name and retitles the tab
        /// to that name. It then writes the same content ECSaveFile writes and returns the path, or
        /// an empty string on cancel or a failed check. Any entry under the tab's previous name
        /// stays in filesuqence.
        /// </summary>
        public string ECSaveAs(ref TabControl tab, ref Dictionary<string, string> filesuqence, string version)
        {
            DataTableOperation dtop = null;
            string paramValueFile = string.Empty;
            // Called only to get the EC template name, ECConfig.xml.
            this.DealFileType("EC", ref dtop, ref paramValueFile);
            SaveFileDialog sfd = new SaveFileDialog();
            this.SetSaveFileDialog(ref sfd);
            string fileName = string.Empty;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                fileName = sfd.FileName;
                FileInfo info = new FileInfo(fileName);
                if (!fileName.Contains(".xml"))
                {
                    MessageBox.Show("请选择‘.xml’格式文本。", "另存为", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return string.Empty;
                }
                if (filesuqence.ContainsValue(fileName))
                {
                    MessageBox.Show("该文件已经被打开，请关闭该文档后再选择另存为。", "另存为");
                    return string.Empty;
                }
                if (!File.Exists(fileName))
                {
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    try
                    {
                        File.Copy(baseDir + paramValueFile, fileName, true);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "文件保存错误");
                        return string.Empty;
                    }
                }
                // Replaces any entry already registered under this file name.
                if (filesuqence.ContainsKey(info.Name))
                {
                    filesuqence.Remove(info.Name);
                    filesuqence.Add(info.Name, fileName);
                }
                else
                {
                    filesuqence.Add(info.Name, fileName);
                }
                tab.SelectedTab.Text = info.Name;
                DataGridView view = (DataGridView) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel1.Controls[0];
                TextBox startBox = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[3];
                TextBox box362 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[5];
                TextBox box363 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[7];
                TextBox box364 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[9];
                TextBox box365 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[11];
                TextBox box366 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[13];
                TextBox box367 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[15];
                TextBox box368 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[17];
                TextBox box369 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[19];
                TextBox box370 = (TextBox) ((SplitContainer) tab.SelectedTab.Controls[0]).Panel2.Controls[0].Controls[21];
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                // The tab title was just set to info.Name, so this lookup resolves to the newly
                // chosen path.
                document.Load(filesuqence[tab.SelectedTab.Text]);
                XmlNode root = document.SelectSingleNode("root");
                ((XmlElement) root.SelectSingleNode("ECSTART")).SetAttribute("value", startBox.Text);
                ((XmlElement) root.SelectSingleNode("ECVERSION")).SetAttribute("value", version);
                ((XmlElement) root.SelectSingleNode("EC362")).SetAttribute("value", box362.Text);
                ((XmlElement) root.SelectSingleNode("EC363")).SetAttribute("value", box363.Text);
                ((XmlElement) root.SelectSingleNode("EC364")).SetAttribute("value", box364.Text);
                ((XmlElement) root.SelectSingleNode("EC365")).SetAttribute("value", box365.Text);
                ((XmlElement) root.SelectSingleNode("EC366")).SetAttribute("value", box366.Text);
                ((XmlElement) root.SelectSingleNode("EC367")).SetAttribute("value", box367.Text);
                ((XmlElement) root.SelectSingleNode("EC368")).SetAttribute("value", box368.Text);
                ((XmlElement) root.SelectSingleNode("EC369")).SetAttribute("value", box369.Text);
                ((XmlElement) root.SelectSingleNode("EC370")).SetAttribute("value", box370.Text);
                XmlNode paramNode = root.SelectSingleNode("parametres");
                paramNode.RemoveAll();
                foreach (DataGridViewRow row in view.Rows)
                {
                    XmlElement element = document.CreateElement("row" + row.Index);
                    element.SetAttribute("Value", row.Cells[1].Value.ToString());
                    paramNode.AppendChild(element);
                }
                document.Save(filesuqence[tab.SelectedTab.Text]);
                return fileName;
            }
            return string.Empty;
        }
        /// <summary>
        /// Delegate type of the ReturnValue field: takes one int and returns nothing.
        /// </summary>
        public delegate void returnvalue(int i);
    }
}
