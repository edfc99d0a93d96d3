/*
 * Checks reading from the radio in three ways: a full read from a RadioStub through the Read
 * screen into the Create table, direct showRecord calls that turn 16-byte records into rows and
 * option settings, and the error path when the chosen port cannot be opened. Row returns columns 1
 * to 4 of a row and leaves out column 0. Each expectation therefore lists the two frequency
 * columns and then the two tone columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADATIX.Tests
{
    public class ReadTests
    {
        static object[] Row(DataGridView grid, int row)
        {
            return new[] { grid[1, row].Value, grid[2, row].Value, grid[3, row].Value, grid[4, row].Value };
        }

        [Fact]
        public void ReadsTheRadiosChannelsAndOptionsIntoTheTable()
        {
            // Starts from 1024 bytes of 0xFF, then overwrites three 16-byte records and four
            // single bytes. Every other byte keeps its 0xFF fill.
            byte[] memory = RadioStub.Blank();
            new byte[] { 0x00, 0x50, 0x45, 0x46, 0x00, 0x50, 0x45, 0x46, 0x9E, 0x02, 0x9E, 0x02, 0x00, 0x2F, 0xA0, 0x00 }.CopyTo(memory, 0x10);
            new byte[] { 0x00, 0x25, 0x79, 0x46, 0x00, 0x25, 0x79, 0x46, 0x13, 0x28, 0x13, 0x28, 0x00, 0x2F, 0xA0, 0x00 }.CopyTo(memory, 0x20);
            new byte[] { 0x50, 0x12, 0x62, 0x46, 0x50, 0x12, 0x62, 0x46, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x2F, 0xA0, 0x00 }.CopyTo(memory, 0x100);
            memory[0x12F] = 0x00;
            memory[0x130] = 3;
            memory[0x134] = 7;
            memory[0x135] = 0;
            using (var radio = new RadioStub(memory))
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => "OK"))
            {
                form.Show();
                form.Get<Label>("labelRead").Call("OnClick", EventArgs.Empty);
                Assert.True(form.Get<Panel>("panelReadRadioInst").Visible);
                form.Get<Button>("buttonNextReadInst").PerformClick();
                var ports = form.Get<ComboBox>("comboBoxReadComPort");
                var threads = new System.Collections.Generic.List<int>();
                // Records the thread of every change to Back's Enabled state. This lets the test
                // require that all such changes happen on the test's own UI thread.
                form.Get<Button>("buttonBack").EnabledChanged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                // The port list's MouseDown handler is invoked with null arguments before the
                // stub's port is chosen by name.
                form.Call("comboBoxReadComPort_MouseDown", ports, null);
                ports.SelectedItem = radio.Port;
                // Waits up to 5 seconds for the Read button to appear, then up to 60 seconds for
                // the read to end on the Create screen.
                Dialogs.Pump(() => form.Get<Button>("buttonRead").Visible, 5);
                form.Get<Button>("buttonRead").PerformClick();
                Dialogs.Pump(() => form.Get<Panel>("panelCreateRadioSettings").Visible, 60);

                // Exactly two boxes are expected, in this order, and both are answered with OK.
                Assert.Equal(new[] { "Congratulations", "Info" }, dialogs.Captions);
                Assert.NotEmpty(threads);
                Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));
                var grid = form.Get<DataGridView>("dataGridView1");
                Assert.Equal(new object[] { "464.55000", "464.55000", "67.0", "67.0" }, Row(grid, 0));
                Assert.Equal(new object[] { "467.92500", "467.92500", "23", "23" }, Row(grid, 1));
                // No record is copied in for row 2, so its all-0xFF bytes must show as four empty
                // cells.
                Assert.Equal(new object[] { "", "", "", "" }, Row(grid, 2));
                // The record copied to 0x100 is expected in row 15, the last channel row.
                Assert.Equal(new object[] { "466.21250", "466.21250", "", "" }, Row(grid, 15));
                Assert.Equal("45", form.Get<ComboBox>("comboBoxTimeOutTime").SelectedItem);
                Assert.Equal("7", form.Get<ComboBox>("comboBoxSquelchLevel").SelectedItem);
                Assert.Equal("Off", form.Get<ComboBox>("comboBoxVoiceAnnounciation").SelectedItem);
                Assert.False(form.Get<CheckBox>("checkBoxBatterySave").Checked);
            }
        }

        [Fact]
        public void DecodesFrequencyToneAndOptionRecords()
        {
            using (var form = new BIZTALK())
            {
                // The form is never shown here. filldata runs first, and showRecord is then fed an
                // address and a 16-byte record directly.
                form.Call("filldata");
                var grid = form.Get<DataGridView>("dataGridView1");
                // In this test, addresses 0x40, 0x50 and 0x60 are expected to land in rows 3, 4
                // and 5.
                form.Call("showRecord", 0x40, new byte[] { 0x50, 0x62, 0x95, 0x46, 0x50, 0x62, 0x95, 0x46, 0xEC, 0x29, 0xEC, 0x29, 0x00, 0x2F, 0xA0, 0x00 });
                // A tone is shown with a dot, as the encoders read it back, whatever the culture.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                form.Call("showRecord", 0x50, new byte[] { 0x50, 0x87, 0x03, 0x46, 0x50, 0x87, 0x03, 0x46, 0xC7, 0x09, 0xC7, 0x09, 0x00, 0x2F, 0xA0, 0x00 });
                // Restored right away so the later calls and the asserts run under the original
                // culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                // An all-0xFF record must leave its row blank.
                form.Call("showRecord", 0x60, RadioStub.Blank().Take(16).ToArray());
                byte[] voice = RadioStub.Blank().Take(16).ToArray();
                voice[15] = 0x02;
                // The records at 0x120 and 0x130 are checked only through the option controls
                // below.
                form.Call("showRecord", 0x120, voice);
                form.Call("showRecord", 0x130, new byte[] { 0, 0xFF, 0xFF, 0xFF, 0, 1, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });

                Assert.Equal(new object[] { "469.56250", "469.56250", "754", "754" }, Row(grid, 3));
                Assert.Equal(new object[] { "460.38750", "460.38750", "250.3", "250.3" }, Row(grid, 4));
                Assert.Equal(new object[] { "", "", "", "" }, Row(grid, 5));
                Assert.Equal("On", form.Get<ComboBox>("comboBoxVoiceAnnounciation").SelectedItem);
                Assert.Equal("Off", form.Get<ComboBox>("comboBoxTimeOutTime").SelectedItem);
                Assert.Equal("off", form.Get<ComboBox>("comboBoxSquelchLevel").SelectedItem);
                Assert.True(form.Get<CheckBox>("checkBoxBatterySave").Checked);
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedLeavesTheReadScreenUsable()
        {
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => "OK"))
            {
                form.Show();
                form.Get<PictureBox>("pictureBoxRead").Call("OnClick", EventArgs.Empty);
                form.Get<Button>("buttonNextReadInst").PerformClick();
                // A device path that does not exist is added by hand, so opening the port fails.
                form.Get<ComboBox>("comboBoxReadComPort").Items.Add("/dev/ttyUSB-missing");
                form.Get<ComboBox>("comboBoxReadComPort").SelectedIndex = 0;
                Dialogs.Pump(() => form.Get<Button>("buttonRead").Visible, 5);
                form.Get<Button>("buttonRead").PerformClick();

                // After the failed open, the port list, Read and Back must all be enabled again
                // and timerRead stopped, so another port can be tried without leaving the screen.
                Assert.Equal(new[] { "COM Port Error" }, dialogs.Captions);
                Assert.True(form.Get<Panel>("panelReadComport").Visible);
                Assert.True(form.Get<ComboBox>("comboBoxReadComPort").Enabled);
                Assert.True(form.Get<Button>("buttonRead").Enabled);
                Assert.True(form.Get<Button>("buttonBack").Enabled);
                Assert.False(form.Get<Timer>("timerRead").Enabled);
            }
        }
    }
}
