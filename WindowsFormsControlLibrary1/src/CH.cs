/*
 * Groups a colour, on and draw flags, a special code, a return value and start and last Y
 * positions into one mutable value type, so every assignment copies all fields.
 */
using System.Drawing;

namespace WindowsFormsControlLibrary1
{
    public struct CH
    {

        public int MULRIPLE_Y;
        public Color CH_COLOUR;
        public bool CH_ON;
        public int CH_SPECIAL;
        public float CH_RETURN_VALUE;
        public bool CH_DRAW;
        public int LAST_Y;
       
        
        public int Y_START;

        /// <summary>
        /// Read-only view of Y_START, though the field itself stays publicly writable.
        /// </summary>
        public int y_start
        {
            get { return Y_START; }
        }


        public CH (int mulriple_y, Color ch_color, bool ch_on, int ch_special, float ch_return_value, bool ch_draw, int last_y, int y_start )
	{
		    MULRIPLE_Y = mulriple_y;
            CH_COLOUR=ch_color;
            CH_ON=ch_on;
            CH_SPECIAL=ch_special;
            CH_RETURN_VALUE=ch_return_value;
            CH_DRAW=ch_draw;
            LAST_Y=last_y;
            Y_START = y_start;

	}

        /// <summary>
        /// Sets LAST_Y in place, so calling it on a copy of a CH leaves the stored original
        /// unchanged.
        /// </summary>
        public void last_y(int y)
        {
            this.LAST_Y = y;
        }

    }
}
