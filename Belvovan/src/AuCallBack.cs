using System;

namespace Belvovan
{
    /// <summary>
    ///声明停止进度条计数的委托
    /// </summary>
    public delegate void ProgressBarFinish();

    /// <summary>
    /// 声明无参数委托
    /// </summary>
    public delegate void Null_param_del();

    /// <summary>
    /// 声明进度条委托
    /// </summary>
    /// <param name="i">当前值</param>
    /// <param name="j">最大值</param>
    public delegate void ProgressBarRunning(int i,int j);

    /// <summary>
    ///声明将字符串数组传回树为节点赋值的委托
    /// </summary>
    public delegate void TreeViewGetN();

    /// <summary>
    ///声明返回值委托
    /// </summary>
    public delegate void ReturnValue(System.Collections.ArrayList value);

    /// <summary>
    /// 声明传递两个字符串的委托
    /// </summary>
    internal delegate void double_string_input(String st1, String st2);

    /// <summary>
    /// 给文本框chang默认字体颜色值的委托
    /// </summary>
    /// <param name="tb">传入的文本框</param>
    /// <param name="ifon">true printButton(onitems)/false(offitems)</param>
    public delegate void textbox(System.Windows.Forms.TextBox tb, string ifon);

    /// <summary>
    ///声明Button操作委托，给文本框chang默认字体颜色值
    /// </summary>
    /// <param name="bt">传入的Button</param>
    /// <param name="ifon">true printButton(onitems)/false(offitems)</param>
    public delegate void Button_Op(System.Windows.Forms.Button bt, string ifon);

    /// <summary>
    /// 声明Button文本改变委托，改变设备开启关闭的button值
    /// </summary>
    /// <param name="value">true 关闭/false 打开</param>
    public delegate void Button_Txchange(System.Windows.Forms.Button bt, bool value);

    /// <summary>
    /// Same signature as a standard event handler, so handlers can be passed through it.
    /// </summary>
    public delegate void Call_event(object sender, EventArgs e);
    
    /// <summary>
    /// Returns whether the value was added to the column combo box list.
    /// </summary>
    public delegate bool ColumnComboBoxAddItem(string value);
}
