using System.Windows.Forms;

namespace WindowsFormsControlLibrary1
{
    /// <summary>
    /// SplitContainer whose second panel can be folded away and shown again.
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
        /// <summary>
        /// Panel2显示时收起,收起时重新显示
        /// </summary>
        public void CollpaseOrExpand()
        {
            this.Panel2Collapsed = !this.Panel2Collapsed;
        }
    }
}
