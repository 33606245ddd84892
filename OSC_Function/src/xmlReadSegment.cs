/*
 * Parses a run of XML nodes into a list of floats, then raises a finish flag. The constructor
 * stores where to start and how many nodes to walk, xmlReadThread fills Value, and FIN turns true
 * once the walk completes.
 */
using System;
using System.Collections;
using System.Xml;

namespace OSC_Function
{
    /// <summary>
    /// 切出來的片段 負責去讀取
    /// </summary>
    public class xmlReadSegment
    {
        private bool fin;
        public bool FIN
        {
            get { return fin; }
        }

        public ArrayList Value
        {
            get { return value; }
        }
        private ArrayList value = new System.Collections.ArrayList();

        private int LEN;
        private XmlNodeList CH_Value;
        private int index;
        public xmlReadSegment(int length, XmlNodeList ch_Value, int Index)
        {
            CH_Value = ch_Value;
            LEN = length;
            index = Index;
            fin = false;
        }

        public void xmlReadThread()
        {
            XmlNode child_Value = CH_Value[index];
            // i only counts steps, and the walk follows NextSibling. With index 4 and LEN 3, it
            // reads CH_Value[4] and its next two siblings. Non-element nodes use up a step but add
            // no value.
            for (int i = index; i < index + LEN; i++)
            {
                XmlElement child_V = child_Value as XmlElement;
                if (child_V != null)
                {
                    // The file holds invariant-culture numbers, as WriteParam writes them.
                    value.Add(float.Parse(child_V.GetAttribute("paramvalue"), System.Globalization.CultureInfo.InvariantCulture));
                }
                // Once the siblings run out, the remaining steps add nothing, so Value can hold
                // fewer than LEN entries.
                if (child_Value != null)
                    child_Value = child_Value.NextSibling;

            }
            // If float.Parse throws, this line is never reached and FIN stays false.
            fin = true;
        }
    }
}
