using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OSC_Function;
using Transmition;
using WindowsFormsControlLibrary1;
using Xunit;
using static Belvovan.Tests.TestSupport;

namespace Belvovan.Tests
{
    /// <summary>
    /// OSC_Function.Form7 as Form1 opens it, talking to the stand-in drive (run under stubs/drive/run,
    /// with EEversion.ini, ChannelValues.xml and libkernel32.so beside the test dll). Modal dialogs
    /// (message boxes, file dialogs) are answered by a timer that runs inside their modal loop.
    /// </summary>
    [Collection("drive")]
    public class OscilloscopeTests
    {
        /// <summary>The link Form1 hands over: drive address 1 at the drive's baud rate (PA52).</summary>
        static Modbus Link()
        {
            var link = new Modbus();
            link.Address = 1;
            link.BaudRate = DriveBaud;
            return link;
        }

        /// <summary>
        /// Form7 on its own UI thread with a message loop, as the program runs it (its plot repaints
        /// without end, so a loop of DoEvents would never return); the test acts through Invoke.
        /// </summary>
        sealed class Screen : IDisposable
        {
            public Form7 Form;
            readonly Thread thread;

            public Screen(Modbus link, int power)
            {
                var shown = new ManualResetEvent(false);
                thread = new Thread(() =>
                {
                    Form = new Form7(link, true, power);
                    Form.Shown += (s, e) => shown.Set();
                    Application.Run(Form);
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                Assert.True(shown.WaitOne(60000), "Form7 did not open");
            }

            public T Do<T>(Func<T> job)
            {
                IAsyncResult call = Form.BeginInvoke(job);
                Assert.True(call.AsyncWaitHandle.WaitOne(60000), "the UI thread did not answer");
                return (T)Form.EndInvoke(call);
            }

            public void Do(Action job)
            {
                Do(() => { job(); return 0; });
            }

            public void Click(string button)
            {
                Do(() => Find<Button>(Form, button).PerformClick());
            }

            public void Until(Func<bool> done, int ms = 30000)
            {
                var watch = Stopwatch.StartNew();
                while (!Do(done) && watch.ElapsedMilliseconds < ms)
                    Thread.Sleep(50);
            }

            public void Dispose()
            {
                Do(() => Form.Close());
                thread.Join(10000);
            }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Channels(Form form, params int[] codes)
        {
            for (int i = 0; i < 4; i++)
                Find<ComboBox>(form, "Channel" + (i + 1) + "_ComboBox").SelectedIndex = codes[i];
        }

        /// <summary>the plot control's buffer of the n-th enabled channel, as text</summary>
        static string[] Samples(Form form, int n)
        {
            var buffers = F<Dictionary<int, ArrayList>>(Find<UserControl1>(form, "userControl11"), "DBuffer");
            if (buffers == null || !buffers.ContainsKey(n))
                return new string[0];
            ArrayList list = buffers[n];
            int count = list.Count;     // the capture threads may still be adding
            return Enumerable.Range(0, count).Select(i => list[i].ToString()).ToArray();
        }

        /// <summary>answers the next modal dialogs in turn; returns the captions seen</summary>
        static List<string> Answer(params Action<Form>[] steps)
        {
            var captions = new List<string>();
            var done = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
                if (dialog == null)
                    return;
                done.Add(dialog);
                captions.Add(dialog.Text);
                steps[captions.Count - 1](dialog);
                if (captions.Count == steps.Length)
                    timer.Stop();
            };
            timer.Start();
            return captions;
        }

        static Action<Form> Press(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        /// <summary>types the file name into a file dialog and presses its Save / Open button</summary>
        static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                var all = All(dialog).ToList();
                all.First(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)all.First(c => c is Button && (c.Text == "Save" || c.Text == "Open"))).PerformClick();
            };
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control k in All(c))
                    yield return k;
            }
        }

        static ToolStripItem Menu(Form form, int item)
        {
            return ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[item];
        }

        [Fact]
        public void Oscilloscope_capture_holds_the_drive_samples_and_save_then_open_gives_them_back()
        {
            string file = Path.Combine(Path.GetTempPath(), "osc-" + Guid.NewGuid() + ".xml");
            using (var ui = new Screen(Link(), 0))
            {
                try
                {
                    // channel codes 9 and 8: the drive samples its live registers 8 (a current that
                    // follows the speed) and 7 (a torque of +300 or -300)
                    ui.Do(() => Channels(ui.Form, 9, 8, 0, 0));
                    ui.Click("button1");
                    ui.Until(() => Samples(ui.Form, 1).Length >= 200);
                    ui.Click("button14");
                    string[] current = ui.Do(() => Samples(ui.Form, 0)), torque = ui.Do(() => Samples(ui.Form, 1));

                    Assert.True(current.Length >= 200, "samples: " + current.Length);
                    // the first block of 10 rows is what the buffer held before the first read
                    Assert.True(current.Skip(10).Distinct().Count() > 1);
                    Assert.All(current.Skip(10), v => Assert.True(float.Parse(v) > 0));
                    float[] levels = torque.Skip(10).Distinct().Select(float.Parse).OrderBy(v => v).ToArray();
                    Assert.Equal(2, levels.Length);
                    Assert.Equal(-levels[0], levels[1]);

                    List<string> saved = ui.Do(() => Answer(FileName(file), Press(DialogResult.OK)));
                    ui.Do(() => Menu(ui.Form, 1).PerformClick());
                    Assert.Equal(new[] { "请选择该文件的保存的路径(Please select the file saved path)", "通道保存(Data saved)" }, ui.Do(() => saved.ToArray()));

                    // the file, saved here with dot decimals, is opened on a comma-decimal machine
                    // (the screen's thread and the threads that read the file)
                    Assert.Contains(current, v => v.Contains("."));
                    CultureInfo comma = new CultureInfo("de-DE"), test = CultureInfo.CurrentCulture, threads = CultureInfo.DefaultThreadCurrentCulture,
                        screen = ui.Do(() => CultureInfo.CurrentCulture);
                    List<string> opened;
                    try
                    {
                        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = comma;
                        ui.Do(() => CultureInfo.CurrentCulture = comma);
                        opened = ui.Do(() => Answer(FileName(file), Press(DialogResult.Yes)));
                        ui.Do(() => Menu(ui.Form, 0).PerformClick());
                        ui.Until(() => Samples(ui.Form, 1).Length >= torque.Length);
                        Thread.Sleep(1000);
                    }
                    finally
                    {
                        CultureInfo.DefaultThreadCurrentCulture = threads;
                        CultureInfo.CurrentCulture = test;
                        ui.Do(() => CultureInfo.CurrentCulture = screen);
                    }
                    Assert.Equal(2, ui.Do(() => opened.Count));
                    Assert.Equal(current, ui.Do(() => Samples(ui.Form, 0)));
                    Assert.Equal(torque, ui.Do(() => Samples(ui.Form, 1)));
                    // drawn at once: the plot shows new frames of the loaded data without another action
                    var plot = Find<PictureBox>(ui.Form, "pictureBox1");
                    System.Drawing.Image shown = ui.Do(() => plot.Image);
                    Thread.Sleep(500);
                    Assert.NotSame(shown, ui.Do(() => plot.Image));

                    // an open whose file dialog is cancelled leaves drawing on
                    List<string> cancelled = ui.Do(() => Answer(Press(DialogResult.Cancel)));
                    ui.Do(() => Menu(ui.Form, 0).PerformClick());
                    Assert.Equal(1, ui.Do(() => cancelled.Count));
                    Assert.True(ui.Do(() => F<bool>(Find<UserControl1>(ui.Form, "userControl11"), "start_paint")), "drawing stays off after the cancelled open");
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void Recorder_with_a_pre_trigger_stops_by_itself_at_the_set_depth_and_a_stop_in_the_oscilloscope_after_it_does_not_throw()
        {
            using (var ui = new Screen(Link(), 4))
            {
                Assert.True(ui.Do(() => Find<Button>(ui.Form, "button13").Visible));
                ui.Click("button13");
                // the switch leaves the first period chosen, as Form7_Load does for the mode it opens in
                Assert.Equal(0, ui.Do(() => Find<ComboBox>(ui.Form, "comboBox2").SelectedIndex));
                ui.Do(() =>
                {
                    Channels(ui.Form, 9, 8, 0, 0);
                    Find<ComboBox>(ui.Form, "comboBox11").Text = "200";
                    Find<TrackBar>(ui.Form, "trackBar1").Value = -20;
                });
                ui.Click("button1");
                Assert.False(ui.Do(() => Find<Button>(ui.Form, "button1").Enabled));

                // nobody presses Stop: the capture thread ends at 200 words and hands back
                ui.Until(() => Find<Button>(ui.Form, "button1").Enabled);
                Assert.True(ui.Do(() => Find<Button>(ui.Form, "button1").Enabled));
                Assert.Equal(100, ui.Do(() => Samples(ui.Form, 0)).Length);
                Assert.Equal(100, ui.Do(() => Samples(ui.Form, 1)).Length);
                Assert.True(ui.Do(() => Samples(ui.Form, 0)).Distinct().Count() > 1);

                // a negative pre-trigger ran no drawing thread; Stop in the oscilloscope must not need one
                ui.Click("button12");
                ui.Click("button14");
                Assert.True(ui.Do(() => Find<Button>(ui.Form, "button1").Enabled));
            }
        }

        [Fact]
        public void Stopping_the_recorder_before_its_depth_also_ends_its_drawing_thread()
        {
            using (var ui = new Screen(Link(), 4))
            {
                ui.Click("button13");
                ui.Do(() =>
                {
                    Channels(ui.Form, 9, 8, 0, 0);
                    Find<ComboBox>(ui.Form, "comboBox11").Text = "50000";
                    Find<TrackBar>(ui.Form, "trackBar1").Value = 0;
                });
                ui.Click("button1");
                ui.Until(() => Samples(ui.Form, 0).Length > 0);
                ui.Click("button14");

                Thread drawing = ui.Do(() => F<Thread>(Find<UserControl1>(ui.Form, "userControl11"), "t2"));
                Assert.True(drawing.Join(5000), "the drawing thread still runs after Stop");
            }
        }

        [Fact]
        public void Y_scale_and_start_act_on_the_checked_channel_and_its_labels_and_its_radio_brings_them_back()
        {
            using (var ui = new Screen(Link(), 0))
            {
                // after a capture the Y axis box is open to the user
                ui.Click("button1");
                ui.Until(() => Samples(ui.Form, 1).Length > 0);
                ui.Click("button14");
                Func<string[]> boxes = () => new[] { Find<ComboBox>(ui.Form, "comboBox7").Text, Find<TextBox>(ui.Form, "Text_start").Text };
                ui.Do(() =>
                {
                    Find<RadioButton>(ui.Form, "CH2_radioButton").Checked = true;
                    Find<ComboBox>(ui.Form, "comboBox7").SelectedIndex = 5;     // 250 a division
                    Find<TextBox>(ui.Form, "Text_start").Text = "10";          // start 100
                });

                // what the plot draws: channel 1 as it was, channel 2 with the new scale and start
                var drawn = ui.Do(() => F<Dictionary<int, CH>>(Find<UserControl1>(ui.Form, "userControl11"), "All_CH"));
                Assert.Equal(new[] { 6, 0, 5, 100 }, new[] { drawn[0].MULRIPLE_Y, drawn[0].Y_START, drawn[1].MULRIPLE_Y, drawn[1].Y_START });
                // channel 2's centre label is -100 px / 0.2 px a unit = -500, its top one five divisions of 250 higher
                Assert.Equal(new[] { "250", "750", "-500" }, ui.Do(() => new[] { "CH1_Start_lab0", "CH2_start_lab0", "CH2_start_lab5" }.Select(n => Find<Label>(ui.Form, n).Text).ToArray()));

                ui.Do(() => Find<RadioButton>(ui.Form, "CH1_radioButton").Checked = true);
                Assert.Equal(new[] { "50", "0" }, ui.Do(boxes));
                ui.Do(() => Find<RadioButton>(ui.Form, "CH2_radioButton").Checked = true);
                Assert.Equal(new[] { "250", "10" }, ui.Do(boxes));
            }
        }

        [Fact]
        public void Four_open_channels_leave_only_periods_four_channels_can_use()
        {
            using (var ui = new Screen(Link(), 0))
            {
                ui.Do(() => Channels(ui.Form, 9, 8, 5, 6));
                // 62.5us a channel; the first period is chosen
                Assert.Equal("250us", ui.Do(() => Find<ComboBox>(ui.Form, "comboBox1").Text));
            }
        }

        [Fact]
        public void A_small_opened_recording_is_drawn_whole_every_time_and_the_axis_and_cursor_boxes_are_enabled()
        {
            // a recording of channels 6 and 8, 500 samples each, at the drive's baud rate
            string file = Path.Combine(Path.GetTempPath(), "osc-" + Guid.NewGuid() + ".xml");
            string samples = string.Concat(Enumerable.Range(0, 500).Select(i => "<index" + i + " paramvalue=\"" + i % 100 + "\" />"));
            File.WriteAllText(file, "<root><struct filestruct=\"ChannelValues\" /><Chcount count=\"2\" /><XUnit unit=\"" + DriveBaud
                + "\" /><YUnit1 unit=\"1\" /><YUnit2 unit=\"1\" /><YUnit3 unit=\"1\" /><YUnit4 unit=\"1\" /><Y1SP sp=\"6\" /><Y2SP sp=\"8\" /><Y3SP sp=\"0\" />"
                + "<Y4SP sp=\"0\" /><CH1>" + samples + "</CH1><CH2>" + samples + "</CH2><CH3 /><CH4 /></root>");
            using (var ui = new Screen(Link(), 0))
            {
                try
                {
                    var plot = Find<UserControl1>(ui.Form, "userControl11");
                    for (int n = 0; n < 5; n++)
                    {
                        ui.Do(() => Answer(FileName(file), Press(DialogResult.Yes)));
                        ui.Do(() => Menu(ui.Form, 0).PerformClick());
                        ui.Until(() => Samples(ui.Form, 1).Length == 500);
                        Thread.Sleep(500);
                        // the screen holds all 500 points of both channels
                        Assert.Equal(new[] { 500, 500, 500 }, ui.Do(() => new[] { F<float[]>(plot, "Screen_X").Length,
                            F<Dictionary<int, ArrayList>>(plot, "SBuffer")[0].Count, F<Dictionary<int, ArrayList>>(plot, "SBuffer")[1].Count }));
                        // the window had no capture: the Y axis, X axis and cursor boxes are open as after Stop
                        Assert.Equal(new[] { true, true, true, true }, ui.Do(() => new[] { "groupBox3", "groupBox4", "groupBox7", "pb5" }.Select(b => Find<Control>(ui.Form, b).Enabled).ToArray()));
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void A_channel_change_shows_or_hides_that_channels_scale_labels_and_zero_marker_as_the_window_opens_them()
        {
            using (var ui = new Screen(Link(), 0))
            {
                // the window opens with channels 6, 8, 0, 0; channel 2 is turned off and channel 3 on
                ui.Do(() => Channels(ui.Form, 6, 0, 5, 0));
                var plot = Find<UserControl1>(ui.Form, "userControl11");
                Assert.Equal(new[] { true, false, true, false, true }, ui.Do(() => new[] { "CH1_Start_lab0", "CH2_start_lab0", "CH3_start_lab0" }
                    .Select(n => Find<Label>(ui.Form, n).Visible).Concat(new[] { F<Label>(plot, "label2").Visible, F<Label>(plot, "label3").Visible }).ToArray()));
            }
        }

        [Fact]
        public void Start_with_every_channel_off_is_refused_and_sends_nothing()
        {
            Modbus link = Link();
            using (var ui = new Screen(link, 0))
            {
                // a marker in the channel word (register 354 = PA base 100 + 254)
                link.start = "pa254";
                Assert.True(link.writeparam(new short[] { 0x0123 }));
                ui.Do(() => Channels(ui.Form, 0, 0, 0, 0));

                List<string> shown = ui.Do(() => Answer(Press(DialogResult.OK)));
                ui.Click("button1");

                Assert.Equal(new[] { "开始(Start)" }, ui.Do(() => shown.ToArray()));
                Assert.True(ui.Do(() => Find<Button>(ui.Form, "button1").Enabled));
                var word = new short[1];
                link.start = "pa254";
                Assert.True(link.readparam(ref word));
                Assert.Equal(0x0123, word[0]);
            }
        }
    }
}
