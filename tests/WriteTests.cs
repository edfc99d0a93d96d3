/*
 * Drives the main form against simulated radios and checks the bytes each write leaves in a stub's
 * memory. Record builds the 16-byte image a channel should have, and Channel cuts the same slice
 * from memory, so assertions compare whole records. One test walks the wizard to write two radios
 * in turn. The others call connect and the per-channel send methods directly, or break the port to
 * check error handling.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADATIX.Tests
{
    public class WriteTests
    {
        /// <summary>
        /// Send methods in channel order: entry n-1 writes grid row n-1 to channel n and labels
        /// failure messages.
        /// </summary>
        static readonly string[] Encoders = { "sendChOne", "sendChTwo", "sendChThree", "sendChFour", "sendChFive", "sendChSix", "sendChSeven", "sendChEight",
            "sendChNine", "sendChTen", "sendChEleven", "sendChTwelve", "sendChThirteen", "sendChFourteen", "sendChFifteen", "sendChSixteen" };

        // A channel's record as shared/JOBS.md lays it out.
        static byte[] Record(string frequency, string tone)
        {
            byte[] bcd = { 0xFF, 0xFF, 0xFF, 0xFF };
            if (frequency != "")
            {
                string digits = frequency.Replace(".", "");
                // Digit pairs are read from the right as hex, so each byte holds two decimal
                // digits, low pair first: 464.55000 gives 46455000 and bytes 00 50 45 46. Exactly
                // eight digits are needed, hence the leading zero below 100 MHz.
                bcd = Enumerable.Range(0, 4).Select(i => Convert.ToByte(digits.Substring(6 - 2 * i, 2), 16)).ToArray();
            }
            // Dotted tones are tenths of a hertz (67.0 gives 670, 0x029E); undotted ones are octal
            // plus 0x2800 (226 is 150, giving 0x2896); an empty tone gives 0xFFFF. Codes are
            // stored low byte first.
            int code = tone == "" ? 0xFFFF : tone.Contains(".") ? (int)Math.Round(double.Parse(tone, CultureInfo.InvariantCulture) * 10) : Convert.ToInt32(tone, 8) + 0x2800;
            byte[] t = { (byte)code, (byte)(code >> 8) };
            // Frequency and tone each appear twice, then four fixed bytes end the record.
            return bcd.Concat(bcd).Concat(t).Concat(t).Concat(new byte[] { 0x00, 0x2F, 0xA0, 0x00 }).ToArray();
        }

        static byte[] Channel(byte[] memory, int n)
        {
            return memory.Skip(0x10 * n).Take(16).ToArray();
        }

        static bool Wait(Func<bool> done)
        {
            // Returns the condition's own final value, so a timeout surfaces as a failed
            // assertion.
            Dialogs.Pump(done, 5);
            return done();
        }

        /// <summary>
        /// Counts More? prompts in the two-radio test: the first gets Yes so a second radio is
        /// written, later ones get No.
        /// </summary>
        static int moreAnswers;

        [Fact]
        public void WritesTheTableAndOptionsToOneRadioAfterAnother()
        {
            // The answer function picks each dialog's reply by caption; Important Note is declined
            // with No.
            using (var first = new RadioStub(RadioStub.Blank()))
            using (var second = new RadioStub(RadioStub.Blank()))
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => caption == "Important Note" ? "No" : caption == "More?" ? (moreAnswers++ == 0 ? "Yes" : "No") : "OK"))
            {
                form.Show();
                form.Call("filldata");
                var grid = form.Get<DataGridView>("dataGridView1");
                // Column 1 is frequency and column 3 is tone; grid row r becomes channel r+1, and
                // row 2 stays empty to check an unused channel.
                grid[1, 0].Value = "464.55000"; grid[3, 0].Value = "67.0";
                grid[1, 1].Value = "467.92500"; grid[3, 1].Value = "226";
                grid[1, 15].Value = "462.56250";
                form.Get<ComboBox>("comboBoxTimeOutTime").SelectedItem = "90";
                form.Get<ComboBox>("comboBoxSquelchLevel").SelectedItem = "3";
                form.Get<ComboBox>("comboBoxVoiceAnnounciation").SelectedItem = "Off";
                form.Get<CheckBox>("checkBoxBatterySave").Checked = false;
                form.Get<Panel>("panelSources").Visible = false;
                form.Get<Panel>("panelCreateRadioSettings").Visible = true;

                // These steps advance from the settings screen through the program screen to the
                // port screen; OnClick is reached by name since it is protected.
                form.Get<PictureBox>("pictureCreateNext").Call("OnClick", EventArgs.Empty);
                form.Get<Label>("labelProgram").Call("OnClick", EventArgs.Empty);
                form.Get<Button>("buttonWriteInstNext").PerformClick();
                var ports = form.Get<ComboBox>("comboBoxWriteComport");
                var write = form.Get<Button>("buttonWriteComportWrite");
                foreach (var radio in new[] { first, second })
                {
                    form.Call("comboBoxWriteComport_MouseDown", ports, null);
                    ports.SelectedItem = radio.Port;
                    Dialogs.Pump(() => write.Visible && write.Enabled, 5);
                    write.PerformClick();
                    // The write runs on timerWrite, so the test waits for it to stop, then for the
                    // More? answer to reopen the port screen or, after the second radio, show the
                    // final panel.
                    Dialogs.Pump(() => !form.Get<Timer>("timerWrite").Enabled, 70);
                    Dialogs.Pump(() => write.Visible || form.Get<Panel>("panelFinal").Visible, 5);

                    byte[] memory = radio.Memory;
                    Assert.Equal(Record("464.55000", "67.0"), Channel(memory, 1));
                    Assert.Equal(Record("467.92500", "226"), Channel(memory, 2));
                    Assert.Equal(Record("", ""), Channel(memory, 3));
                    Assert.Equal(Record("462.56250", ""), Channel(memory, 16));
                    // Bytes after the last channel must match the values the options chosen above
                    // produce.
                    Assert.Equal(0x00, memory[0x12F]);
                    Assert.Equal(new byte[] { 6, 0x0A, 0, 0, 3, 0 }, memory.Skip(0x130).Take(6).ToArray());
                }
                // The first More? is answered Yes and the second No, so each radio was written
                // once.
                Assert.Equal(new[] { "Important Note", "More?", "Info", "More?", "Thank you" }, dialogs.Captions);
                Assert.True(form.Get<Panel>("panelFinal").Visible);

                form.Get<Label>("labelFinalExit").Call("OnClick", EventArgs.Empty);
                Assert.False(form.Visible);
                // Exiting hides the form and leaves one CloseSplash form open, which is disposed
                // here so it does not outlive the test.
                Form splash = Application.OpenForms.Cast<Form>().Single(f => f is CloseSplash);
                splash.Dispose();
            }
        }

        [Fact]
        public void EveryEncoderSendsEveryPickerToneAndAnEmptyCell()
        {
            // Bypasses the wizard: serialPort1 is opened on the stub and connect is called, then
            // each send method is driven directly.
            using (var radio = new RadioStub(RadioStub.Blank()))
            using (var form = new BIZTALK())
            {
                form.Call("filldata");
                var grid = form.Get<DataGridView>("dataGridView1");
                // Every tone the picker offers, minus its header and Clear cells, plus an empty
                // string for no tone.
                var tones = form.Get<DataGridView>("dataGridViewCTCSS").Rows.Cast<DataGridViewRow>()
                    .SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Select(cell => cell.Value as string)
                    .Where(v => v != null && v != "CTCSS" && v != "DCS" && v != "Clear").Concat(new[] { "" }).ToList();
                var port = form.Get<SerialPort>("serialPort1");
                port.PortName = radio.Port;
                port.Open();
                form.Call("connect", null, EventArgs.Empty);
                foreach (string tone in tones)
                {
                    for (int row = 0; row < 16; row++)
                    {
                        // Row 5 has no frequency, so channel 6 gets FF frequency bytes yet keeps
                        // the tone.
                        grid[1, row].Value = row == 5 ? "" : "462.56250";
                        grid[3, row].Value = tone;
                    }
                    foreach (string encoder in Encoders) { form.Call(encoder, null, EventArgs.Empty); }
                    for (int n = 1; n <= 16; n++)
                    {
                        byte[] expected = Record(n == 6 ? "" : "462.56250", tone);
                        // Polls until the record matches or the limit passes; the message shows
                        // the bytes found.
                        Assert.True(Wait(() => Channel(radio.Memory, n).SequenceEqual(expected)), Encoders[n - 1] + " tone '" + tone + "': " + BitConverter.ToString(Channel(radio.Memory, n)));
                    }
                    port.DiscardInBuffer();
                }
                port.Close();
            }
        }

        [Fact]
        public void EveryEncoderSendsFrequenciesBelow100AndUnlistedTonesInACommaCulture()
        {
            // Saved and restored in finally, so a failed assertion cannot leave de-DE set for
            // later tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (var radio = new RadioStub(RadioStub.Blank()))
            using (var form = new BIZTALK())
            {
                // de-DE writes decimals with a comma; the dotted grid values must still be read
                // correctly.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    form.Call("filldata");
                    var grid = form.Get<DataGridView>("dataGridView1");
                    var port = form.Get<SerialPort>("serialPort1");
                    port.PortName = radio.Port;
                    port.Open();
                    form.Call("connect", null, EventArgs.Empty);
                    for (int row = 0; row < 16; row++)
                    {
                        grid[1, row].Value = "64.55000";
                        grid[3, row].Value = row % 2 == 0 ? "25.0" : "409.6";
                    }
                    foreach (string encoder in Encoders) { form.Call(encoder, null, EventArgs.Empty); }
                    for (int n = 1; n <= 16; n++)
                    {
                        // Grid row 0 is channel 1, so odd channels carry 25.0 (code 250) and even
                        // ones 409.6 (code 4096); 064.55000 gives bytes 00 50 45 06.
                        byte[] expected = Record("064.55000", n % 2 == 1 ? "25.0" : "409.6");
                        Assert.True(Wait(() => Channel(radio.Memory, n).SequenceEqual(expected)), Encoders[n - 1] + ": " + BitConverter.ToString(Channel(radio.Memory, n)));
                    }

                    // A frequency of 1000 MHz or more, or a negative tone, has no place in a channel: nothing is sent.
                    grid[1, 0].Value = "1000.00000";
                    grid[3, 1].Value = "-67.0";
                    foreach (string encoder in new[] { "sendChOne", "sendChTwo" })
                    {
                        // Call invokes by reflection, so the FormatException arrives wrapped in a
                        // TargetInvocationException.
                        var error = Assert.Throws<System.Reflection.TargetInvocationException>(() => form.Call(encoder, null, EventArgs.Empty));
                        Assert.IsType<FormatException>(error.InnerException);
                    }
                    port.Close();
                    // Channel 1 keeps its earlier record, showing the rejected values were not
                    // written.
                    Assert.Equal(Record("064.55000", "25.0"), Channel(radio.Memory, 1));
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void ARadioLostDuringTheWriteStopsItWithAnError()
        {
            // No using block: the stub is disposed partway through the write to cut the radio off.
            var radio = new RadioStub(RadioStub.Blank());
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => "OK"))
            {
                form.Show();
                form.Call("filldata");
                form.Get<Panel>("panelSources").Visible = false;
                form.Get<Panel>("panelWriteComport").Visible = true;
                var ports = form.Get<ComboBox>("comboBoxWriteComport");
                var write = form.Get<Button>("buttonWriteComportWrite");
                form.Call("comboBoxWriteComport_MouseDown", ports, null);
                ports.SelectedItem = radio.Port;
                Dialogs.Pump(() => write.Visible && write.Enabled, 5);
                write.PerformClick();
                Dialogs.Pump(() => false, 3);
                radio.Dispose();
                Dialogs.Pump(() => dialogs.Captions.Count > 0, 10);

                // One error dialog appears, then the timer is stopped and the write controls are
                // enabled again for a retry or going back.
                Assert.Equal(new[] { "Write Error" }, dialogs.Captions);
                Assert.False(form.Get<Timer>("timerWrite").Enabled);
                Assert.False(form.Get<ProgressBar>("progressBarWriteComport").Visible);
                Assert.True(write.Enabled);
                Assert.True(form.Get<Button>("buttonWriteComportBack").Enabled);
                Assert.True(ports.Enabled);
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedLeavesTheWriteScreenUsable()
        {
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => "OK"))
            {
                form.Show();
                form.Get<Panel>("panelSources").Visible = false;
                form.Get<Panel>("panelWriteComport").Visible = true;
                form.Get<ComboBox>("comboBoxWriteComport").Items.Add("/dev/ttyUSB-missing");
                form.Get<ComboBox>("comboBoxWriteComport").SelectedIndex = 0;
                Dialogs.Pump(() => form.Get<Button>("buttonWriteComportWrite").Visible, 5);
                form.Get<Button>("buttonWriteComportWrite").PerformClick();

                // The dialog appears during the click itself, so captions can be checked without
                // pumping.
                Assert.Equal(new[] { "COM port Error" }, dialogs.Captions);
                Assert.False(form.Get<Timer>("timerWrite").Enabled);
                Assert.False(form.Get<ProgressBar>("progressBarWriteComport").Visible);
                Assert.True(form.Get<Button>("buttonWriteComportBack").Enabled);
                Assert.True(form.Get<Panel>("panelWriteComport").Visible);
            }
        }
    }
}
