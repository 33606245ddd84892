/*
 * Shows up to four channels and configures them for oscilloscope or recorder mode, with
 * userControl11 drawing the traces. On load, Form7_Load places the scale labels, reads saved
 * settings from EEversion.ini through GetPrivateProfileString and applies them to controls and to
 * userControl11. Channel_choose turns each channel box index into the open flags c1 to c4 and VIS1
 * to VIS4, plot codes, label states and colours; it has to run before the CH objects are built,
 * because those take the flags and colours. Initialize then reads drive parameters over Modbus to
 * fill the per-signal scale factors in unit, after which the port and sampling steps run and
 * drawing is switched on.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WindowsFormsControlLibrary1;
using Null_param_del = Belvovan.Null_param_del;
namespace OSC_Function
{
    public partial class Form7 : Form
    {
        /// <summary>
        /// Sets the scale factors in unit from drive parameters read over Modbus. Entries 0 to 3
        /// are always 1; entries 4 and 5 are written only when pa73 is read within five attempts,
        /// and entries 6 to 19 only when pa75, pa86 and pa113 are then read in one pass within
        /// five passes; otherwise they keep the caller's values. The array is handed to the plot
        /// control in every case.
        /// </summary>
        public void Initialize(ref float[] unit)
        {
            int i = 0;
            bool read_ok = false;
            // Entries 0 to 3 need no device data and are set before any read, so they hold 1 even
            // when every read fails.
            unit[0] = 1;
            unit[1] = 1;
            unit[2] = 1;
            unit[3] = 1;
            short[] x;
            // Counter i starts at 0 and the i >= 4 test comes after a failed read, so reads run
            // with i = 0, 1, 2, 3 and 4. The array x is renewed on each attempt and is reused by
            // the later reads.
            while (true)
            {
                x = new short[1];
                modbus.start = "pa73";
                if (modbus.readparam(ref x))
                {
                    read_ok = true;
                    break;
                }
                if (i >= (4)) break;
                i++;
            }
            if (read_ok)
            {
                float maxcode = 0;
                // pa73 picks one of five bands by upper bound: up to 2400, 3000, 4000, 7000, and
                // anything above. Negative values fall in the first band.
                if (x[0] <= 2400)
                {
                    maxcode = 3276.7f;
                }
                else if (x[0] <= 3000)
                {
                    maxcode = 4095.875f;
                }
                else if (x[0] <= 4000)
                {
                    maxcode = 5461.1665f;
                }
                else if (x[0] <= 7000)
                {
                    maxcode = 8191.75f;
                }
                else
                {
                    maxcode = 16383.5f;
                }
                unit[4] = maxcode * 2;

                // Twice maxcode over 65535, the span from -32768 to 32767, gives the step per raw
                // count. For pa73 = 2400 that is 6553.4 / 65535, about 0.1, and the higher bands
                // give about 0.125, 0.1667, 0.25 and 0.5.
                unit[4] = unit[4] / (32768 + 32767);
                // unit[5] repeats the same band choice and formula, so it always equals unit[4].
                if (x[0] <= 2400)
                {
                    maxcode = 3276.7f;
                }
                else if (x[0] <= 3000)
                {
                    maxcode = 4095.875f;
                }
                else if (x[0] <= 4000)
                {
                    maxcode = 5461.1665f;
                }
                else if (x[0] <= 7000)
                {
                    maxcode = 8191.75f;
                }
                else
                {
                    maxcode = 16383.5f;
                }
                unit[5] = maxcode*2;

                unit[5] = unit[5] / (32768 + 32767);
                // The three values are read as shorts and held as long, so the int casts below
                // keep them whole.
                long param75, param86, param113;
                // Like pa73, this loop gives up after five attempts and hands the array over as it
                // stands. A failed read of any of the three parameters restarts from pa75, so all
                // three values come from one uninterrupted pass.
                i = 0;
                while (true)
                {
                    if (i++ > 4)
                    {
                        userControl11.UNIT = unit;
                        return;
                    }
                    modbus.start = "pa75";
                    if (!modbus.readparam(ref x))
                        continue;
                    param75 = x[0];
                    modbus.start = "pa86";
                    if (!modbus.readparam(ref x))
                        continue;
                    param86 = x[0];
                    modbus.start = "pa113";
                    if (!modbus.readparam(ref x))
                        continue;
                    param113 = x[0];
                    break;
                }
                // Integer steps, each division truncating: param75 * 2000 / 25, then * 582 /
                // param86. With param75 = 3000 and param86 = 10000 this gives 240000 and then
                // 13968. Even param75 = 32767 keeps the largest product near 1.53e9, inside int
                // range.
                int count = (int)param75 * 2000 / 25;
                count = count * 582 / (int)param86;
                // The count is clamped to 0..param113, so with param113 = 5000 the 13968 above
                // becomes 5000.
                unit[6] = limit(count, 0, (int)param113);

                // 10000 over the clamped count, computed in float: 10000 / 5000 = 2. A count
                // clamped to 0 gives positive infinity, since the divisor is a float.
                unit[6] = 10000 / unit[6];
                unit[7] = unit[6];

                // Entries 8, 9 and 11 share one factor, 4.5 * param86 / 368640; param86 = 10000
                // gives about 0.1221.
                unit[8] = (4.5f * param86) / 368640f;
                unit[9] = (4.5f * param86) / 368640f;
                // ratio is the same quantity as count before clamping, but computed in float
                // without truncation; 3000 and 10000 again give 13968.
                float ratio = ((float)param75 * 582 * 2000) / 25 / param86;
                // When ratio exceeds param113, unit[10] divides by the limit itself, matching the
                // clamp above: 3000 / 5000 = 0.6. Otherwise it is param75 / ratio, which works out
                // to param86 / 46560 for any nonzero param75.
                if (ratio > param113)
                {
                    unit[10] = param75 / ((float)param113);
                }
                else
                {
                    unit[10] = param75 / ratio;
                }

                unit[11] = (4.5f * param86) / 368640f;
                // Entries 12 to 19 are constants, and only entry 15 differs from 1.
                unit[12] = 1;
                unit[13] = 1;
                unit[14] = 1;
                unit[15] = 0.1f;
                unit[16] = 1;
                unit[17] = 1;
                unit[18] = 1;
                unit[19] = 1;
            }
            // Reached after a full pass, or when pa73 was never read and entries 4 to 19 keep the
            // caller's values.
            userControl11.UNIT = unit;

         }


        /// <summary>
        /// Packs a Color into one integer with red in the low byte, green in the next and blue in
        /// bits 16 to 23, the Win32 COLORREF order that RGB below reverses. Alpha is dropped.
        /// </summary>
        private UInt32 ParseRGB(Color _color)
        {
            return (UInt32)((_color.B << 16) | (_color.G << 8) | _color.R);
        }
        /// <summary>
        /// Unpacks the COLORREF order: low byte red, then green, then blue. Bits above 23 are
        /// masked off and the result is opaque. For example, 0x00FF8000 gives red 0, green 128 and
        /// blue 255.
        /// </summary>
        private Color RGB(Int32 _color)
        {
            Int32 color = _color;
            Int32 r = (0xFF & color);
            Int32 g = (0xFF00 & color);
            g >>= 8;
            Int32 b = (0xFF0000 & color);
            b >>= 16;
            return Color.FromArgb(r, g, b);
        }
        /// <summary>
        /// Clamps value to min..max. The max test runs last, so when min exceeds max the result is
        /// max; limit(7, 0, 5) returns 5.
        /// </summary>
        private int limit(int value, int min, int max)
        {
            if (value < min) value = min;
            if (value > max) value = max;
            return value;
        }
        /// <summary>
        /// Restores the saved screen state from EEversion.ini and then starts drawing. Every value
        /// passes through Convert. A missing key comes back as "nop", and a bad number throws,
        /// which jumps straight to the catch. Everything after the failing key is skipped, the
        /// failure is shown and drawing stays off.
        /// </summary>
        private void Form7_Load(object sender, EventArgs e)
        {
           // Each array lists one channel's eleven scale labels in order, so index i matches grid
           // step i in the loop below.
           Ch1_Y_labs=new Label[]{CH1_Start_lab0,CH1_Start_lab1,CH1_Start_lab2,
            CH1_Start_lab3,CH1_Start_lab4,CH1_Start_lab5,CH1_Start_lab6,CH1_Start_lab7,
            CH1_Start_lab8,CH1_Start_lab9,CH1_Start_lab10};
            Ch2_Y_labs = new Label[] {CH2_start_lab0, CH2_start_lab1, CH2_start_lab2, 
            CH2_start_lab3, CH2_start_lab4, CH2_start_lab5, CH2_start_lab6,
            CH2_start_lab7, CH2_start_lab8, CH2_start_lab9, CH2_start_lab10 };
            Ch3_Y_labs = new Label[]{CH3_start_lab0, CH3_start_lab1, CH3_start_lab2,
            CH3_start_lab3, CH3_start_lab4, CH3_start_lab5, CH3_start_lab6,
            CH3_start_lab7, CH3_start_lab8, CH3_start_lab9, CH3_start_lab10};
            Ch4_Y_labs = new Label[] { CH4_start_lab0, CH4_start_lab1, CH4_start_lab2,
            CH4_start_lab3, CH4_start_lab4, CH4_start_lab5, CH4_start_lab6, CH4_start_lab7,
            CH4_start_lab8, CH4_start_lab9, CH4_start_lab10 };
            // Labels sit 50 pixels apart from the top of each plot box, raised by 6 pixels and 5
            // pixels in from its left edge. Label 0 is at top - 6 and label 10 at top + 494.
            for (int i = 0; i < 11; i++)
            {
               Ch1_Y_labs[i].Location = new Point(pb1.Location.X + 5, pb1.Location.Y + i * 50-6);//卡在0；
               Ch2_Y_labs[i].Location = new Point(pb2.Location.X + 5, pb2.Location.Y + i * 50-6);
               Ch3_Y_labs[i].Location = new Point(pb3.Location.X + 5, pb3.Location.Y + i * 50-6);
               Ch4_Y_labs[i].Location = new Point(pb4.Location.X + 5, pb4.Location.Y + i * 50-6);

            }
            // The two callbacks are hooked before any saved setting is read, so they are in place
            // even when loading fails.
            userControl11.start_button_click = new Null_param_del(start_button_event);
            userControl11.YCHCount = new Null_param_del(YChcount);
            // ShowUnit holds 21 captions. Channel_choose shows entry SelectedIndex - 1, so code 5
            // uses entry 4 and the top code, 21, uses entry 20.
            ShowUnit = new string[] {
                "(单位：脉冲数(unit:Number of pulses))", 
                "(单位：脉冲数(unit:Number of pulses))",
                "(单位：脉冲数(unit:Number of pulses))",
                "(单位：脉冲数(unit:Number of pulses))",
                "(单位:转/分(unit:Number of pulses))",
                "(单位:转/分(unit:Rev/min))",
            "(单位:0.01%(unit:0.01%))",
            "(单位:0.01%(unit:0.01%))",
                "(单位:0.1A(unit:0.1A))",
                "(单位:0.1A(unit:0.1A))",
                "(单位:0.1A(unit:0.1A))",
            "(单位:0.1A(unit:0.1A))",
                "(单位:脉冲数(unit:Number of pulses))",
            "(单位:100*脉冲数(unit:100*Number of pulses))",
            "(单位:脉冲数(unit:Number of pulses))",
            "(单位:0.1KHZ(unit:0.1KHZ))",
            "(单位:脉冲数(unit:Number of pulses))",
            "(单位:((unit:))",
            "(单位:65536*脉冲数(unit:65536*Number of pulses))",
            "(单位:(unit:))",
            "(单位:(unit:))"
            };

           try {
            // The trigger slider range is symmetric about zero and comes from comboBox11's text.
            // Non-numeric text throws here, before anything is read, and the whole load goes to
            // the catch.
            this.trackBar1.SetRange(-int.Parse(this.comboBox11.Text), int.Parse(this.comboBox11.Text));
           this.userControl11.BaudRate = modbus.BaudRate;
           iniPath = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
           iniPath = iniPath + "EEversion.ini";
           StringBuilder str = new StringBuilder(255);
           //buttonStatus
           int ret = GetPrivateProfileString("Style", "s", "nop", str, 255, iniPath);
           // Style/s sets the mode: 2 picks the recorder layout and anything else the oscilloscope
           // layout.
           buttonStatus = Convert.ToInt32(str.ToString());
           // Unless Power is 4, the mode is forced to 1 whatever the file holds, and button13 is
           // hidden.
           if (Power!=4)
           {
               buttonStatus = 1;
               button13.Visible = false;//使能记录仪按钮
           }
           if (buttonStatus == 2)
           {
               button17.Visible = true;
               label12.Visible = true;
               this.comboBox11.Visible = true;
               this.comboBox1.Visible = false;
               this.comboBox2.Visible = true;
               label15.Visible = true;
               this.button13.BackColor = Color.White;
               this.button12.BackColor = Color.AliceBlue;
               this.toolStripStatusLabel2.Text = "记录仪(Recorder)";
               this.userControl11.OscOrRecorder = 1;
               // Without Power 4, both filter panels are hidden and the fixed range 120 is sent.
               // With it, the avg_filtering_coefficient_bar value is sent and echoed in label8.
               if (Power != 4)
               {
                   groupBox_avg_filter.Visible = false;
                   groupBox_spd_filter.Visible = false;
                   userControl11.Filter_Range = 120;
               }
               else
               {
                   groupBox_avg_filter.Visible = true;//记录仪蓝底平均值滤波显示
                   groupBox_spd_filter.Visible = false;//尖峰消除滤波不显示
                   userControl11.Filter_Range = avg_filtering_coefficient_bar.Value;
                   label8.Text = avg_filtering_coefficient_bar.Value.ToString();
               }
           }
           else
           {
               this.comboBox1.Visible = true;
               this.comboBox2.Visible = false;
               button17.Visible = false;
               label15.Visible = false;
               label12.Visible = false;
               this.comboBox11.Visible = false;
               this.button12.BackColor = Color.White;
               this.button13.BackColor = Color.AliceBlue;
               this.toolStripStatusLabel2.Text = "示波器(Oscilloscope)";
               this.userControl11.OscOrRecorder = 0;
               // Same split for the oscilloscope: either a fixed coefficient of 4000, or the
               // filtering_coefficient_bar value echoed in label6.
               if (Power != 4)
               {
                   groupBox_avg_filter.Visible = false;
                   groupBox_spd_filter.Visible = false;
                   userControl11.Filtering_Coefficient = 4000;
               }
               else
               {
                   groupBox_avg_filter.Visible = false;
                   groupBox_spd_filter.Visible = true;
                   userControl11.Filtering_Coefficient = filtering_coefficient_bar.Value;
                   label6.Text = filtering_coefficient_bar.Value.ToString();
               }

           }

           // Setting trackBar1.Value throws when the saved value lies outside the range set from
           // comboBox11, which is why that range is set first.
           ret = GetPrivateProfileString("Track_bar", "Tri", "nop", str, 255, iniPath);
           trackBar1.Value = Convert.ToInt16(str.ToString());
           lab_track.Text = str.ToString();
           // Each trigger word is parsed as a short and kept as a 16-bit BitArray. A negative
           // short sign-extends to int, but cutting to 16 bits keeps its bit pattern. tio0 only
           // fills trigger_io_bit_map[0], tio1 drives 3 checkboxes, and tio2 and tio3 drive 16
           // each; tio2 = 5 checks bit_map_2[0] and bit_map_2[2].
           for (int i = 0; i < 4; i++)
           {
               switch (i)
               {
                   case 0:
                       ret = GetPrivateProfileString("Tri_Io", "tio0", "nop", str, 255, iniPath);
                       trigger_io[0] = Convert.ToInt16(str.ToString());
                       trigger_io_bit_map[0] = new System.Collections.BitArray(new int[] { trigger_io[0] });
                       trigger_io_bit_map[0].Length = 16;
                       break;
                   case 1:
                       ret = GetPrivateProfileString("Tri_Io", "tio1", "nop", str, 255, iniPath);
                       trigger_io[1] = Convert.ToInt16(str.ToString());
                       trigger_io_bit_map[1] = new System.Collections.BitArray(new int[] { trigger_io[1] });
                       trigger_io_bit_map[1].Length = 16;
                       for (int j = 0; j < 3; j++)
                           bit_map_1[j].Checked = trigger_io_bit_map[1][j];
                       break;
                   case 2:
                       ret = GetPrivateProfileString("Tri_Io", "tio2", "nop", str, 255, iniPath);
                       trigger_io[2] = Convert.ToInt16(str.ToString());
                       trigger_io_bit_map[2] = new System.Collections.BitArray(new int[] { trigger_io[2] });
                       trigger_io_bit_map[2].Length = 16;
                       for (int j = 0; j < 16; j++)
                           bit_map_2[j].Checked = trigger_io_bit_map[2][j];
                       break;
                   case 3:
                       ret = GetPrivateProfileString("Tri_Io", "tio3", "nop", str, 255, iniPath);
                       trigger_io[3] = Convert.ToInt16(str.ToString());
                       trigger_io_bit_map[3] = new System.Collections.BitArray(new int[] { trigger_io[3] });
                       trigger_io_bit_map[3].Length = 16;
                       for (int j = 0; j < 16; j++)
                           bit_map_3[j].Checked = trigger_io_bit_map[3][j];
                       break;
               }
           }
           // The output trigger word follows the same scheme, but only its low 9 bits reach
           // out_bit_map.
           ret = GetPrivateProfileString("Tri_Io_Out", "tio0", "nop", str, 255, iniPath);
           trigger_io_out = Convert.ToInt16(str.ToString());
           trigger_io_out_put_bit_map = new System.Collections.BitArray(new int[] { trigger_io_out });
           trigger_io_out_put_bit_map.Length = 16;
           for (int j = 0; j < 9; j++)
               out_bit_map[j].Checked = trigger_io_out_put_bit_map[j];

           // In the trigger-type word, bit 0 checks trigger_type_of_io, bit 1
           // trigger_type_of_io_out_put and bit 2 trigger_type_of_ch. Bits 3 and 4 pick the
           // channel radio: neither gives 1, bit 4 alone 2, bit 3 alone 3, both 4. Bit 5 checks
           // down_tri instead of up_tri. For example, 33 sets bits 0 and 5: trigger_type_of_io,
           // channel 1 and down_tri.
           ret = GetPrivateProfileString("Tri_Typ", "ttyp", "nop", str, 255, iniPath);
           trigger_type = Convert.ToInt16(str.ToString());
           tri_type_bit_map = new System.Collections.BitArray(new int[] { trigger_type });
           this.trigger_type_of_io_out_put.Checked = tri_type_bit_map[1];
           this.trigger_type_of_io.Checked = tri_type_bit_map[0];
           this.trigger_type_of_ch.Checked = tri_type_bit_map[2];
           if ((tri_type_bit_map[3] == false) && (tri_type_bit_map[4] == false))
               this.radioButton_Tri_ch1.Checked = true;
           if ((tri_type_bit_map[3] == false) && (tri_type_bit_map[4] == true))
               this.radioButton_Tri_ch2.Checked = true;
           if ((tri_type_bit_map[3] == true) && (tri_type_bit_map[4] == false))
               this.radioButton_Tri_ch3.Checked = true;
           if ((tri_type_bit_map[3] == true) && (tri_type_bit_map[4] == true))
               this.radioButton_Tri_ch4.Checked = true;
           if (tri_type_bit_map[5] == true)
           {
               this.up_tri.Checked = false;
               this.down_tri.Checked = true;
           }
           else
           {
               this.up_tri.Checked = true;
               this.down_tri.Checked = false;
           }

          // Trigger level texts are copied as stored, without parsing, so a missing key shows nop
          // instead of failing.
          ret = GetPrivateProfileString("Tri_ch_triger", "tcr", "nop", str, 255, iniPath);
          textBox6.Text =  str.ToString();
          ret = GetPrivateProfileString("Tri_ch_value", "tv0", "nop", str, 255, iniPath);
          this.TRI_CH1_value.Text = str.ToString();
          ret = GetPrivateProfileString("Tri_ch_value", "tv1", "nop", str, 255, iniPath);
          this.TRI_CH2_value.Text = str.ToString();
          ret = GetPrivateProfileString("Tri_ch_value", "tv2", "nop", str, 255, iniPath);
          this.TRI_CH3_value.Text = str.ToString();
          ret = GetPrivateProfileString("Tri_ch_value", "tv3", "nop", str, 255, iniPath);
          this.TRI_CH4_value.Text = str.ToString();
          // Each multiplier is passed to its channel's CH and also used as a comboBox7 index,
          // where an out-of-range value throws.
          ret = GetPrivateProfileString("Y1Mul", "y", "nop", str, 255, iniPath);
          muy1 = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("Y2Mul", "y", "nop", str, 255, iniPath);
          muy2 = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("Y3Mul", "y", "nop", str, 255, iniPath);
          muy3 = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("Y4Mul", "y", "nop", str, 255, iniPath);
          muy4 = Convert.ToInt32(str.ToString());

          // Start offsets are kept in tenths: Text_start shows ys / 10, so 125 shows 12.5.
          ret = GetPrivateProfileString("YStart1", "ys", "nop", str, 255, iniPath);//起始1
          int y_s1 = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("YStart2", "ys", "nop", str, 255, iniPath);//2
          int y_s2 = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("YStart3", "ys", "nop", str, 255, iniPath);//3
          int y_s3 = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("YStart4", "ys", "nop", str, 255, iniPath);//4
          int y_s4 = Convert.ToInt32(str.ToString());

          // A negative saved channel code is treated as 0, the closed state. A code beyond the
          // box's items throws and ends the load.
          ret = GetPrivateProfileString("Chopen", "c1", "nop", str, 255, iniPath);
          if (Convert.ToInt32(str.ToString()) < 0)
          {

              this.Channel1_ComboBox.SelectedIndex = 0;

          }
          else
              this.Channel1_ComboBox.SelectedIndex = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("Chopen", "c2", "nop", str, 255, iniPath);
          if (Convert.ToInt32(str.ToString()) < 0)
          {
              this.Channel2_ComboBox.SelectedIndex = 0;

          }
          else
              this.Channel2_ComboBox.SelectedIndex = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("Chopen", "c3", "nop", str, 255, iniPath);
          if (Convert.ToInt32(str.ToString()) < 0)
          {
              this.Channel3_ComboBox.SelectedIndex = 0;

          }
          else
              this.Channel3_ComboBox.SelectedIndex = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("Chopen", "c4", "nop", str, 255, iniPath);
          if (Convert.ToInt32(str.ToString()) < 0)
          {
              this.Channel4_ComboBox.SelectedIndex = 0;

          }
          else
              this.Channel4_ComboBox.SelectedIndex = Convert.ToInt32(str.ToString());
          // Each colour is an int in the order RGB decodes. Channels 1 to 4 colour both their
          // swatch and their zero marker; c5 and c6 are the A and B vernier colours, c7 the
          // background and c8 the grid.
          Color color = new Color();
          ret = GetPrivateProfileString("Color", "c1", "nop", str, 255, iniPath);
          CH1_COLOR.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ch1_0_location.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ret = GetPrivateProfileString("Color", "c2", "nop", str, 255, iniPath);
          CH2_COLOR.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ch2_0_location.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ret = GetPrivateProfileString("Color", "c3", "nop", str, 255, iniPath);
          CH3_COLOR.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ch3_0_location.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ret = GetPrivateProfileString("Color", "c4", "nop", str, 255, iniPath);
          CH4_COLOR.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ch4_0_location.BackColor = RGB(Convert.ToInt32(str.ToString()));
          ret = GetPrivateProfileString("Color", "c5", "nop", str, 255, iniPath);
          color = RGB(Convert.ToInt32(str.ToString()));
          button11.BackColor = color;
          userControl11.A_vernier_scale_color = color;
          ret = GetPrivateProfileString("Color", "c6", "nop", str, 255, iniPath);
          color = RGB(Convert.ToInt32(str.ToString()));
          userControl11.B_vernier_scale_color = color;
          button15.BackColor = color;
          ret = GetPrivateProfileString("Color", "c7", "nop", str, 255, iniPath);
          button_background_colour.BackColor = RGB(Convert.ToInt32(str.ToString()));
          userControl11.Background_color = button_background_colour.BackColor;
          ret = GetPrivateProfileString("Color", "c8", "nop", str, 255, iniPath);
          button_grid_colour.BackColor = RGB(Convert.ToInt32(str.ToString()));
          userControl11.Grid_color = button_grid_colour.BackColor;
          // These calls must come before the CH objects are built, because they set VIS1 to VIS4
          // and may overwrite a swatch with the next channel's colour, and both are read below.
          // Going from 1 to 4 means channel 1 borrows channel 2's colour as loaded, before channel
          // 2 can borrow channel 3's.
          Channel_choose(1);
          Channel_choose(2);
          Channel_choose(3);
          Channel_choose(4);


          // Each CH takes the multiplier, the swatch colour as left by Channel_choose, the open
          // flag, the channel code and the saved start offset.
          userControl11.CH1 = new CH(muy1, CH1_COLOR.BackColor,
          VIS1, Channel1_ComboBox.SelectedIndex,0,true,0, y_s1);
          userControl11.CH2 = new CH(muy2, CH2_COLOR.BackColor,
          VIS2, Channel2_ComboBox.SelectedIndex, 0, true, 0, y_s2);
          userControl11.CH3 = new CH(muy3, CH3_COLOR.BackColor,
          VIS3, Channel3_ComboBox.SelectedIndex, 0, true, 0, y_s3);
          userControl11.CH4 = new CH(muy4, CH4_COLOR.BackColor,
          VIS4, Channel4_ComboBox.SelectedIndex, 0, true, 0, y_s4);
          // The checked channel's axis is drawn with DrawY's flag set and loads its multiplier and
          // start into the shared comboBox7 and Text_start; the other axes are drawn with the flag
          // cleared.
          if(CH1_radioButton.Checked==true)
              {
                   DrawY(pb1, CH1_COLOR.BackColor, true);
              comboBox7.SelectedIndex = muy1;
              Text_start.Text = (y_s1/10f).ToString();
              }
          else
          DrawY(pb1, CH1_COLOR.BackColor, false);
          if (CH2_radioButton.Checked == true)
          {
              DrawY(pb2, CH2_COLOR.BackColor, true);//调用绘制坐标轴函数
              comboBox7.SelectedIndex = muy2;
              Text_start.Text = (y_s2/10f).ToString();
          }
          else
              DrawY(pb2, CH2_COLOR.BackColor, false);//调用绘制坐标轴函数
          if (CH3_radioButton.Checked == true)
          {
              DrawY(pb3, CH3_COLOR.BackColor, true);//调用绘制坐标轴函数
              comboBox7.SelectedIndex = muy3;
              Text_start.Text = (y_s3/10f ).ToString();
          }
          else
              DrawY(pb3, CH3_COLOR.BackColor, false);//调用绘制坐标轴函数
          if (CH4_radioButton.Checked == true)
          {
              DrawY(pb4, CH4_COLOR.BackColor, true);
              comboBox7.SelectedIndex = muy4;
              Text_start.Text = (y_s4/10f).ToString();
          }
          else
              DrawY(pb4, CH4_COLOR.BackColor, false);
          DrawX(pb5, Color.Black);//调用绘制坐标轴函数

          // Codes 20 and 21 turn on the input and output IO views, but only channels 1 and 2 are
          // tested. This matches Channel_choose, where only those two channels handle these codes.
          if ((this.Channel2_ComboBox.SelectedIndex == 20)||
          (this.Channel1_ComboBox.SelectedIndex == 20))//显示IO入
              userControl11.in_visible(true);
          else
              userControl11.in_visible(false);
          if ((this.Channel2_ComboBox.SelectedIndex == 21) ||
          (this.Channel1_ComboBox.SelectedIndex == 21))
              userControl11.out_visible(true);
          else
              userControl11.out_visible(false);
          // Runs after the channels are set up and before the port and buffers are prepared. A
          // silent drive can delay it here through the limited retry loops.
          Initialize(ref unit);
          // comboBox4 is put on index 3 here and once more after the port steps below.
          groupBox3.Enabled = false;
          groupBox7.Enabled = false;
          comboBox4.SelectedIndex = 3;

          this.pb5.Enabled = false;
          groupBox4.Enabled = false;//禁用游标调节
          // The saved sample index goes to comboBox1. In mode 1 it is reset to 0 further down,
          // before drawing starts.
          ret = GetPrivateProfileString("Sample", "s", "nop", str, 255, iniPath);
          comboBox1.SelectedIndex = Convert.ToInt32(str.ToString());
          ret = GetPrivateProfileString("XSelectedIndex", "x", "nop", str, 255, iniPath);
          comboBox15.SelectedIndex = Convert.ToInt32(str.ToString());
          // userControl11 is prepared in a fixed order: Divide, SelectPort, read_deep_from_server,
          // then FClose.
          this.userControl11.Divide();
          userControl11.SelectPort();
          read_deep_from_server();
          this.userControl11.FClose();
          // c1 to c4 are 1 for each open channel, so their sum is the open channel count, 0 to 4;
          // with channels 1 and 3 open it is 2.
          samplingPeriodChange((this.c1 + this.c2 + this.c3 + this.c4));
          // Mode 1 resets comboBox1 to its first entry. Any other mode resets comboBox2, including
          // values other than 2 read while Power is 4.
          if (buttonStatus == 1)
          {
              this.comboBox1.SelectedIndex = 0;
          }
          else
          {
              this.comboBox2.SelectedIndex = 0;
          }
          comboBox4.SelectedIndex = 3;//选择4抽一


          // Both verniers start hidden, then the Y unit captions and the plot's start state are
          // set before the selected channel is restored.
          userControl11.X_vernier_scale_visible = false;
          userControl11.Y_vernier_scale_visible = false;
          YUnitChange();
          userControl11.DEF_Start(0);

           ret = GetPrivateProfileString("CheckBox", "index", "nop", str, 255, iniPath);
          
           // Restores the selected channel, 1 to 4, and loads its multiplier into comboBox7. Any
           // other number leaves the radio buttons as they were.
           switch (Convert.ToInt32(str.ToString()))
           {
                  case 1:
                  CH1_radioButton.Checked = true;
                   comboBox7.SelectedIndex = muy1;
                  break;
                   case 2:
                  CH2_radioButton.Checked = true;
                   comboBox7.SelectedIndex = muy2;
                  break;
                   case 3:
                  CH3_radioButton.Checked = true;
                   comboBox7.SelectedIndex = muy3;
                  break;
                   case 4:
                  CH4_radioButton.Checked = true;
                  comboBox7.SelectedIndex = muy4;
                  break;
           }
          // Set at the end of the try, so drawing starts only after a whole load.
          userControl11.Start_pain = true;//开始绘图
           }
          catch (Exception ex)
          {
          
           // Reached on any read or parse failure above. The remaining settings stay at their
           // designer defaults, drawing stays off and the failure is shown.
           MessageBox.Show(ex.Message, "示波器设置读取失败(Fail to load the oscilloscope settings)", MessageBoxButtons.OK);
           enable_control(IFENABLE);
          }
        }


        /// <summary>
        /// Open flags for channels 1 to 4. They start true, are set by Channel_choose and are
        /// passed to each CH when Form7_Load builds it.
        /// </summary>
        bool VIS1 = true;
        bool VIS2 = true;
        bool VIS3 = true;
        bool VIS4 = true;

        /// <summary>
        /// Chooses channel ch from its channel box, as Form7_Load does for each channel and a
        /// channel change does for the one it changes: whether it is open, its special code, its
        /// scale labels, IO buttons and the colour it borrows.
        /// </summary>
        private void Channel_choose(int ch)
        {
            // In every case code 0 closes the channel, clearing its VIS flag and hiding its start
            // labels, and any other code opens it. The cases differ in which codes get IO buttons,
            // labels and a borrowed colour.
            switch (ch)
            {
                case 1:
                  // A closed channel 1 sends code 0 to the plot and hides both IO buttons as well.
                  if (this.Channel1_ComboBox.SelectedIndex == 0)//使能lable
                  {
                      c1 = 0; VIS1 = false;
                      Ch_start_lab_visible(1, false);//不显示初始值
                      userControl11.CH1_SP(0);

                      Ch1_io_high_button.Visible = false;//开出高
                      Ch1_io_low_button.Visible = false;//开出低电平+
                  }
                  else
                  {
                      c1 = 1;
                      VIS1 =true;
                      // Codes 5 to 21 take this path, except 17, which goes with codes 1 to 4
                      // below.
                      if ((Channel1_ComboBox.SelectedIndex > 4) && (Channel1_ComboBox.SelectedIndex != 17) )//开出高低电平控件不显示
                      {
                          // Codes 20 and 21 replace the colour swatch with the red and yellow IO
                          // buttons. The other codes here show the swatch and the start labels.
                          if (Channel1_ComboBox.SelectedIndex == 21 || Channel1_ComboBox.SelectedIndex == 20)
                          {
                              Ch_start_lab_visible(1, false);
                              this.CH1_COLOR.Visible = false;
                              Ch1_io_high_button.Visible = true;//开出高
                              Ch1_io_low_button.Visible = true;//开出低电平+
                              Ch1_io_high_button.BackColor = Color.Red;
                              Ch1_io_low_button.BackColor = Color.Yellow;

                          }
                          else
                          {
                              this.CH1_COLOR.Visible = true;
                              Ch_start_lab_visible(1, true);
                              Ch1_io_high_button.Visible = false;//开出高
                              Ch1_io_low_button.Visible = false;//开出低电平+
                          }
                        	userControl11.CH1_SP(Channel1_ComboBox.SelectedIndex);
                          if (this.CH1_radioButton.Checked == true)
                          {
                              // Channel 1 updates the shared caption only while its radio button
                              // is checked; code 5 reads ShowUnit[4].
                              this.label27.Text = ShowUnit[Channel1_ComboBox.SelectedIndex - 1];
                          }
                  
                      }
                      else
                      {
                              userControl11.CH1_SP(Channel1_ComboBox.SelectedIndex);
                      // Codes 1, 3 and 17 take channel 2's swatch colour and hide the start
                      // labels. Codes 2 and 4 leave the labels as they were.
                      if ((Channel1_ComboBox.SelectedIndex == 1) || (Channel1_ComboBox.SelectedIndex == 3) || (Channel1_ComboBox.SelectedIndex == 17))
                      {
                          this.CH1_COLOR.BackColor = this.CH2_COLOR.BackColor;
                          Ch_start_lab_visible(1, false);
                      }
                          }
                  }
                  break;
                case 2:
                  if (this.Channel2_ComboBox.SelectedIndex == 0)
                  {
              
                      c2 = 0; VIS2=false;
                      userControl11.CH2_SP(Channel2_ComboBox.SelectedIndex);
                      Ch_start_lab_visible(2, false);
                      Ch2_io_high_button.Visible = false;//开出高
                      Ch2_io_low_button.Visible = false;//开出低电平+
                  }
                  else
                  {
                      c2 = 1; VIS2=true;
                      // Unlike channel 1, code 17 lands in this branch, and the caption is set
                      // whether or not channel 2 is selected.
                      if (Channel2_ComboBox.SelectedIndex > 4)
                      {
                          if (Channel2_ComboBox.SelectedIndex == 21 || Channel2_ComboBox.SelectedIndex == 20)
                          {
                              Ch_start_lab_visible(2, false);
                              CH2_COLOR.Enabled = true;
                              Ch2_io_high_button.Visible = true;//开出高
                              Ch2_io_low_button.Visible = true;//开出低电平+
                              this.CH2_COLOR.Visible = false;
                              Ch2_io_high_button.BackColor = Color.Red;
                              Ch2_io_low_button.BackColor = Color.Yellow;

                          }
                          else
                          {
                              Ch_start_lab_visible(2, true);
                              Ch2_io_high_button.Visible = false;//开出高
                              Ch2_io_low_button.Visible = false;//开出低电平+
                              this.CH2_COLOR.Visible = true;
                          }
                          userControl11.CH2_SP(Channel2_ComboBox.SelectedIndex);
                          this.label27.Text = ShowUnit[Channel2_ComboBox.SelectedIndex - 1];
                      }
                      else
                      {
                          userControl11.CH2_SP(Channel2_ComboBox.SelectedIndex);
                          // Codes 1 and 3 take channel 3's colour and hide the labels. Codes 2 and
                          // 4 show the labels and set the caption.
                          if ((Channel2_ComboBox.SelectedIndex == 1) || (Channel2_ComboBox.SelectedIndex == 3))
                          {
                              this.CH2_COLOR.BackColor = this.CH3_COLOR.BackColor;
                              Ch_start_lab_visible(2, false);

                          }
                          else
                          {
                              Ch_start_lab_visible(2, true);
                              this.label27.Text = ShowUnit[Channel2_ComboBox.SelectedIndex - 1];
                          }
                      }
                  }
                  break;
                case 3:
                  if (this.Channel3_ComboBox.SelectedIndex == 0)
                  {
                      c3 = 0; VIS3=false;
                      userControl11.CH3_SP(Channel3_ComboBox.SelectedIndex);
                      Ch_start_lab_visible(3, false);
                  }
                  else
                  {
                      VIS3=true;
                      // Channel 3 has no IO buttons: codes above 4 just show the labels, and codes
                      // 1 and 3 borrow channel 4's colour.
                      if (Channel3_ComboBox.SelectedIndex > 4)
                      {
                          c3 =1; 
                          userControl11.CH3_SP(Channel3_ComboBox.SelectedIndex);
                          Ch_start_lab_visible(3, true);
                      }

                      else
                      {
                          c3 = 1;
                          userControl11.CH3_SP(Channel3_ComboBox.SelectedIndex);
                          if ((Channel3_ComboBox.SelectedIndex == 1) || (Channel3_ComboBox.SelectedIndex == 3))
                          {
                              this.CH3_COLOR.BackColor = this.CH4_COLOR.BackColor;
                              Ch_start_lab_visible(3, false);
                          }
                          else
                          {
                              Ch_start_lab_visible(3, true);
                          }
                      }
                  }
                  break;
                case 4:
                  // Channel 4 only opens or closes; it borrows no colour and shows no IO buttons.
                  if (this.Channel4_ComboBox.SelectedIndex == 0)
                  {
                      c4 = 0;VIS4=false;
                      userControl11.CH4_SP(Channel4_ComboBox.SelectedIndex);
                      Ch_start_lab_visible(4, false);
                  }
                  else
                  {
                      c4 = 1;VIS4=true;
                      userControl11.CH4_SP(Channel4_ComboBox.SelectedIndex);
                      Ch_start_lab_visible(4, true);
                  }
                  break;
            }
        }
     }

}
