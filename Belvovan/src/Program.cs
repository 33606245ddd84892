using System;
using System.Windows.Forms;

namespace Belvovan
{
    static class Program
    {
        /// <summary>
        /// 程序入口: 第一个参数为数字时作为权限等级(grade), 否则为0; 先显示启动画面logo, 由它打开Form1.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int grade = 0;
            if (args.Length > 0)
            {
                int.TryParse(args[0], out grade);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As the Windows Forms host does: an exception left in a handler is shown, and the program ends only on Abort.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                    Environment.Exit(0);
            };
            Application.Run(new logo(grade));
        }
    }
}
