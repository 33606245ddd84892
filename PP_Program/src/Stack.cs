/*
 * Implements a singly linked stack of ints. Push links a new node above top, Pop unlinks it, and
 * length keeps the count so IsEmpty and GetLength never walk the nodes.
 */
namespace data_structure
{
    /// <summary>
    /// 整数栈（仿真器的中断级、调用入口和循环计数）
    /// </summary>
    public class Stack
    {
        /// <summary>
        /// 栈节点
        /// </summary>
        public class Node
        {
            public int Data;
            public Node Next;
        }

        private Node top;
        private int length;

        /// <summary>
        /// 栈顶节点，空栈为null
        /// </summary>
        public Node Top
        {
            get { return top; }
        }

        public void Push(int data)
        {
            top = new Node { Data = data, Next = top };
            length++;
        }

        /// <summary>
        /// Requires a non-empty stack: with top null, reading top.Data throws
        /// NullReferenceException.
        /// </summary>
        public int Pop()
        {
            int data = top.Data;
            top = top.Next;
            length--;
            return data;
        }

        public bool IsEmpty()
        {
            return length == 0;
        }

        public int GetLength()
        {
            return length;
        }
    }
}
