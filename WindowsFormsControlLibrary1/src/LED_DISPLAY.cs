/*
 * Shows six LED digits and five alarm buttons from one array of raw bit patterns. LED_ON sends
 * elements 0 to 5 to the digits from left to right and element 6 to the alarm mask. It also saves
 * elements 0 and 3, which if_3s and if_jr later read. Until LED_ON has run, both saved fields are
 * 0, so if_jr returns 0 and if_3s matches no code and leaves its string as it is.
 */
using System;



using System.Drawing;




using System.Windows.Forms;



namespace WindowsFormsControlLibrary1

{
    public partial class LED_DISPLAY : UserControl

    {

        public LED_DISPLAY()

        {

            InitializeComponent();

            

        }

        /// <summary>
        /// These hold the raw segment patterns last sent to the first and fourth digits.
        /// </summary>
        int value_0=0;

        int value_3=0;

       public void LED_ON(short[] value)

        {

            // An array shorter than seven elements throws partway through, after the earlier
            // digits have already been updated, and the saved fields then keep their old values.
            led1.LED_Display(value[0]);

               led2.LED_Display(value[1]);

               led3.LED_Display(value[2]);

               led4.LED_Display(value[3]);

               led5.LED_Display(value[4]);

               led6.LED_Display(value[5]);

               Warning_lED_on(value[6]);

               value_0 = value[0];

               value_3 = value[3]; 



        }

       /// <summary>
       /// Leaves value unchanged unless the low byte of the first digit matches a code. Every code
       /// except codeJ also needs a non-zero fourth digit.
       /// </summary>
       public void if_3s(ref string value)

       {

           const short codeE = 0x79;

           const short codeA = 0x77;

           const short codeo = 0x5c;

           const short codeC = 0x39;

           const short codeJ = 0x0e;

           // Only the low byte is compared, so 0x179 still matches codeE.
           switch (value_0 & 0xff)

           {

               case codeC:

                   if ((value_3 & 0xff) != 0)

                       value = "CO";

                   break;

               case codeE:

                   if ((value_3 & 0xff) != 0)

                       value = "EE";

                   break;

               case codeA:

                   if ((value_3 & 0xff) != 0)

                   value = "AO";

                   break;

               case codeo:

                   if ((value_3 & 0xff) != 0)

                   value = "oL";

                   break;

               // This case alone does not check the fourth digit.
               case codeJ:

                   value="jr"; 

                   break;



           }





       }

       public int if_jr()

       {

           return value_0;

       }

       private void LED_DISPLAY_Load(object sender, EventArgs e)

        {

        }

        /// <summary>
        /// Bits 0 to 4 drive alarm1 to alarm5, and higher bits are ignored; for example, 0x05 turns
        /// alarm1 and alarm3 red and the other three black.
        /// </summary>
        public void  Warning_lED_on(short value)

       {

           if ((value & (1 << 0)) != 0)

               alarm1.BackColor = Color.Red;

           else

               alarm1.BackColor = Color.Black;



           if ((value & (1 << 1)) != 0)

               alarm2.BackColor = Color.Red;

           else

               alarm2.BackColor = Color.Black;



           if ((value & (1 << 2)) != 0)

               alarm3.BackColor = Color.Red;

           else

               alarm3.BackColor = Color.Black;



           if ((value & (1 << 3)) != 0)

               alarm4.BackColor = Color.Red;

           else

               alarm4.BackColor = Color.Black;



           if ((value & (1 << 4)) != 0)

               alarm5.BackColor = Color.Red;

           else

               alarm5.BackColor = Color.Black;

       }

    }

}
