/*
 * A dockable child window that holds one content control filling its client area, where setting
 * MdiParent switches it between an embedded, non-top-level window and a standalone floating one.
 */
using System.Windows.Forms;

namespace Basic_Forms_Controls
{
    /// <summary>
    /// 可停靠的子窗口：内容控件放在Controls[0]，由主窗口放入tab_left/tab_mid/tab_right/tab_down或浮动
    /// </summary>
    public class Child_form : Form
    {
        /// <summary>
        /// 浮动：拖动时不显示停靠按钮
        /// </summary>
        public bool If_Float { get; set; }

        /// <summary>
        /// 可停靠：拖动时显示停靠按钮，停靠后清除
        /// </summary>
        public bool BAnchor { get; set; }

        /// <summary>
        /// Backing field for the hiding MdiParent property; this class never assigns the base
        /// Form.MdiParent.
        /// </summary>
        private Form mdi_parent;

        /// <summary>
        /// 主窗口。Mono不允许有MDI父窗口的窗体加入TabPage（.NET允许），停靠只需窗口不再是顶层窗口；
        /// 设为null时恢复为独立的顶层窗口（浮动）
        /// </summary>
        public new Form MdiParent
        {
            get { return mdi_parent; }
            set
            {
                mdi_parent = value;
                if (value == null)
                {
                    // Clear the parent container first so the form can become a top-level window
                    // again.
                    this.Parent = null;
                    this.TopLevel = true;
                }
                else
                {
                    // Mono clears Visible with TopLevel; a shown window stays shown.
                    bool shown = this.Visible;
                    this.TopLevel = false;
                    if (shown)
                        this.Show();
                }
            }
        }

        public Child_form(string title)
        {
            this.Text = title;
        }

        /// <summary>
        /// 窗口中的内容控件
        /// </summary>
        public Control N_control
        {
            // Only valid after Control_pannel_add_control has run; with no controls added, this
            // indexer throws.
            get { return this.Controls[0]; }
        }

        /// <summary>
        /// 放入内容控件并填满窗口
        /// </summary>
        public void Control_pannel_add_control(Control control)
        {
            // Fill docking keeps the content sized to the window whether docked in a tab or
            // floating.
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
        }
    }
}
