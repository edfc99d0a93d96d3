/*
 * Drives the Create screen of a shown BIZTALK form end to end. The tests save a table to a file
 * and load it back, refuse a file too short for a table, fill cells from the frequency and tone
 * pickers, and render the print page onto a bitmap. Private controls and handlers are reached by
 * name through FormDriver's Get and Call. A Dialogs instance answers the modal boxes, and its
 * recorded captions show which boxes appeared and in what order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QUADATIX.Tests
{
    public class CreateTests
    {
        static string[] Table(DataGridView grid)
        {
            // Flattens each row to its cell values joined by commas. Convert.ToString turns a null
            // cell into an empty string, so null and "" cells compare equal.
            return grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        [Fact]
        public void ASavedTableLoadsBackCellForCellWithItsOptions()
        {
            // GetTempFileName creates the empty file, and the same path is used for the save and
            // for the later open.
            string file = Path.GetTempFileName();
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => "Open") { FileName = file })
            {
                form.Show();
                form.Get<Label>("labelCreate").Call("OnClick", EventArgs.Empty);
                Assert.True(form.Get<Panel>("panelCreateRadioSettings").Visible);
                var grid = form.Get<DataGridView>("dataGridView1");
                // The test starts from the default table, then empties one frequency cell and sets
                // one CTCSS/DCS cell to 754. The round trip therefore covers both a blank and an
                // edited value.
                form.Get<PictureBox>("pictureCreateDefault").Call("OnClick", EventArgs.Empty);
                grid[1, 12].Value = ""; grid[3, 1].Value = "754";
                form.Get<ComboBox>("comboBoxTimeOutTime").SelectedItem = "Off";
                form.Get<ComboBox>("comboBoxSquelchLevel").SelectedItem = "9";
                form.Get<ComboBox>("comboBoxVoiceAnnounciation").SelectedItem = "Off";
                form.Get<CheckBox>("checkBoxBatterySave").Checked = false;
                string[] saved = Table(grid);
                form.Get<SaveFileDialog>("saveFileDialog1").FileName = file;
                // The FileOk handler is invoked directly with the path already in saveFileDialog1.
                // No save dialog opens, and Dialogs records nothing for it.
                form.Call("saveFileDialog1_FileOk", form, new CancelEventArgs());
                // Past the first 17 lines, the file must end with exactly the four option values
                // in the order they were set above, with the cleared check box written as 0.
                Assert.Equal(new[] { "Off", "9", "Off", "0" }, File.ReadAllLines(file).Skip(17));

                form.Get<PictureBox>("pictureCreateBack").Call("OnClick", EventArgs.Empty);
                // Going back and running buttonAdvancedDefault_Click before the load means the
                // option values checked below must come from the file, not from what was left on
                // the form.
                form.Call("buttonAdvancedDefault_Click", form, EventArgs.Empty);
                form.Get<Label>("labelLoad").Call("OnClick", EventArgs.Empty);

                // Exactly one box, the Open dialog, is expected, so a valid file raises no error
                // box.
                Assert.Equal(new[] { "Open" }, dialogs.Captions);
                Assert.True(form.Get<Panel>("panelCreateRadioSettings").Visible);
                Assert.Equal(saved, Table(grid));
                Assert.Equal("Off", form.Get<ComboBox>("comboBoxTimeOutTime").SelectedItem);
                Assert.Equal("9", form.Get<ComboBox>("comboBoxSquelchLevel").SelectedItem);
                Assert.Equal("Off", form.Get<ComboBox>("comboBoxVoiceAnnounciation").SelectedItem);
                Assert.False(form.Get<CheckBox>("checkBoxBatterySave").Checked);
            }
            File.Delete(file);
        }

        [Fact]
        public void AFileTooShortForATableIsRefusedWithAMessage()
        {
            string file = Path.GetTempFileName();
            // A header and a single channel row give too few lines for a full table.
            File.WriteAllLines(file, new[] { "Channel,Frequency (MHz),FreqTX,CTCSS/DCS,CTCSSTX", "1,464.55000,464.55000,67.0,67.0" });
            using (var form = new BIZTALK())
            using (var dialogs = new Dialogs(caption => caption == "Error" ? "OK" : "Open") { FileName = file })
            {
                form.Show();
                form.Get<Label>("labelLoad").Call("OnClick", EventArgs.Empty);

                // The Open dialog is followed by an Error box, and the screen stays on the sources
                // panel instead of moving to the table.
                Assert.Equal(new[] { "Open", "Error" }, dialogs.Captions);
                Assert.True(form.Get<Panel>("panelSources").Visible);
                Assert.False(form.Get<Panel>("panelCreateRadioSettings").Visible);
            }
            File.Delete(file);
        }

        [Fact]
        public void APickerChoiceFillsTheClickedCellAndClearEmptiesIt()
        {
            using (var form = new BIZTALK())
            {
                form.Show();
                form.Get<PictureBox>("pictureBoxCreate").Call("OnClick", EventArgs.Empty);
                var grid = form.Get<DataGridView>("dataGridView1");
                var frequencies = form.Get<DataGridView>("dataGridViewFreq");
                var tones = form.Get<DataGridView>("dataGridViewCTCSS");

                // CurrentCell is set as well as raising the click, matching the state a real click
                // on the cell leaves behind.
                grid.CurrentCell = grid[1, 2];
                form.Call("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, 2));
                Assert.True(frequencies.Visible);
                // Picking cell (2, 4) of the frequency picker is expected to write 464.55000 into
                // the clicked grid cell and close the picker.
                form.Call("dataGridViewFreq_CellClick", frequencies, new DataGridViewCellEventArgs(2, 4));
                Assert.False(frequencies.Visible);
                Assert.Equal("464.55000", grid[1, 2].Value);
                // A channel number or a row header opens no picker and leaves the buttons working.
                form.Call("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 2));
                Assert.True(form.Get<PictureBox>("pictureCreateNext").Enabled);
                form.Call("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(-1, 2));
                Assert.True(form.Get<PictureBox>("pictureCreateNext").Enabled);
                // Neither picker may be left open by the column 0 click or the row header click.
                Assert.False(frequencies.Visible || tones.Visible);

                grid.CurrentCell = grid[3, 2];
                form.Call("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(3, 2));
                Assert.True(tones.Visible);
                // Tone picker cell (2, 9) is expected to give 226, and the later pick of cell (0,
                // 1) empties the grid cell to an empty string.
                form.Call("dataGridViewCTCSS_CellClick", tones, new DataGridViewCellEventArgs(2, 9));
                Assert.Equal("226", grid[3, 2].Value);
                form.Call("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(3, 2));
                form.Call("dataGridViewCTCSS_CellClick", tones, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal("", grid[3, 2].Value);

                form.Call("dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, 2));
                // A click on column header 1 (row -1) while the frequency picker is open must
                // close it and leave Save enabled.
                form.Call("dataGridView1_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.False(frequencies.Visible);
                Assert.True(form.Get<PictureBox>("pictureCreateSave").Enabled);
            }
        }

        [Fact]
        public void ThePrintedPageHoldsTheTableAndTheOptionLines()
        {
            // 850×1100 is a letter page in print units of hundredths of an inch, and it is passed
            // as both the margin bounds and the page bounds.
            using (var form = new BIZTALK())
            using (var page = new Bitmap(850, 1100))
            using (var graphics = Graphics.FromImage(page))
            {
                form.Show();
                form.Get<PictureBox>("pictureBoxCreate").Call("OnClick", EventArgs.Empty);
                form.Get<PictureBox>("pictureCreateDefault").Call("OnClick", EventArgs.Empty);
                var grid = form.Get<DataGridView>("dataGridView1");
                graphics.Clear(Color.White);
                // PrintPage is invoked directly, so the page is drawn straight onto the bitmap
                // with no printer or preview involved.
                form.Call("printDocument1_PrintPage", form, new PrintPageEventArgs(graphics, new Rectangle(0, 0, 850, 1100), new Rectangle(0, 0, 850, 1100), new PageSettings()));

                using (var table = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(table, new Rectangle(0, 0, grid.Width, grid.Height));
                    // Every 7th pixel in each direction must match the grid's own rendering, so
                    // the table is expected to be drawn unscaled at the page's top-left corner.
                    for (int x = 0; x < grid.Width; x += 7)
                    {
                        for (int y = 0; y < grid.Height; y += 7) { Assert.Equal(table.GetPixel(x, y), page.GetPixel(x, y)); }
                    }
                }
                // Each option line must leave a dark pixel (brightness under 0.5) somewhere in a
                // 300×20 band starting at these heights, which are 50 pixels apart. On a page
                // cleared to white, that means something was drawn there.
                foreach (int top in new[] { 425, 475, 525, 575 })
                {
                    bool ink = Enumerable.Range(0, 300).Any(x => Enumerable.Range(top, 20).Any(y => page.GetPixel(x, y).GetBrightness() < 0.5));
                    Assert.True(ink, "option line at " + top);
                }
            }
        }
    }
}
