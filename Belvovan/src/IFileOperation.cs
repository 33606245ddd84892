/*
 * Declares five tab-based file operations, each taking a parameter count and the TabControl by
 * reference. NewFile and OpenFile also take a dictionary of DataGridViews, and every method except
 * NewFile takes the dictionary of file names.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Belvovan
{
    public interface IFileOperation
    {
        void NewFile(int paramLength,
            ref TabControl tab, 
            ref Dictionary<string, DataGridView> DgvSuqence);

        void OpenFile(int paramLength, 
            ref TabControl tab,
            ref Dictionary<string, DataGridView> DgvSuqence,
            ref Dictionary<string, string> filesuqence);

        void SaveFile(int paramLength, 
            ref TabControl tab,
            ref Dictionary<string, string> filesuqence);

        void SaveAsFile(int paramLength,
            ref TabControl tab, 
            ref Dictionary<string, string> filesuqence);

        void CloseFile(int paramLength,
            ref TabControl tab, 
            ref Dictionary<string, string> filesuqence);
    }
}
