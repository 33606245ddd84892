/*
 * Describes one PP instruction as read for display. Every field is a string, including the
 * single-letter flag columns, and nothing here validates or converts them.
 */
namespace PP_Program
{
    /// <summary>
    /// PP指令的说明，由OrderTranslate.xml读入
    /// </summary>
    public class PP_Order
    {
        public string Name { get; set; }
        /// <summary>
        /// OrderValue, Value and Immediate stay as text, so any numeric use must parse them.
        /// </summary>
        public string OrderValue { get; set; }
        public string Detail { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        public string Immediate { get; set; }
        public string PJOperator { get; set; }
        public string MOperator { get; set; }
        public string EXAMPLE { get; set; }
        public string A { get; set; }
        public string M { get; set; }
        public string MF { get; set; }
        public string C { get; set; }
        public string P { get; set; }
        public string Z { get; set; }
        public string N { get; set; }
        public string T { get; set; }
        public string Param { get; set; }
    }
}
