/*
 * Holds a name and undo bookkeeping as plain get/set properties with no checks: a dictionary of
 * two-dimensional object arrays keyed by integer, plus two integer positions.
 */
using System.Collections.Generic;

namespace PP_Program
{
    public class Param_Struct
    {
        private string name = null;
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Starts null, so a caller must assign a dictionary before reading or adding entries.
        /// </summary>
        Dictionary<int, object[,]> undo_list = null;
        public Dictionary<int, object[,]> Undo_list
        {
            get
            {
                return undo_list;
            }

            set
            {
                this.undo_list = value;
            }
        }

        /// <summary>
        /// This index and the one below start at zero and accept any value, including one with no
        /// matching dictionary key.
        /// </summary>
        private int undo_index = 0;
        public int Undo_index
        {
            get
            {
                return undo_index;
            }

            set
            {
                undo_index = value;
            }
        }

        private int saved_index = 0;
        public int Saved_index
        {
            get
            {
                return saved_index;
            }

            set
            {
                saved_index = value;
            }
        }
    }
}
