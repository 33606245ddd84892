/*
 * Event handlers that drive a four-channel plotting control, userControl11. They load a saved
 * recording, set channel colours, Y scales and starts, show the sampling period, collect trigger
 * settings and zoom the time axis. Most handlers that change the plot set Start_pain false first
 * and true last. Channel colour, start and scale changes also call Divide_CH_Struct and, for
 * colour and start, DEF_Start(0). The trigger checkboxes only record choices in the bit maps;
 * button18 turns those maps into the short fields trigger_io, trigger_io_out and trigger_type.
 * Loading reads the file on a worker thread, which reports back through ProgressBarRun and
 * progressBarFinish on the UI thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Transmition;

namespace OSC_Function
{
    public partial class Form7 : Form
    {
        /// <summary>
        /// Loads a saved recording and rebuilds the whole screen from it. Drawing is paused here
        /// and resumes when the whole file is in the buffer (progressBarFinish), so the screen is
        /// never painted from a half-filled buffer, or at once when no recording is opened.
        /// </summary>
        private void 打开OToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            // A new four-element array is passed by ref so ReadValue can fill it. The previous
            // unit factors are replaced before the read, whatever ReadValue then returns.
            Yunit = new float[4];
            int channel_count = 0;
            int[] channel_codes = new int[4];
            int baud_rate = 0;
            // ReadValue fills the four unit factors, the count of channels that are on, one channel
            // code per channel and the baud rate. Everything below runs only when it returns true;
            // on false the screen is left unchanged and drawing resumes.
            if (userControl11.ReadValue(ref Yunit, ref channel_count, ref channel_codes, ref baud_rate))
            {
                // The serial baud rate follows the one stored in the recording, not the one chosen
                // before opening it.
                modbus.BaudRate = baud_rate;
                // The period list is rebuilt for the number of channels the file had on. The
                // matching box is then reset to its first entry, as after a channel change.
                samplingPeriodChange(channel_count);
                if (buttonStatus == 1)
                {
                    comboBox1.SelectedIndex = 0;
                }
                else
                {
                    comboBox2.SelectedIndex = 0;
                }
                comboBox4.SelectedIndex = 3;

                // For each channel, a nonzero code turns the channel on in the control, selects
                // that code in its box and sets its cN flag to 1; code 0 turns it off and clears
                // the flag. button17_Click and trigger_ch_show read c1 to c4 to enable or disable
                // the trigger controls for each channel.
                if (channel_codes[0] != 0)
                {
                    userControl11.CH1_On(true);
                    Channel1_ComboBox.SelectedIndex = channel_codes[0];
                    c1 = 1;
                }
                else
                {
                    userControl11.CH1_On(false);
                    c1 = 0;
                }

                if (channel_codes[1] != 0)
                {
                    userControl11.CH2_On(true);
                    Channel2_ComboBox.SelectedIndex = channel_codes[1];
                    c2 = 1;
                }
                else
                {
                    userControl11.CH2_On(false);
                    c2 = 0;
                }

                if (channel_codes[2] != 0)
                {
                    userControl11.CH3_On(true);
                    Channel3_ComboBox.SelectedIndex = channel_codes[2];
                    c3 = 1;
                }
                else
                {
                    userControl11.CH3_On(false);
                    c3 = 0;
                }

                if (channel_codes[3] != 0)
                {
                    userControl11.CH4_On(true);
                    Channel4_ComboBox.SelectedIndex = channel_codes[3];
                    c4 = 1;
                }
                else
                {
                    userControl11.CH4_On(false);
                    c4 = 0;
                }

                // Every channel's code is passed to the control, including 0 for channels that are
                // off.
                userControl11.CH1_SP(channel_codes[0]);
                userControl11.CH2_SP(channel_codes[1]);
                userControl11.CH3_SP(channel_codes[2]);
                userControl11.CH4_SP(channel_codes[3]);

                // For a channel that is on, codes 20 and 21 show its two IO buttons and hide its
                // start label. Codes 1 and 3 hide the start label only, and any other nonzero code
                // shows it. Code 0 hides the channel's start label, radio button, label and axis
                // box.
                if (channel_codes[0] == 0)
                {
                    Ch_start_lab_visible(1, false);
                    CH1_radioButton.Visible = false;
                    ch1_l.Visible = false;
                    pb1.Visible = false;
                }
                else
                {
                    if (channel_codes[0] == 21 || channel_codes[0] == 20)
                    {
                        Ch1_io_high_button.Visible = true;
                        Ch1_io_low_button.Visible = true;
                        Ch_start_lab_visible(1, false);
                    }
                    else
                    {
                        if (channel_codes[0] == 1 || channel_codes[0] == 3)
                        {
                            Ch_start_lab_visible(1, false);
                        }
                        else
                        {
                            Ch_start_lab_visible(1, true);
                        }
                        Ch1_io_high_button.Visible = false;
                        Ch1_io_low_button.Visible = false;
                    }
                    CH1_radioButton.Visible = true;
                    ch1_l.Visible = true;
                    pb1.Visible = true;
                }

                // These blocks run in channel order on purpose. A channel whose code is 2 or 4
                // hides the radio button, label and axis box of the channel before it, overriding
                // what that channel's own block just made visible.
                if (channel_codes[1] == 0)
                {
                    Ch_start_lab_visible(2, false);
                    CH2_radioButton.Visible = false;
                    ch2_l.Visible = false;
                    pb2.Visible = false;
                }
                else
                {
                    // The start label is shown first and hidden again just below when the code is
                    // 20 or 21.
                    Ch_start_lab_visible(2, true);
                    if (channel_codes[1] == 2 || channel_codes[1] == 4)
                    {
                        // Channel 1's start label is left as its own block set it; only its radio
                        // button, label and axis box are hidden.
                        CH1_radioButton.Visible = false;
                        ch1_l.Visible = false;
                        pb1.Visible = false;
                    }
                    if (channel_codes[1] == 21 || channel_codes[1] == 20)
                    {
                        Ch_start_lab_visible(2, false);
                        Ch2_io_high_button.Visible = true;
                        Ch2_io_low_button.Visible = true;
                    }
                    else
                    {
                        Ch2_io_high_button.Visible = false;
                        Ch2_io_low_button.Visible = false;
                    }
                    CH2_radioButton.Visible = true;
                    ch2_l.Visible = true;
                    pb2.Visible = true;
                }

                if (channel_codes[2] == 0)
                {
                    Ch_start_lab_visible(3, false);
                    CH3_radioButton.Visible = false;
                    ch3_l.Visible = false;
                    pb3.Visible = false;
                }
                else
                {
                    // Code 2 or 4 on channel 3 also hides channel 2's start label, which channel
                    // 2's block may have shown.
                    if (channel_codes[2] == 2 || channel_codes[2] == 4)
                    {
                        Ch_start_lab_visible(2, false);
                        CH2_radioButton.Visible = false;
                        ch2_l.Visible = false;
                        pb2.Visible = false;
                    }
                    CH3_radioButton.Visible = true;
                    ch3_l.Visible = true;
                    pb3.Visible = true;
                }

                if (channel_codes[3] == 0)
                {
                    Ch_start_lab_visible(4, false);
                    CH4_radioButton.Visible = false;
                    ch4_l.Visible = false;
                    pb4.Visible = false;
                }
                else
                {
                    if (channel_codes[3] == 2 || channel_codes[3] == 4)
                    {
                        Ch_start_lab_visible(3, false);
                        CH3_radioButton.Visible = false;
                        ch3_l.Visible = false;
                        pb3.Visible = false;
                    }
                    CH4_radioButton.Visible = true;
                    ch4_l.Visible = true;
                    pb4.Visible = true;
                }

                // All four boxes are set again after the visibility pass, this time including
                // index 0 for channels that are off, which the on/off block above leaves
                // unselected.
                Channel1_ComboBox.SelectedIndex = channel_codes[0];
                Channel2_ComboBox.SelectedIndex = channel_codes[1];
                Channel3_ComboBox.SelectedIndex = channel_codes[2];
                Channel4_ComboBox.SelectedIndex = channel_codes[3];
                userControl11.Divide();
                // The scale box is set to a fixed index 6 for the loaded view.
                comboBox7.SelectedIndex = 6;
                // The two callbacks are registered before the worker starts, so progress reports
                // from the read can reach the status bar from the first block onward.
                userControl11.LoadProgress(new ProgressBarRunning(ProgressBarRun), new ProgressBarFinish(progressBarFinish));
                // A new Thread is a foreground thread by default, so the process stays alive until
                // ReadBuffer returns. The handler itself returns at once, while drawing stays off.
                Thread thread = new Thread(new ThreadStart(load_file_thread));
                thread.Start();
            }
            else
            {
                userControl11.Start_pain = true;
            }
        }

        /// <summary>
        /// This runs on the worker thread. ReadBuffer's merge thread shows the file once the whole
        /// of it is in the buffer, and turns drawing back on through progressBarFinish.
        /// </summary>
        private void load_file_thread()
        {
            userControl11.ReadBuffer();
        }

        /// <summary>
        /// Drawing is paused while the modal colour dialog is open. Divide_CH_Struct and
        /// DEF_Start(0) run after it closes, even when the user cancels, and drawing resumes
        /// afterwards.
        /// </summary>
        private void CH1_COLOR_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                CH1_COLOR.BackColor = colorDialog1.Color;
                ch1_0_location.BackColor = colorDialog1.Color;
                userControl11.CH1_Color(colorDialog1.Color);
                // The third argument here is whether the channel is on (its box index is not 0).
                // The radio handlers pass whether the radio button is checked instead.
                DrawY(pb1, colorDialog1.Color, Channel1_ComboBox.SelectedIndex != 0);
            }
            userControl11.Divide_CH_Struct();
            userControl11.DEF_Start(0);
            userControl11.Start_pain = true;
        }

        private void CH2_COLOR_Click(object sender, EventArgs e)
        {
            colorDialog1.SolidColorOnly = false;
            userControl11.Start_pain = false;
            colorDialog1.AnyColor = true;
            colorDialog1.AllowFullOpen = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                CH2_COLOR.BackColor = colorDialog1.Color;
                ch2_0_location.BackColor = colorDialog1.Color;
                userControl11.CH2_Color(colorDialog1.Color);
                // With code 2 or 4 on channel 2, channel 1's colour button and axis box take the
                // new colour too. Channel 1's zero marker and its colour inside userControl11 are
                // not changed here.
                if (Channel2_ComboBox.SelectedIndex == 2 || Channel2_ComboBox.SelectedIndex == 4)
                {
                    CH1_COLOR.BackColor = CH2_COLOR.BackColor;
                    DrawY(pb1, colorDialog1.Color, Channel1_ComboBox.SelectedIndex != 0);
                }
                DrawY(pb2, colorDialog1.Color, Channel2_ComboBox.SelectedIndex != 0);
            }
            userControl11.Divide_CH_Struct();
            userControl11.DEF_Start(0);
            userControl11.Start_pain = true;
        }

        private void CH3_COLOR_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                CH3_COLOR.BackColor = colorDialog1.Color;
                ch3_0_location.BackColor = colorDialog1.Color;
                userControl11.CH3_Color(colorDialog1.Color);
                // Same linking one channel down: code 2 or 4 on channel 3 recolours channel 2's
                // button and redraws pb2.
                if (Channel3_ComboBox.SelectedIndex == 2 || Channel3_ComboBox.SelectedIndex == 4)
                {
                    CH2_COLOR.BackColor = CH3_COLOR.BackColor;
                    DrawY(pb2, colorDialog1.Color, Channel2_ComboBox.SelectedIndex != 0);
                }
                DrawY(pb3, colorDialog1.Color, Channel3_ComboBox.SelectedIndex != 0);
            }
            userControl11.Divide_CH_Struct();
            userControl11.DEF_Start(0);
            userControl11.Start_pain = true;
        }

        private void CH4_COLOR_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                CH4_COLOR.BackColor = colorDialog1.Color;
                ch4_0_location.BackColor = colorDialog1.Color;
                userControl11.CH4_Color(colorDialog1.Color);
                // Code 2 or 4 on channel 4 recolours channel 3's button and redraws pb3 in the new
                // colour.
                if (Channel4_ComboBox.SelectedIndex == 2 || Channel4_ComboBox.SelectedIndex == 4)
                {
                    CH3_COLOR.BackColor = CH4_COLOR.BackColor;
                    DrawY(pb3, colorDialog1.Color, Channel3_ComboBox.SelectedIndex != 0);
                }
                DrawY(pb4, colorDialog1.Color, Channel4_ComboBox.SelectedIndex != 0);
            }
            userControl11.Divide_CH_Struct();
            userControl11.DEF_Start(0);
            userControl11.Start_pain = true;
        }

        /// <summary>
        /// The checked channel's axis is drawn highlighted and its scale index and start (shown
        /// divided by 10) are loaded into comboBox7 and Text_start, as Form7_Load does.
        /// </summary>
        private void CH1_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            Y_radioButton_CheckedChanged(CH1_radioButton, pb1, CH1_COLOR, muy1, userControl11.CH1.Y_START);
        }

        private void CH2_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            Y_radioButton_CheckedChanged(CH2_radioButton, pb2, CH2_COLOR, muy2, userControl11.CH2.Y_START);
        }

        private void CH3_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            Y_radioButton_CheckedChanged(CH3_radioButton, pb3, CH3_COLOR, muy3, userControl11.CH3.Y_START);
        }

        private void CH4_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            Y_radioButton_CheckedChanged(CH4_radioButton, pb4, CH4_COLOR, muy4, userControl11.CH4.Y_START);
        }

        /// <summary>
        /// Radio buttons in one group raise CheckedChanged both for the one being checked and for
        /// the one being cleared. The axis box is redrawn in both cases, but only the newly checked
        /// channel loads its values into the shared boxes.
        /// </summary>
        private void Y_radioButton_CheckedChanged(RadioButton radio, PictureBox pb, Button colour, int muy, int start)
        {
            DrawY(pb, colour.BackColor, radio.Checked);
            if (radio.Checked)
            {
                comboBox7.SelectedIndex = muy;
                // The stored start is ten times the shown value: a Y_START of 25 shows "2.5", and
                // Text_start_TextChanged turns "2.5" back into 25.
                Text_start.Text = (start / 10f).ToString();
                YUnitChange();
            }
        }

        /// <summary>
        /// The chosen scale index goes to the checked channel only; the plot and the scale labels
        /// are redrawn with it.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each checked channel takes the index and is rescaled. If no radio button is checked,
            // no channel changes, but the redraw below still runs.
            if (CH1_radioButton.Checked)
            {
                muy1 = comboBox7.SelectedIndex;
                userControl11.CH1_Mulriple_y(muy1);
            }
            if (CH2_radioButton.Checked)
            {
                muy2 = comboBox7.SelectedIndex;
                userControl11.CH2_Mulriple_y(muy2);
            }
            if (CH3_radioButton.Checked)
            {
                muy3 = comboBox7.SelectedIndex;
                userControl11.CH3_Mulriple_y(muy3);
            }
            if (CH4_radioButton.Checked)
            {
                muy4 = comboBox7.SelectedIndex;
                userControl11.CH4_Mulriple_y(muy4);
            }
            userControl11.Divide_CH_Struct();
            YChcount();
            userControl11.paint_function();
        }

        /// <summary>
        /// The typed start, times 10 as Form7_Load reads it, goes to the checked channel only; the
        /// plot, its zero marker and the scale labels are redrawn with it. Text that is not a
        /// number yet (such as a lone minus sign) changes nothing.
        /// </summary>
        private void Text_start_TextChanged(object sender, EventArgs e)
        {
            float start;
            // float.TryParse uses the current culture, so the decimal separator typed must match
            // the system settings.
            if (!float.TryParse(Text_start.Text, out start))
            {
                return;
            }
            if (CH1_radioButton.Checked)
            {
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one.
                // Typing "0.25" gives 2.5 and stores 2, while "0.35" stores about 4.
                userControl11.CH1_SetStart(Convert.ToInt32(start * 10));
            }
            if (CH2_radioButton.Checked)
            {
                userControl11.CH2_SetStart(Convert.ToInt32(start * 10));
            }
            if (CH3_radioButton.Checked)
            {
                userControl11.CH3_SetStart(Convert.ToInt32(start * 10));
            }
            if (CH4_radioButton.Checked)
            {
                userControl11.CH4_SetStart(Convert.ToInt32(start * 10));
            }
            userControl11.Divide_CH_Struct();
            userControl11.DEF_Start(0);
            YChcount();
            userControl11.paint_function();
        }

        /// <summary>
        /// The sampling periods are refilled for the channels now open, and the first is chosen in
        /// the current mode's box, as Form7_Load does. The changed channel is chosen from its code
        /// as Form7_Load chooses it, and its zero marker is shown or hidden with it.
        /// </summary>
        private void Channel_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender picks the channel number; any sender other than the first three boxes
            // counts as channel 4.
            Channel_choose(sender == Channel1_ComboBox ? 1 : sender == Channel2_ComboBox ? 2 : sender == Channel3_ComboBox ? 3 : 4);
            // The VIS flags are read after Channel_choose has run, and all four channels are
            // pushed to the control, not only the one that changed.
            userControl11.CH1_On(VIS1);
            userControl11.CH2_On(VIS2);
            userControl11.CH3_On(VIS3);
            userControl11.CH4_On(VIS4);
            userControl11.DEF_Start(0);
            // The count is the number of boxes with a nonzero index. With channels 1 and 3 on,
            // samplingPeriodChange receives 2.
            samplingPeriodChange((Channel1_ComboBox.SelectedIndex > 0 ? 1 : 0) + (Channel2_ComboBox.SelectedIndex > 0 ? 1 : 0)
                + (Channel3_ComboBox.SelectedIndex > 0 ? 1 : 0) + (Channel4_ComboBox.SelectedIndex > 0 ? 1 : 0));
            if (buttonStatus == 1)
            {
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                comboBox2.SelectedIndex = 0;
            }
        }

        private void userControl11_Paint(object sender, PaintEventArgs e)
        {
            if (can_not_repaint != 0)
            {
                return;
            }
        }

        private void ProgressBarRun(int i, int j)
        {
            // The status strip and the form share the UI thread, so the check on statusStrip1
            // decides whether to marshal. base.Invoke blocks the worker until the UI thread has
            // run this method with the same two values.
            if (statusStrip1.InvokeRequired)
            {
                base.Invoke(new ProgressBarRunning(ProgressBarRun), new object[]
                {
                    i,
                    j
                });
                return;
            }
            toolStripProgressBar1.Visible = true;
            // Maximum is set before Value so a Value above the old Maximum is accepted. i must
            // still lie between the bar's Minimum and j, or the assignment throws.
            toolStripProgressBar1.Maximum = j;
            toolStripProgressBar1.Value = i;
        }

        private void progressBarFinish()
        {
            // This is called from the worker thread, so it re-enters itself on the UI thread
            // before touching any control.
            if (statusStrip1.InvokeRequired)
            {
                base.Invoke(new ProgressBarFinish(progressBarFinish));
                return;
            }
            // The bar is hidden and zeroed so the next load starts from an empty bar.
            toolStripProgressBar1.Visible = false;
            toolStripProgressBar1.Value = 0;
            // ReadBuffer's merge thread calls this once the loaded file is in the screen lists:
            // drawing resumes, and the axis and cursor boxes can be used as after a capture's Stop.
            userControl11.Start_pain = true;
            groupBox3.Enabled = true;
            groupBox4.Enabled = true;
            groupBox7.Enabled = true;
            pb5.Enabled = true;
        }

        private void comboBox15_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 1 shows the rate in hertz and index 0 shows the period in the largest
                // fitting unit. Any exception leaves textBox3 and label21 as they were.
                if (comboBox15.SelectedIndex == 1)
                {
                    // 1E6 / |sampling_period_us| gives hertz. For example, 2000 us gives 500 Hz.
                    textBox3.Text = (1E+06f / Math.Abs(sampling_period_us)).ToString();
                    label21.Text = "(HZ)";
                }
                if (comboBox15.SelectedIndex == 0)
                {
                    // The period is held in microseconds. 2,000,000 us shows "2" in (s), 1500 us
                    // shows "1.5" in (ms), and 999 us or less stays in (us).
                    if (sampling_period_us > 999999f)
                    {
                        textBox3.Text = (sampling_period_us / 1E+06f).ToString();
                        label21.Text = "(s)";
                    }
                    else if (sampling_period_us > 999f)
                    {
                        textBox3.Text = (sampling_period_us / 1000f).ToString();
                        label21.Text = "(ms)";
                    }
                    else
                    {
                        textBox3.Text = sampling_period_us.ToString();
                        label21.Text = "(us)";
                    }
                }
            }
            catch
            {
            }
        }

        private void enable_control(bool ifenable)
        {
            // Only disabling is handled; passing true leaves these controls in their current
            // state.
            if (!ifenable)
            {
                button1.Enabled = false;
                groupBox1.Enabled = false;
                button12.Enabled = false;
                button14.Enabled = false;
                保存SToolStripMenuItem.Enabled = false;
            }
        }

        private void button11_Click_1(object sender, EventArgs e)
        {
            // Unlike the channel colour handlers, the cursor colours are only stored in the
            // control, with no Divide_CH_Struct or DEF_Start call.
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                button11.BackColor = colorDialog1.Color;
                userControl11.A_vernier_scale_color = colorDialog1.Color;
            }
            userControl11.Start_pain = true;
        }

        private void button15_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                button15.BackColor = colorDialog1.Color;
                userControl11.B_vernier_scale_color = colorDialog1.Color;
            }
            userControl11.Start_pain = true;
        }

        private void radio_thread_1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void groupBox5_Enter(object sender, EventArgs e)
        {
        }

        private void groupbox_bit_Enter(object sender, EventArgs e)
        {
        }

        private void bit0_CheckedChanged(object sender, EventArgs e)
        {
            // Checkbox bit0 maps to bit 0 of word 3 of the IO trigger map.
            trigger_io_bit_map[3][0] = bit0.Checked;
        }

        private void button18_Click(object sender, EventArgs e)
        {
            int[] array = new int[1];
            // The IO words are refreshed only when the IO trigger type is checked; otherwise
            // trigger_io keeps its previous values. The output word and the trigger type are
            // always rebuilt.
            if (trigger_type_of_io.Checked)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Each map is copied into the one-element int array. The int is then cast to
                    // short, which keeps its low 16 bits, so each word holds one group of sixteen
                    // checkboxes.
                    trigger_io_bit_map[i].CopyTo(array, 0);
                    trigger_io[i] = (short)array[0];
                }
            }
            trigger_io_out_put_bit_map.CopyTo(array, 0);
            trigger_io_out = (short)array[0];
            tri_type_bit_map.CopyTo(array, 0);
            trigger_type = (short)array[0];
            // Hiding the panel ends the dialog; the packed values are stored in fields for later
            // use.
            groupBox5.Visible = false;
        }

        private void button19_Click(object sender, EventArgs e)
        {
            // Cancel path: the panel closes without packing. The maps keep whatever the checkboxes
            // set, and trigger_ch_show re-applies the enabled state from the channel flags.
            groupBox5.Visible = false;
            trigger_ch_show();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // The trigger panel is shown, and each channel's controls are enabled only when its cN
            // flag is 1.
            groupBox5.Visible = true;
            string text;
            string[] array;
            if (c1 == 1)
            {
                radioButton_Tri_ch1.Enabled = true;
                text = Channel1_ComboBox.Text;
                // The radio text is the channel box text before the first full-width opening
                // parenthesis, or the whole text when there is none.
                array = text.Split("（".ToCharArray());
                radioButton_Tri_ch1.Text = array[0];
                TRI_CH1_value.Enabled = true;
                label_tri_ch1.Enabled = true;
                // ShowUnit is indexed from 0 for code 1, so this expects the box index to be at
                // least 1 whenever c1 is 1; code 3, for example, shows ShowUnit[2].
                label_tri_ch1.Text = ShowUnit[Channel1_ComboBox.SelectedIndex - 1];
            }
            else
            {
                radioButton_Tri_ch1.Enabled = false;
                TRI_CH1_value.Enabled = false;
                label_tri_ch1.Enabled = false;
            }
            if (c2 == 1)
            {
                radioButton_Tri_ch2.Enabled = true;
                text = Channel2_ComboBox.Text;
                array = text.Split("（".ToCharArray());
                radioButton_Tri_ch2.Text = array[0];
                TRI_CH2_value.Enabled = true;
                label_tri_ch2.Enabled = true;
                label_tri_ch2.Text = ShowUnit[Channel2_ComboBox.SelectedIndex - 1];
            }
            else
            {
                radioButton_Tri_ch2.Enabled = false;
                TRI_CH2_value.Enabled = false;
                label_tri_ch2.Enabled = false;
            }
            if (c3 == 1)
            {
                radioButton_Tri_ch3.Enabled = true;
                text = Channel3_ComboBox.Text;
                array = text.Split("（".ToCharArray());
                radioButton_Tri_ch3.Text = array[0];
                TRI_CH3_value.Enabled = true;
                label_tri_ch3.Enabled = true;
                label_tri_ch3.Text = ShowUnit[Channel3_ComboBox.SelectedIndex - 1];
            }
            else
            {
                radioButton_Tri_ch3.Enabled = false;
                TRI_CH3_value.Enabled = false;
                label_tri_ch3.Enabled = false;
            }
            if (c4 == 1)
            {
                radioButton_Tri_ch4.Enabled = true;
                text = Channel4_ComboBox.Text;
                array = text.Split("（".ToCharArray());
                radioButton_Tri_ch4.Text = array[0];
                TRI_CH4_value.Enabled = true;
                label_tri_ch4.Enabled = true;
                label_tri_ch4.Text = ShowUnit[Channel4_ComboBox.SelectedIndex - 1];
            }
            else
            {
                radioButton_Tri_ch4.Enabled = false;
                TRI_CH4_value.Enabled = false;
                label_tri_ch4.Enabled = false;
            }
        }

        private void trigger_type_of_io_CheckedChanged(object sender, EventArgs e)
        {
            // Position 0 of the type map records whether the IO trigger is used, and the bit group
            // is usable only while it is checked.
            groupbox_bit.Enabled = trigger_type_of_io.Checked;
            tri_type_bit_map[0] = trigger_type_of_io.Checked;
        }

        private void textBox6_TextChanged(object sender, EventArgs e)
        {
        }

        private void trigger_type_of_son_CheckedChanged(object sender, EventArgs e)
        {
            groupbox_bit_out.Enabled = trigger_type_of_io_out_put.Checked;
            // Position 1 of the type map records the output option. The checked state is read from
            // trigger_type_of_io_out_put, not from a control named after this handler.
            tri_type_bit_map[1] = trigger_type_of_io_out_put.Checked;
        }

        private void bit0_CheckedChanged_1(object sender, EventArgs e)
        {
            // This second handler writes the same element as bit0_CheckedChanged, so either can be
            // wired to bit0.
            trigger_io_bit_map[3][0] = bit0.Checked;
        }

        private void bit1_CheckedChanged(object sender, EventArgs e)
        {
            // Checkboxes bit0 to bit15 fill word 3 in order, bit16 to bit31 fill word 2, and bit32
            // to bit34 fill the first three bits of word 1. For example, bit20 is word 2, bit 4.
            // No checkbox here writes word 0.
            trigger_io_bit_map[3][1] = bit1.Checked;
        }

        private void bit2_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][2] = bit2.Checked;
        }

        private void bit3_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][3] = bit3.Checked;
        }

        private void bit4_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][4] = bit4.Checked;
        }

        private void bit5_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][5] = bit5.Checked;
        }

        private void bit6_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][6] = bit6.Checked;
        }

        private void bit7_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][7] = bit7.Checked;
        }

        private void bit8_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][8] = bit8.Checked;
        }

        private void bit9_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][9] = bit9.Checked;
        }

        private void bit10_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][10] = bit10.Checked;
        }

        private void bit11_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][11] = bit11.Checked;
        }

        private void bit12_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][12] = bit12.Checked;
        }

        private void bit13_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][13] = bit13.Checked;
        }

        private void bit14_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][14] = bit14.Checked;
        }

        private void bit15_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[3][15] = bit15.Checked;
        }

        private void bit16_CheckedChanged(object sender, EventArgs e)
        {
            // From bit16 on, the checkbox number minus 16 gives the bit in word 2: bit16 is bit 0
            // and bit31 is bit 15.
            trigger_io_bit_map[2][0] = bit16.Checked;
        }

        private void bit17_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][1] = bit17.Checked;
        }

        private void bit18_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][2] = bit18.Checked;
        }

        private void bit19_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][3] = bit19.Checked;
        }

        private void bit20_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][4] = bit20.Checked;
        }

        private void bit21_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][5] = bit21.Checked;
        }

        private void bit22_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][6] = bit22.Checked;
        }

        private void bit23_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][7] = bit23.Checked;
        }

        private void bit24_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][8] = bit24.Checked;
        }

        private void bit25_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][9] = bit25.Checked;
        }

        private void bit26_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][10] = bit26.Checked;
        }

        private void bit27_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][11] = bit27.Checked;
        }

        private void bit28_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][12] = bit28.Checked;
        }

        private void bit29_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][13] = bit29.Checked;
        }

        private void bit30_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][14] = bit30.Checked;
        }

        private void bit31_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[2][15] = bit31.Checked;
        }

        private void bit32_CheckedChanged(object sender, EventArgs e)
        {
            // bit32 to bit34 start word 1 at bit 0.
            trigger_io_bit_map[1][0] = bit32.Checked;
        }

        private void bit33_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[1][1] = bit33.Checked;
        }

        private void bit34_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_bit_map[1][2] = bit34.Checked;
        }

        private void Bit_0_CheckedChanged(object sender, EventArgs e)
        {
            // Bit_0 to Bit_8 set bits 0 to 8 of the output map, which button18 packs into
            // trigger_io_out.
            trigger_io_out_put_bit_map[0] = Bit_0.Checked;
        }

        private void Bit_1_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[1] = Bit_1.Checked;
        }

        private void Bit_2_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[2] = Bit_2.Checked;
        }

        private void Bit_3_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[3] = Bit_3.Checked;
        }

        private void Bit_4_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[4] = Bit_4.Checked;
        }

        private void Bit_5_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[5] = Bit_5.Checked;
        }

        private void Bit_6_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[6] = Bit_6.Checked;
        }

        private void Bit_7_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[7] = Bit_7.Checked;
        }

        private void Bit_8_CheckedChanged(object sender, EventArgs e)
        {
            trigger_io_out_put_bit_map[8] = Bit_8.Checked;
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The value snaps to a multiple of 10: 23 becomes 20, 27 becomes 30, and 25 stays at
            // 25. C#'s % keeps the sign, so for negatives the remainder is below 5 and the value
            // moves toward zero: -27 gives remainder -7 and becomes -20.
            int num = trackBar1.Value % 10;
            if (num != 0)
            {
                if (num < 5)
                {
                    trackBar1.Value -= num;
                }
                if (num > 5)
                {
                    trackBar1.Value += 10 - num;
                }
            }
            // The label names the mode from the sign of the snapped value: below zero, zero, or
            // above zero.
            if (trackBar1.Value < 0)
            {
                label4.Text = "前触发(Pre-trigger)";
            }
            if (trackBar1.Value == 0)
            {
                label4.Text = "触发点触发(Trigger point trigger)";
            }
            if (trackBar1.Value > 0)
            {
                label4.Text = "后触发(Delayed trigger)";
            }
            lab_track.Text = trackBar1.Value.ToString();
        }

        private void userControl11_MouseWheel(object sender, MouseEventArgs e)
        {
            int num;
            // Wheel up runs the ladder ... -4, -2, -1, 1, 2, 4 ... 64, and wheel down runs it the
            // other way. Each step doubles or halves x, and a step is refused once x is past 32 or
            // -32, so x stays between -64 and 64.
            if (e.Delta > 0)
            {
                if (x > 32)
                {
                    return;
                }
                num = 2;
                if (x > 0)
                {
                    x *= num;
                }
                else if (x == -1)
                {
                    x = 1;
                    return;
                }
                else
                {
                    x /= num;
                }
            }
            else
            {
                if (x < -32)
                {
                    return;
                }
                num = 2;
                if (x < 0)
                {
                    x *= num;
                }
                else
                {
                    if (x == 1)
                    {
                        x = -1;
                        return;
                    }
                    x /= num;
                }
            }
            // The new factor goes to the control first, and the scale labels are recomputed from
            // it afterwards. Each channel's start label then uses that channel's own scale index.
            userControl11.Multiple = x;
            YChcount();
            userControl11.MultipleExchange();
            userControl11.reset_screen_display_number_index();
            userControl11.paint_function();
            Ch_start_lab_get_value(ref Ch1_Y_labs, userControl11.CH1.Y_START, muy1);
            Ch_start_lab_get_value(ref Ch2_Y_labs, userControl11.CH2.Y_START, muy2);
            Ch_start_lab_get_value(ref Ch3_Y_labs, userControl11.CH3.Y_START, muy3);
            Ch_start_lab_get_value(ref Ch4_Y_labs, userControl11.CH4.Y_START, muy4);
            userControl11.search();
        }

        private void Ch_start_lab_get_value(ref Label[] lab, int value, int muy)
        {
            // Hidden labels are skipped, so lab must have at least six entries even for a channel
            // that is off.
            if (!lab[5].Visible)
            {
                return;
            }
            // The branches test x but scale by the control's Multiple, which the wheel handler has
            // just set equal to x. x = -4 gives value × 4 / Ystretch[muy], and x = 4 gives value /
            // Ystretch[muy] / 4.
            if (x == 0)
            {
                lab[5].Text = (value / Ystretch[muy]).ToString();
                return;
            }
            if (x < 0)
            {
                lab[5].Text = (value * Math.Abs(userControl11.Multiple) / Ystretch[muy]).ToString();
                return;
            }
            lab[5].Text = (value / Ystretch[muy] / Math.Abs(userControl11.Multiple)).ToString();
        }

        private void userControl11_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void Ch_start_lab_display(ref Label[] lab, int start, int mu_index)
        {
            // The centre label is the negated start divided by Ystretch[mu_index], then divided by
            // |Multiple| when Multiple is positive or multiplied by it when negative.
            if (userControl11.Multiple == 0)
            {
                lab[5].Text = (-start / Ystretch[mu_index]).ToString();
            }
            else
            {
                if (userControl11.Multiple > 0)
                {
                    lab[5].Text = (-(start / Ystretch[mu_index]) / Math.Abs(userControl11.Multiple)).ToString();
                }
                if (userControl11.Multiple < 0)
                {
                    lab[5].Text = (-(start / Ystretch[mu_index]) * Math.Abs(userControl11.Multiple)).ToString();
                }
            }
            // Labels 0 to 4 climb above the centre label and labels 6 to 10 fall below it, one
            // scale step apart. With centre 0 and step 2, lab[4] is 2, lab[0] is 10, lab[6] is -2
            // and lab[10] is -10. lab needs eleven entries.
            for (int i = 4; i > -1; i--)
            {
                // The step is the comboBox7 entry text parsed as a float, so every entry must be a
                // plain number in the current culture.
                lab[i].Text = (float.Parse(lab[5].Text) + float.Parse(comboBox7.Items[mu_index].ToString()) * (5 - i)).ToString();
            }
            for (int j = 6; j < 11; j++)
            {
                lab[j].Text = (float.Parse(lab[5].Text) - float.Parse(comboBox7.Items[mu_index].ToString()) * (j - 5)).ToString();
            }
        }

        private void button_auto_scan_Click(object sender, EventArgs e)
        {
        }

        private void filtering_coefficient_bar_Scroll(object sender, EventArgs e)
        {
            // The slider value is shown and passed straight to the control with no scaling.
            label6.Text = filtering_coefficient_bar.Value.ToString();
            userControl11.Filtering_Coefficient = filtering_coefficient_bar.Value;
        }

        private void avg_filtering_coefficient_bar_Scroll(object sender, EventArgs e)
        {
            label8.Text = avg_filtering_coefficient_bar.Value.ToString();
            // Same pattern for the averaging range: shown in label8 and passed unchanged.
            userControl11.Filter_Range = avg_filtering_coefficient_bar.Value;
        }

        private void trigger_type_of_ch_CheckedChanged(object sender, EventArgs e)
        {
            // Position 2 of the type map records whether a channel trigger is used, and the
            // channel group is usable only while it is checked.
            groupBox_ch.Enabled = trigger_type_of_ch.Checked;
            tri_type_bit_map[2] = trigger_type_of_ch.Checked;
        }

        private void trigger_ch_show()
        {
            // Enables or disables each channel's trigger controls from its cN flag, without
            // changing their texts as button17_Click does.
            if (c1 == 1)
            {
                radioButton_Tri_ch1.Enabled = true;
                TRI_CH1_value.Enabled = true;
                label_tri_ch1.Enabled = true;
            }
            else
            {
                radioButton_Tri_ch1.Enabled = false;
                TRI_CH1_value.Enabled = false;
                label_tri_ch1.Enabled = false;
            }
            if (c2 == 1)
            {
                radioButton_Tri_ch2.Enabled = true;
                TRI_CH2_value.Enabled = true;
                label_tri_ch2.Enabled = true;
            }
            else
            {
                radioButton_Tri_ch2.Enabled = false;
                TRI_CH2_value.Enabled = false;
                label_tri_ch2.Enabled = false;
            }
            if (c3 == 1)
            {
                radioButton_Tri_ch3.Enabled = true;
                TRI_CH3_value.Enabled = true;
                label_tri_ch3.Enabled = true;
            }
            else
            {
                radioButton_Tri_ch3.Enabled = false;
                TRI_CH3_value.Enabled = false;
                label_tri_ch3.Enabled = false;
            }
            if (c4 == 1)
            {
                radioButton_Tri_ch4.Enabled = true;
                TRI_CH4_value.Enabled = true;
                label_tri_ch4.Enabled = true;
                return;
            }
            radioButton_Tri_ch4.Enabled = false;
            TRI_CH4_value.Enabled = false;
            label_tri_ch4.Enabled = false;
        }

        private void button_background_colour_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Drawing is paused only while the dialog is open; the new background colour is
                // stored without rebuilding the channel structures.
                button_background_colour.BackColor = colorDialog1.Color;
                userControl11.Background_color = colorDialog1.Color;
            }
            userControl11.Start_pain = true;
        }

        private void button_grid_colour_Click(object sender, EventArgs e)
        {
            userControl11.Start_pain = false;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.SolidColorOnly = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                button_grid_colour.BackColor = colorDialog1.Color;
                userControl11.Grid_color = button_grid_colour.BackColor;
            }
            userControl11.Start_pain = true;
        }

        private void up_tri_CheckedChanged(object sender, EventArgs e)
        {
            // Position 5 of the type map is false when up_tri is checked and true otherwise.
            if (up_tri.Checked)
            {
                tri_type_bit_map[5] = false;
                return;
            }
            tri_type_bit_map[5] = true;
        }

        private void radioButton_Tri_ch1_CheckedChanged(object sender, EventArgs e)
        {
            // Positions 3 and 4 hold the channel number minus one in binary, with position 3 as
            // the ones digit. Channel 1 is 00, channel 2 sets position 3, channel 3 sets position
            // 4, and channel 4 sets both.
            if (radioButton_Tri_ch1.Checked)
            {
                tri_type_bit_map[3] = false;
                tri_type_bit_map[4] = false;
            }
        }

        private void radioButton_Tri_ch2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Tri_ch2.Checked)
            {
                tri_type_bit_map[3] = true;
                tri_type_bit_map[4] = false;
            }
        }

        private void radioButton_Tri_ch3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Tri_ch3.Checked)
            {
                tri_type_bit_map[3] = false;
                tri_type_bit_map[4] = true;
            }
        }

        private void radioButton_Tri_ch4_CheckedChanged(object sender, EventArgs e)
        {
            // Channel 4 is 3, so both positions are set.
            if (radioButton_Tri_ch4.Checked)
            {
                tri_type_bit_map[3] = true;
                tri_type_bit_map[4] = true;
            }
        }

        private void textBox6_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Only integers from 0 to 1000 are kept. Anything else, including text int.Parse
                // rejects, is replaced with "0". An empty box is left empty.
                if (textBox6.Text != null && textBox6.Text != string.Empty)
                {
                    int num = int.Parse(textBox6.Text);
                    if (num > 1000 || num < 0)
                    {
                        // Setting Text here raises TextChanged again with "0", which passes the
                        // check, so the handler does not keep calling itself.
                        textBox6.Text = "0";
                    }
                }
            }
            catch
            {
                textBox6.Text = "0";
            }
        }

        private void label26_Click(object sender, EventArgs e)
        {
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is passed straight to the control's Net_Visible.
            userControl11.Net_Visible = checkBox5.Checked;
        }

        private void userControl11_MouseMove(object sender, MouseEventArgs e)
        {
        }
    }
}
