/*
 * Holds one interrupt's settings: an input port number, an entrance index and two key flags that
 * combine into an enable state. Both numbers start at -1 and both flags at false. Enable reads
 * true only after both One_Key and Second_Key have been given true, and assigning false to Enable
 * clears both flags.
 */
namespace PP_Program
{
    /// <summary>
    /// PP中断类
    /// </summary>
    public class Interupt
    {
        #region Interupt
        //interupt variables.
        private int InputNo;
        private bool keyone, keytwo;
        private int Entrance;
        /// <summary>
        /// 输入端口
        /// </summary>
        public int INPUTNO
        {
            set { InputNo = value; }
            get { return InputNo; }
        }
        /// <summary>
        /// 第一次按键
        /// </summary>
        public bool One_Key
        {
            set { keyone = value; }
        }
        /// <summary>
        /// 第二次按键
        /// </summary>
        public bool Second_Key
        {
            set { keytwo = value; }
        }
        /// <summary>
        /// 串联特殊操作使能
        /// </summary>
        public bool Enable
        {
            get
            {
                // Both flags must be set; one key alone still reads false.
                if (keytwo == true && keyone == true)
                    return true;
                else
                    return false;
            }
            set
            {
                // Only false has an effect: assigning true leaves the flags unchanged, so Enable
                // can be turned on only through the two key setters.
                if (value == false)
                {
                    keytwo = false;
                    keyone = false;
                }
            }
        }
        /// <summary>
        /// 构造函数（赋初值）
        /// </summary>
        public Interupt()
        {
            InputNo = -1;
            Entrance = -1;
            keytwo = false;
            keyone = false;
        }
        /// <summary>
        /// 入口序号
        /// </summary>
        public int ENTRANCE
        {
            get { return Entrance; }
            set { Entrance = value; }
        }
        #endregion
    }
}
