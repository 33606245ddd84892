/*
 * Drives one seven-segment digit with a point, drawn as eight PictureBox segments placed by the
 * designer. The Load handler maps bit numbers 0 to 7 onto segments a to h. LED_Display then
 * colours each segment green when its bit is set and black when it is clear, and LED_on_return
 * reads that colour back. Until Load has filled the map, both lookups throw for a missing key.
 */
using System;

using System.Collections.Generic;


using System.Drawing;




using System.Windows.Forms;



namespace WindowsFormsControlLibrary1

{
    public partial class LED : UserControl

    {

        Dictionary<int, PictureBox> LEDS=new Dictionary<int,PictureBox>();

        public LED()

        {

            InitializeComponent();

           

            

        }



       private void LED_Load(object sender, EventArgs e)

        {

           LEDS[0]=LEDa;

         LEDS[1]=LEDb;

         LEDS[2]=LEDc;

         LEDS[3]=LEDd;

         LEDS[4]=LEDe;

         LEDS[5]=LEDf;

         LEDS[6]=LEDg;

         LEDS[7]=LEDh;

            this.BackColor = Color.Black;

           

        }



       public void LED_Display(short display_value)

        {

            for (int a = 0; a < 8; a++)

            {

                // Only the low eight bits are tested, so higher bits of the short are ignored; for
                // example, 0x06 sets bits 1 and 2, which lights segments b and c only.
                if ((display_value & (1 << a)) == 0)

                {

                    Light_on(false, LEDS[a]);

                }

                else

                Light_on(true, LEDS[a]);

            }

        }



       private void Light_on(bool if_on, PictureBox LED_Pic)

        {

            if (if_on)

                LED_Pic.BackColor = Color.Green;

            else

                LED_Pic.BackColor = Color.Black;

        }

       public bool LED_on_return(int index)

       {

           // State is read back from the colour itself, so only Color.Black counts as off.
           if (LEDS[index].BackColor == Color.Black)

               return false;

               else return true;



       }

    }

}
