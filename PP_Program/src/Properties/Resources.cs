/*
 * Supplies the bitmaps for the docking buttons. Every property returns the one 40×40 Bitmap that
 * the static field creates once.
 */
using System.Drawing;

namespace PP_Program.Properties
{
    /// <summary>
    /// 停靠按钮的图片。原图缺失，这里是代码生成的空白占位图
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// All eight properties return this same instance, so drawing on or disposing the image
        /// from any one of them affects the others.
        /// </summary>
        private static readonly Bitmap blank = new Bitmap(40, 40);

        internal static Bitmap _return { get { return blank; } }
        internal static Bitmap kd_up { get { return blank; } }
        internal static Bitmap kd_down { get { return blank; } }
        internal static Bitmap kd_right { get { return blank; } }
        internal static Bitmap kd_return { get { return blank; } }
        internal static Bitmap right { get { return blank; } }
        internal static Bitmap UP { get { return blank; } }
        internal static Bitmap down { get { return blank; } }
    }
}
