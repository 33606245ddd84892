using System.Drawing;

namespace Belvovan.Properties
{
    /// <summary>
    /// 程序资源. qualato: 启动画面背景 (539x62), 原图缺失, 此处为空白占位图.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap qualato
        {
            get { return new Bitmap(539, 62); }
        }
    }
}
