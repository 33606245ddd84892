/*
 * Builds the six parameter groups: PA, PB and PD get 128 rows, PC gets 50, PJ gets 31 and PP gets
 * 350. Each group has 4 columns and starts its undo list with table 0. The indexers always read
 * the table at the group's Undo_index. An unknown group name throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace PP_Program
{
    /// <summary>
    /// PP项目：PA~PP六组参数表（每组带撤消记录）和PP指令说明
    /// </summary>
    public class project
    {
        public Dictionary<string, Param_Struct> Param = new Dictionary<string, Param_Struct>();
        public Dictionary<string, Dictionary<string, PP_Order>> Property = new Dictionary<string, Dictionary<string, PP_Order>>();

        public project()
        {
            string[] para_list = { "PA", "PB", "PC", "PD", "PJ", "PP" };
            int[] table_size = { 128, 128, 50, 128, 31, 350 };
            for (int i = 0; i < para_list.Length; i++)
            {
                Param_Struct param = new Param_Struct();
                param.Undo_list = new Dictionary<int, object[,]>();
                // Every cell starts as null, so reading an unset cell through the string indexers
                // throws NullReferenceException at ToString.
                param.Undo_list.Add(0, new object[table_size[i], 4]);
                Param.Add(para_list[i], param);
            }
            Property.Add("PP", new Dictionary<string, PP_Order>());
        }

        /// <summary>
        /// 当前表格
        /// </summary>
        public object[,] this[string para_name]
        {
            get { return Param[para_name].Undo_list[Param[para_name].Undo_index]; }
        }

        /// <summary>
        /// 当前表格某行的值（第2列）
        /// </summary>
        public string this[string para_name, int row]
        {
            // For example, this["PA", 5] reads row 5, column 2 of PA's current table.
            get { return this[para_name, row, 2]; }
        }

        /// <summary>
        /// 当前表格某行某列
        /// </summary>
        public string this[string para_name, int row, int column]
        {
            get { return this[para_name][row, column].ToString(); }
        }
    }
}
