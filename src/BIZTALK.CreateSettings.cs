/*
 * Drives the channel-settings step of the BIZTALK form. filldata builds a 16-row channel grid
 * (dataGridView1) and two picker grids of frequency and CTCSS/DCS values. The handlers fill
 * default channels, switch the advanced-settings group in and out, save and print. Both the Save
 * and Next buttons open saveFileDialog1, whose FileOk handler writes the grid as comma-separated
 * lines and then the four advanced settings. filldata's column order (0 channel, 1 frequency, 2
 * hidden TX frequency, 3 tone, 4 hidden TX tone) is what the default filler writes to and the
 * order the save writes out, so filldata must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Asks whether to save before moving on to the program panel. Yes opens saveFileDialog1,
        /// and the FileOk handler writes the file while that dialog is still open. So by the time
        /// ShowDialog returns OK the file exists, and only then do the panels switch. Cancelling
        /// the save dialog keeps the user on this step. No switches without saving. Cancel in the
        /// message box, or closing it, does nothing.
        /// </summary>
        private void pictureCreateNext_Click(object sender, EventArgs e)
        {
            DialogResult answer = MessageBox.Show("Data will not save automatically. Would you like to save? Click YES." + Environment.NewLine + "Click NO to continue without saving or if you already saved.", "Important Note", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (answer == DialogResult.Yes)
            {
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Hides this step and shows the program panel. linkLabelURL is raised so it
                    // stays drawn above the newly visible panel.
                    this.panelCreateRadioSettings.Visible = false;
                    this.panelProgram.Visible = true;
                    linkLabelURL.BringToFront();
                }
            }
            else if (answer == DialogResult.No)
            {
                // Same panel switch as the Yes path, but without writing a file.
                this.panelCreateRadioSettings.Visible = false;
                this.panelProgram.Visible = true;
                linkLabelURL.BringToFront();
            }
        }

        /// <summary>
        /// Returns to the sources panel and empties the channel grid. DataSource is detached first,
        /// then Rows.Clear removes the rows. The columns built by filldata remain.
        /// </summary>
        private void pictureCreateBack_Click(object sender, EventArgs e)
        {
            this.panelSources.Visible = true;
            this.panelCreateRadioSettings.Visible = false;
            this.dataGridView1.DataSource = null;
            this.dataGridView1.Rows.Clear();
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Save button. It clears the grid selection and calls Focus on label6 before the dialog
        /// opens. The file is written by saveFileDialog1_FileOk, not here, so the ShowDialog result
        /// is not needed.
        /// </summary>
        private void pictureCreateSave_Click(object sender, EventArgs e)
        {
            this.dataGridView1.ClearSelection();
            this.label6.Focus();
            this.saveFileDialog1.ShowDialog();

        }

        /// <summary>
        /// Runs when the user confirms a file name, before the dialog closes. e.Cancel is never
        /// set, so the dialog closes afterwards. The file gets a header line of all column header
        /// texts, then one comma-separated line per grid row, then time-out, squelch, voice prompt
        /// and battery save, each on its own line.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // Constructing a StreamWriter from a path creates the file, or overwrites an existing
            // file of that name.
            var writer = new System.IO.StreamWriter(saveFileDialog1.FileName);

            try
            {
                var sb = new StringBuilder();
                var sc = new StringBuilder();
                // SelectedItem is null when a combo box has no selection, so ToString throws and
                // the catch shows the message. These reads come before any write, so the
                // already-created file is left empty in that case.
                string timeOut = comboBoxTimeOutTime.SelectedItem.ToString();
                string squelch = comboBoxSquelchLevel.SelectedItem.ToString();
                string voice = comboBoxVoiceAnnounciation.SelectedItem.ToString();
                // columnsnum is the last column index. A grid with no columns gives -1, which
                // skips both the first header and the loop and writes an empty header line. With
                // filldata's five columns the indices run 0 to 4. The line is then column 0's
                // header followed by ",Frequency (MHz),FreqTX,CTCSS/DCS,CTCSSTX". Hidden columns
                // are included because the loop goes by index, not visibility.
                int columnsnum = dataGridView1.ColumnCount - 1;
                if (columnsnum >= 0) { sc.Append(dataGridView1.Columns[0].HeaderText); }
                for (int column = 1; column <= columnsnum; column++)
                {
                    sc.Append(",");
                    sc.Append(dataGridView1.Columns[column].HeaderText);
                }
                writer.WriteLine(sc.ToString());
                // Writes one line per row, with fields in column order and commas only between
                // them. A null Value appends nothing, so an unset cell becomes an empty field.
                // After the defaults, row 12 gives "13,464.55000,,,": channel, frequency, null
                // FreqTX, empty tone, null CTCSSTX. Rows.Count also counts the new-row placeholder
                // when the grid lets users add rows.
                for (int filerows = 0; filerows <= dataGridView1.Rows.Count - 1; filerows++)
                {
                    for (int filecol = 0; filecol <= dataGridView1.Columns.Count - 1; filecol++)
                    {
                        sb.Append(dataGridView1.Rows[filerows].Cells[filecol].Value);
                        if (filecol != dataGridView1.Columns.Count - 1)
                        { sb.Append(","); }
                    }
                    writer.WriteLine(sb.ToString());
                    // sb is reused for every row, so it must be cleared after each line. Otherwise
                    // each line would also carry all the earlier rows.
                    sb.Clear();
                }
                // Battery save goes to the file as 1 or 0, while the printout shows it as On or
                // Off.
                int batterySave;
                if (checkBoxBatterySave.Checked)
                { batterySave = 1; }
                else
                { batterySave = 0; }


                writer.WriteLine(timeOut);
                writer.WriteLine(squelch);
                writer.WriteLine(voice);
                writer.WriteLine(batterySave);
                writer.Close();

            }
            catch (Exception ex)
            {
                // On any exception the message is shown and the writer closed. Lines written
                // before the failure remain in the file.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                writer.Close();
            }

        }



        /// <summary>
        /// Attaches printDocument1 to printDialog1 so the printer chosen in the dialog applies to
        /// that document. Printing starts only on OK. UseEXDialog selects the extended dialog
        /// style. The page content comes from printDocument1_PrintPage.
        /// </summary>
        private void picturePrint_Click(object sender, EventArgs e)
        {
            printDialog1.Document = printDocument1;
            printDialog1.UseEXDialog = true;

            if (DialogResult.OK == printDialog1.ShowDialog())
            {
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Draws a single page: the channel grid as an image at the top-left corner, then the four
        /// advanced settings as text. HasMorePages stays false, so printing ends after this page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            String timeOut = comboBoxTimeOutTime.SelectedItem.ToString();
            String squelch = comboBoxSquelchLevel.SelectedItem.ToString();
            String voice = comboBoxVoiceAnnounciation.SelectedItem.ToString();
            // bool.ToString yields "True" or "False". The next step maps these to "On" or "Off"
            // for the printout.
            String batterySave = checkBoxBatterySave.Checked.ToString();

            System.Console.WriteLine(batterySave);
            if (batterySave == "True")
            { batterySave = "On"; }
            else
            { batterySave = "Off"; }
            //Bitmap of DataGridView to print.
            Bitmap bm = new Bitmap(this.dataGridView1.Width, this.dataGridView1.Height);
            // The bitmap has the grid control's on-screen size and content. Only what the control
            // currently shows is printed: rows scrolled out of view and hidden columns are not in
            // the image.
            dataGridView1.DrawToBitmap(bm, new Rectangle(0, 0, this.dataGridView1.Width, this.dataGridView1.Height));

            //Formula of printing by Bitmap.
            e.Graphics.DrawImage(bm, 0, 0);
            bm.Dispose();
            Font font = new Font("Times New Roman", 12);
            // Each setting line sits at a fixed y (425, 475, 525, 575), 50 units apart. The units
            // are the page's default hundredths of an inch, inside a rectangle as wide as the
            // printable area. The text falls below the grid image only while the grid is less than
            // 425 units tall.
            e.Graphics.DrawString("Time Out Time = " + timeOut, font, Brushes.Black, new RectangleF(0, 425, printDocument1.DefaultPageSettings.PrintableArea.Width, printDocument1.DefaultPageSettings.PrintableArea.Height));
            e.Graphics.DrawString("Squelch = " + squelch, font, Brushes.Black, new RectangleF(0, 475, printDocument1.DefaultPageSettings.PrintableArea.Width, printDocument1.DefaultPageSettings.PrintableArea.Height));
            e.Graphics.DrawString("Voice Prompt = " + voice, font, Brushes.Black, new RectangleF(0, 525, printDocument1.DefaultPageSettings.PrintableArea.Width, printDocument1.DefaultPageSettings.PrintableArea.Height));
            e.Graphics.DrawString("Battery Save = " + batterySave, font, Brushes.Black, new RectangleF(0, 575, printDocument1.DefaultPageSettings.PrintableArea.Width, printDocument1.DefaultPageSettings.PrintableArea.Height));
            font.Dispose();
        }

        /// <summary>
        /// Fills a standard 16-channel set in column 1 (frequency) and column 3 (tone), leaving
        /// channel numbers and the hidden columns as they are. The same four frequencies repeat in
        /// each block of four rows, and each block gets one tone. Rows 0-3 get 67.0, rows 4-7 get
        /// 82.5, rows 8-11 get 179.9, and rows 12-15 get an empty string. For example, channel 6
        /// (row 5) gets 467.92500 with 82.5. The indexer is [column, row] and needs filldata's 16
        /// rows to exist.
        /// </summary>
        private void pictureCreateDefault_Click(object sender, EventArgs e)
        {

            dataGridView1[1, 0].Value = "464.55000";
            dataGridView1[3, 0].Value = "67.0";
            dataGridView1[1, 1].Value = "467.92500";
            dataGridView1[3, 1].Value = "67.0";
            dataGridView1[1, 2].Value = "467.85000";
            dataGridView1[3, 2].Value = "67.0";
            dataGridView1[1, 3].Value = "467.87500";
            dataGridView1[3, 3].Value = "67.0";
            dataGridView1[1, 4].Value = "464.55000";
            dataGridView1[3, 4].Value = "82.5";
            dataGridView1[1, 5].Value = "467.92500";
            dataGridView1[3, 5].Value = "82.5";
            dataGridView1[1, 6].Value = "467.85000";
            dataGridView1[3, 6].Value = "82.5";
            dataGridView1[1, 7].Value = "467.87500";
            dataGridView1[3, 7].Value = "82.5";
            dataGridView1[1, 8].Value = "464.55000";
            dataGridView1[3, 8].Value = "179.9";
            dataGridView1[1, 9].Value = "467.92500";
            dataGridView1[3, 9].Value = "179.9";
            dataGridView1[1, 10].Value = "467.85000";
            dataGridView1[3, 10].Value = "179.9";
            dataGridView1[1, 11].Value = "467.87500";
            dataGridView1[3, 11].Value = "179.9";
            dataGridView1[1, 12].Value = "464.55000";
            dataGridView1[3, 12].Value = "";
            dataGridView1[1, 13].Value = "467.92500";
            dataGridView1[3, 13].Value = "";
            dataGridView1[1, 14].Value = "467.85000";
            dataGridView1[3, 14].Value = "";
            dataGridView1[1, 15].Value = "467.87500";
            dataGridView1[3, 15].Value = "";

        }

        /// <summary>
        /// Enters the advanced-settings view. It shows groupBox1 on top, hides labels 6-8 and the
        /// default, advanced and back controls, disables save, next, print and the grid, and swaps
        /// in the blurred button images. buttonCreateAdvanced2_Click reverses each of these steps,
        /// so any control changed here must also be restored there.
        /// </summary>
        private void pictureCreateAdvanced_Click(object sender, EventArgs e)
        {
            label6.Visible = false;
            label7.Visible = false;
            label8.Visible = false;
            this.groupBox1.BringToFront();
            this.groupBox1.Visible = true;
            this.pictureCreateDefault.Visible = false;
            this.buttonCreateAdvanced2.Visible = true;
            this.pictureCreateAdvanced.Visible = false;
            this.pictureCreateSave.Enabled = false;
            this.pictureCreateNext.Enabled = false;
            this.pictureCreateBack.Visible = false;
            this.dataGridView1.Enabled = false;
            this.picturePrint.Enabled = false;
            this.pictureCreateSave.Image = Properties.Resources.saveblur;
            this.pictureCreateBack.Image = Properties.Resources.backblur;
            this.pictureCreateNext.Image = Properties.Resources.nextblur;
            this.picturePrint.Image = Properties.Resources.Print_buttonblur;

        }

        /// <summary>
        /// Each hover handler sets its control's text on toolTipAdvanced. Setting it again on later
        /// hovers just replaces the same text.
        /// </summary>
        private void pictureCreateAdvanced_MouseHover(object sender, EventArgs e)
        {

            toolTipAdvanced.SetToolTip(this.pictureCreateAdvanced, "Advanced Settings. They will be set to default if not changed. Click to view and/or make changes.");
        }

        private void label18_MouseHover(object sender, EventArgs e)
        {
            toolTipAdvanced.SetToolTip(this.label18, "The radio will time out after a set amount of time to prevent over use of the radio and battery strain.");
        }

        private void label20_MouseHover(object sender, EventArgs e)
        {
            toolTipAdvanced.SetToolTip(this.label20, "Adjustable mute setting for the radio to block out background noise and weak signals.");
        }

        private void label22_MouseHover(object sender, EventArgs e)
        {
            toolTipAdvanced.SetToolTip(this.label22, "The radio voice prompt will be off or on.");
        }

        private void checkBoxBatterySave_MouseHover(object sender, EventArgs e)
        {
            toolTipAdvanced.SetToolTip(this.checkBoxBatterySave, "Feature used to conserve and extend radio battery life.");
        }

        /// <summary>
        /// Sets the three combo boxes through Text. When the string equals an item's text, the
        /// ComboBox selects that item, which is what save and print read through SelectedItem.
        /// Battery save is not touched here; buttonAdvancedDefault_Click sets it.
        /// </summary>
        private void advancedDefault()
        {
            this.comboBoxTimeOutTime.Text = "120";
            this.comboBoxSquelchLevel.Text = "4";
            this.comboBoxVoiceAnnounciation.Text = "On";
        }

        /// <summary>
        /// Restores all four advanced settings: the combo defaults from advancedDefault, plus
        /// battery save checked, which saves as 1 and prints as On.
        /// </summary>
        private void buttonAdvancedDefault_Click(object sender, EventArgs e)
        {
            advancedDefault();
            checkBoxBatterySave.Checked = true;
        }

        /// <summary>
        /// Leaves the advanced view by reversing pictureCreateAdvanced_Click and restoring the
        /// normal images. pictureCreateDefault's image is also reset here, although entering the
        /// view hid that control rather than blurring it.
        /// </summary>
        private void buttonCreateAdvanced2_Click(object sender, EventArgs e)
        {
            this.groupBox1.SendToBack();
            this.groupBox1.Visible = false;
            this.label6.Visible = true;
            this.label7.Visible = true;
            this.label8.Visible = true;
            this.pictureCreateDefault.Visible = true;
            this.pictureCreateAdvanced.Visible = true;
            this.buttonCreateAdvanced2.Visible = false;
            this.pictureCreateSave.Enabled = true;
            this.pictureCreateNext.Enabled = true;
            this.pictureCreateBack.Visible = true;
            this.picturePrint.Enabled = true;
            this.dataGridView1.Enabled = true;
            this.pictureCreateSave.Image = Properties.Resources.save;
            this.pictureCreateBack.Image = Properties.Resources.back;
            this.pictureCreateNext.Image = Properties.Resources.next;
            this.pictureCreateDefault.Image = Properties.Resources._default;
            this.picturePrint.Image = Properties.Resources.Print_button;

        }

        /// <summary>
        /// Builds the grids for this step. dataGridView1 gets a read-only Channel column holding
        /// "1" to "16" and four button columns in a fixed order. It then fills two header-less
        /// picker grids with the values they offer. Running it on a grid that already has rows adds
        /// 16 more.
        /// </summary>
        private void filldata()
        {
            // On an unbound grid, ColumnCount = 1 creates one text column. Naming it "Channel"
            // lets the next lines reach it by name, and Rows.Add(16) appends 16 empty rows indexed
            // 0 to 15.
            dataGridView1.ColumnCount = 1;
            dataGridView1.Columns[0].Name = "Channel";
            dataGridView1.Columns[0].DataPropertyName = "Channel";
            dataGridView1.Columns["Channel"].ReadOnly = true;
            dataGridView1.Rows.Add(16);
            dataGridView1[0, 0].Value = "1";
            dataGridView1[0, 1].Value = "2";
            dataGridView1[0, 2].Value = "3";
            dataGridView1[0, 3].Value = "4";
            dataGridView1[0, 4].Value = "5";
            dataGridView1[0, 5].Value = "6";
            dataGridView1[0, 6].Value = "7";
            dataGridView1[0, 7].Value = "8";
            dataGridView1[0, 8].Value = "9";
            dataGridView1[0, 9].Value = "10";
            dataGridView1[0, 10].Value = "11";
            dataGridView1[0, 11].Value = "12";
            dataGridView1[0, 12].Value = "13";
            dataGridView1[0, 13].Value = "14";
            dataGridView1[0, 14].Value = "15";
            dataGridView1[0, 15].Value = "16";

            // Button columns draw each cell as a button. DataPropertyName only matters when a data
            // source is bound, while HeaderText is what the save writes into its header line.
            DataGridViewButtonColumn columnFreq = new DataGridViewButtonColumn();
            columnFreq.DataPropertyName = "Frequency (MHz)";
            columnFreq.HeaderText = "Frequency (MHz)";
            dataGridView1.Columns.Add(columnFreq);
            columnFreq.DefaultCellStyle.Format = "0.00000";

            DataGridViewButtonColumn columnFreqTX = new DataGridViewButtonColumn();
            columnFreqTX.DataPropertyName = "FreqTX";
            columnFreqTX.HeaderText = "FreqTX";
            dataGridView1.Columns.Add(columnFreqTX);
            columnFreqTX.DefaultCellStyle.Format = "0.00000";
            // Hidden columns are not drawn, so they are absent from the printed bitmap, but the
            // save still writes them as fields.
            columnFreqTX.Visible = false;

            DataGridViewButtonColumn columnCTCSSDCS = new DataGridViewButtonColumn();
            columnCTCSSDCS.DataPropertyName = "CTCSS/DCS";
            columnCTCSSDCS.HeaderText = "CTCSS/DCS";
            columnCTCSSDCS.ReadOnly = true;
            dataGridView1.Columns.Add(columnCTCSSDCS);
            columnCTCSSDCS.DefaultCellStyle.Format = "0.0";

            DataGridViewButtonColumn columnCTCSSTX = new DataGridViewButtonColumn();
            columnCTCSSTX.DataPropertyName = "CTCSSTX";
            columnCTCSSTX.HeaderText = "CTCSSTX";
            columnCTCSSTX.ReadOnly = true;
            dataGridView1.Columns.Add(columnCTCSSTX);
            columnCTCSSTX.DefaultCellStyle.Format = "0.0";
            columnCTCSSTX.Visible = false;


            // Frequency picker with 6 columns and 10 rows. Values are filled row by row, left to
            // right, in ascending order, with "Clear" in the first cell. The last row fills only
            // columns 0 to 2, so its remaining three cells hold null. BringToFront puts the grid
            // above overlapping controls.
            dataGridViewFreq.ColumnCount = 6;
            dataGridViewFreq.ColumnHeadersVisible = false;
            dataGridViewFreq.RowHeadersVisible = false;
            dataGridViewFreq.RowCount = 10;
            dataGridViewFreq.BringToFront();
            dataGridViewFreq[0, 0].Value = "Clear";
            dataGridViewFreq[1, 0].Value = "461.03750";
            dataGridViewFreq[2, 0].Value = "461.06250";
            dataGridViewFreq[3, 0].Value = "461.08750";
            dataGridViewFreq[4, 0].Value = "461.11250";
            dataGridViewFreq[5, 0].Value = "461.13750";
            dataGridViewFreq[0, 1].Value = "461.16250";
            dataGridViewFreq[1, 1].Value = "461.18750";
            dataGridViewFreq[2, 1].Value = "461.21250";
            dataGridViewFreq[3, 1].Value = "461.23750";
            dataGridViewFreq[4, 1].Value = "461.26250";
            dataGridViewFreq[5, 1].Value = "461.28750";
            dataGridViewFreq[0, 2].Value = "461.31250";
            dataGridViewFreq[1, 2].Value = "461.33750";
            dataGridViewFreq[2, 2].Value = "461.36250";
            dataGridViewFreq[3, 2].Value = "462.76250";
            dataGridViewFreq[4, 2].Value = "462.78750";
            dataGridViewFreq[5, 2].Value = "462.81250";
            dataGridViewFreq[0, 3].Value = "462.83750";
            dataGridViewFreq[1, 3].Value = "462.86250";
            dataGridViewFreq[2, 3].Value = "462.88750";
            dataGridViewFreq[3, 3].Value = "462.91250";
            dataGridViewFreq[4, 3].Value = "464.48750";
            dataGridViewFreq[5, 3].Value = "464.50000";
            dataGridViewFreq[0, 4].Value = "464.51250";
            dataGridViewFreq[1, 4].Value = "464.53750";
            dataGridViewFreq[2, 4].Value = "464.55000";
            dataGridViewFreq[3, 4].Value = "464.56250";
            dataGridViewFreq[4, 4].Value = "466.03750";
            dataGridViewFreq[5, 4].Value = "466.06250";
            dataGridViewFreq[0, 5].Value = "466.08750";
            dataGridViewFreq[1, 5].Value = "466.11250";
            dataGridViewFreq[2, 5].Value = "466.13750";
            dataGridViewFreq[3, 5].Value = "466.16250";
            dataGridViewFreq[4, 5].Value = "466.18750";
            dataGridViewFreq[5, 5].Value = "466.21250";
            dataGridViewFreq[0, 6].Value = "466.23750";
            dataGridViewFreq[1, 6].Value = "466.26250";
            dataGridViewFreq[2, 6].Value = "466.28750";
            dataGridViewFreq[3, 6].Value = "466.31250";
            dataGridViewFreq[4, 6].Value = "466.33750";
            dataGridViewFreq[5, 6].Value = "466.36250";
            dataGridViewFreq[0, 7].Value = "467.76250";
            dataGridViewFreq[1, 7].Value = "467.78750";
            dataGridViewFreq[2, 7].Value = "467.81250";
            dataGridViewFreq[3, 7].Value = "467.83750";
            dataGridViewFreq[4, 7].Value = "467.85000";
            dataGridViewFreq[5, 7].Value = "467.86250";
            dataGridViewFreq[0, 8].Value = "467.87500";
            dataGridViewFreq[1, 8].Value = "467.88750";
            dataGridViewFreq[2, 8].Value = "467.90000";
            dataGridViewFreq[3, 8].Value = "467.91250";
            dataGridViewFreq[4, 8].Value = "467.92500";
            dataGridViewFreq[5, 8].Value = "469.48750";
            dataGridViewFreq[0, 9].Value = "469.51250";
            dataGridViewFreq[1, 9].Value = "469.53750";
            dataGridViewFreq[2, 9].Value = "469.56250";

            // Tone picker with 12 columns and 15 rows, holding two sections. Row 0 is the "CTCSS"
            // heading and row 5 the "DCS" heading. Each section then starts with "Clear" and lists
            // its values row by row. Unfilled cells stay null, such as row 4 from column 3 and row
            // 14 from column 9.
            dataGridViewCTCSS.ColumnCount = 12;
            dataGridViewCTCSS.ColumnHeadersVisible = false;
            dataGridViewCTCSS.RowHeadersVisible = false;
            dataGridViewCTCSS.RowCount = 15;
            dataGridViewCTCSS.BringToFront();
            // The selection is cleared and then the cell at row 1, column 0 (the CTCSS "Clear"
            // entry) is selected. The grid therefore opens with that single cell highlighted
            // rather than the default first cell.
            dataGridViewCTCSS.ClearSelection();
            dataGridViewCTCSS.Rows[1].Cells[0].Selected = true;
            // The bold font is built from the grid's default cell font and set as the style of
            // each heading row, rows 0 and 5, so it applies to every cell in those rows.
            dataGridViewCTCSS.Rows[0].DefaultCellStyle.Font = new Font(dataGridViewCTCSS.DefaultCellStyle.Font, FontStyle.Bold);
            dataGridViewCTCSS.Rows[5].DefaultCellStyle.Font = new Font(dataGridViewCTCSS.DefaultCellStyle.Font, FontStyle.Bold);
            dataGridViewCTCSS[0, 0].Value = "CTCSS";
            dataGridViewCTCSS[0, 1].Value = "Clear";
            dataGridViewCTCSS[1, 1].Value = "67.0";
            dataGridViewCTCSS[2, 1].Value = "71.9";
            dataGridViewCTCSS[3, 1].Value = "74.4";
            dataGridViewCTCSS[4, 1].Value = "77.0";
            dataGridViewCTCSS[5, 1].Value = "79.7";
            dataGridViewCTCSS[6, 1].Value = "82.5";
            dataGridViewCTCSS[7, 1].Value = "85.4";
            dataGridViewCTCSS[8, 1].Value = "88.5";
            dataGridViewCTCSS[9, 1].Value = "91.5";
            dataGridViewCTCSS[10, 1].Value = "94.8";
            dataGridViewCTCSS[11, 1].Value = "97.4";
            dataGridViewCTCSS[0, 2].Value = "100.0";
            dataGridViewCTCSS[1, 2].Value = "103.5";
            dataGridViewCTCSS[2, 2].Value = "107.2";
            dataGridViewCTCSS[3, 2].Value = "110.9";
            dataGridViewCTCSS[4, 2].Value = "114.8";
            dataGridViewCTCSS[5, 2].Value = "118.8";
            dataGridViewCTCSS[6, 2].Value = "123.0";
            dataGridViewCTCSS[7, 2].Value = "127.3";
            dataGridViewCTCSS[8, 2].Value = "131.8";
            dataGridViewCTCSS[9, 2].Value = "136.5";
            dataGridViewCTCSS[10, 2].Value = "141.3";
            dataGridViewCTCSS[11, 2].Value = "146.2";
            dataGridViewCTCSS[0, 3].Value = "151.4";
            dataGridViewCTCSS[1, 3].Value = "156.7";
            dataGridViewCTCSS[2, 3].Value = "162.2";
            dataGridViewCTCSS[3, 3].Value = "167.9";
            dataGridViewCTCSS[4, 3].Value = "173.8";
            dataGridViewCTCSS[5, 3].Value = "179.9";
            dataGridViewCTCSS[6, 3].Value = "186.2";
            dataGridViewCTCSS[7, 3].Value = "192.4";
            dataGridViewCTCSS[8, 3].Value = "203.5";
            dataGridViewCTCSS[9, 3].Value = "210.7";
            dataGridViewCTCSS[10, 3].Value = "218.1";
            dataGridViewCTCSS[11, 3].Value = "225.7";
            dataGridViewCTCSS[0, 4].Value = "233.6";
            dataGridViewCTCSS[1, 4].Value = "241.8";
            dataGridViewCTCSS[2, 4].Value = "250.3";
            dataGridViewCTCSS[0, 5].Value = "DCS";
            dataGridViewCTCSS[0, 6].Value = "Clear";
            dataGridViewCTCSS[1, 6].Value = "23";
            dataGridViewCTCSS[2, 6].Value = "25";
            dataGridViewCTCSS[3, 6].Value = "26";
            dataGridViewCTCSS[4, 6].Value = "31";
            dataGridViewCTCSS[5, 6].Value = "32";
            dataGridViewCTCSS[6, 6].Value = "36";
            dataGridViewCTCSS[7, 6].Value = "43";
            dataGridViewCTCSS[8, 6].Value = "47";
            dataGridViewCTCSS[9, 6].Value = "51";
            dataGridViewCTCSS[10, 6].Value = "53";
            dataGridViewCTCSS[11, 6].Value = "54";
            dataGridViewCTCSS[0, 7].Value = "65";
            dataGridViewCTCSS[1, 7].Value = "71";
            dataGridViewCTCSS[2, 7].Value = "72";
            dataGridViewCTCSS[3, 7].Value = "73";
            dataGridViewCTCSS[4, 7].Value = "74";
            dataGridViewCTCSS[5, 7].Value = "114";
            dataGridViewCTCSS[6, 7].Value = "115";
            dataGridViewCTCSS[7, 7].Value = "116";
            dataGridViewCTCSS[8, 7].Value = "122";
            dataGridViewCTCSS[9, 7].Value = "125";
            dataGridViewCTCSS[10, 7].Value = "131";
            dataGridViewCTCSS[11, 7].Value = "132";
            dataGridViewCTCSS[0, 8].Value = "134";
            dataGridViewCTCSS[1, 8].Value = "143";
            dataGridViewCTCSS[2, 8].Value = "145";
            dataGridViewCTCSS[3, 8].Value = "152";
            dataGridViewCTCSS[4, 8].Value = "155";
            dataGridViewCTCSS[5, 8].Value = "156";
            dataGridViewCTCSS[6, 8].Value = "162";
            dataGridViewCTCSS[7, 8].Value = "165";
            dataGridViewCTCSS[8, 8].Value = "172";
            dataGridViewCTCSS[9, 8].Value = "174";
            dataGridViewCTCSS[10, 8].Value = "205";
            dataGridViewCTCSS[11, 8].Value = "212";
            dataGridViewCTCSS[0, 9].Value = "223";
            dataGridViewCTCSS[1, 9].Value = "225";
            dataGridViewCTCSS[2, 9].Value = "226";
            dataGridViewCTCSS[3, 9].Value = "243";
            dataGridViewCTCSS[4, 9].Value = "244";
            dataGridViewCTCSS[5, 9].Value = "245";
            dataGridViewCTCSS[6, 9].Value = "246";
            dataGridViewCTCSS[7, 9].Value = "251";
            dataGridViewCTCSS[8, 9].Value = "252";
            dataGridViewCTCSS[9, 9].Value = "255";
            dataGridViewCTCSS[10, 9].Value = "261";
            dataGridViewCTCSS[11, 9].Value = "263";
            dataGridViewCTCSS[0, 10].Value = "265";
            dataGridViewCTCSS[1, 10].Value = "266";
            dataGridViewCTCSS[2, 10].Value = "271";
            dataGridViewCTCSS[3, 10].Value = "274";
            dataGridViewCTCSS[4, 10].Value = "306";
            dataGridViewCTCSS[5, 10].Value = "311";
            dataGridViewCTCSS[6, 10].Value = "315";
            dataGridViewCTCSS[7, 10].Value = "325";
            dataGridViewCTCSS[8, 10].Value = "331";
            dataGridViewCTCSS[9, 10].Value = "332";
            dataGridViewCTCSS[10, 10].Value = "343";
            dataGridViewCTCSS[11, 10].Value = "346";
            dataGridViewCTCSS[0, 11].Value = "351";
            dataGridViewCTCSS[1, 11].Value = "356";
            dataGridViewCTCSS[2, 11].Value = "364";
            dataGridViewCTCSS[3, 11].Value = "365";
            dataGridViewCTCSS[4, 11].Value = "371";
            dataGridViewCTCSS[5, 11].Value = "411";
            dataGridViewCTCSS[6, 11].Value = "412";
            dataGridViewCTCSS[7, 11].Value = "413";
            dataGridViewCTCSS[8, 11].Value = "423";
            dataGridViewCTCSS[9, 11].Value = "431";
            dataGridViewCTCSS[10, 11].Value = "432";
            dataGridViewCTCSS[11, 11].Value = "445";
            dataGridViewCTCSS[0, 12].Value = "446";
            dataGridViewCTCSS[1, 12].Value = "452";
            dataGridViewCTCSS[2, 12].Value = "454";
            dataGridViewCTCSS[3, 12].Value = "455";
            dataGridViewCTCSS[4, 12].Value = "462";
            dataGridViewCTCSS[5, 12].Value = "464";
            dataGridViewCTCSS[6, 12].Value = "465";
            dataGridViewCTCSS[7, 12].Value = "466";
            dataGridViewCTCSS[8, 12].Value = "503";
            dataGridViewCTCSS[9, 12].Value = "506";
            dataGridViewCTCSS[10, 12].Value = "516";
            dataGridViewCTCSS[11, 12].Value = "523";
            dataGridViewCTCSS[0, 13].Value = "526";
            dataGridViewCTCSS[1, 13].Value = "532";
            dataGridViewCTCSS[2, 13].Value = "546";
            dataGridViewCTCSS[3, 13].Value = "565";
            dataGridViewCTCSS[4, 13].Value = "606";
            dataGridViewCTCSS[5, 13].Value = "612";
            dataGridViewCTCSS[6, 13].Value = "624";
            dataGridViewCTCSS[7, 13].Value = "627";
            dataGridViewCTCSS[8, 13].Value = "631";
            dataGridViewCTCSS[9, 13].Value = "632";
            dataGridViewCTCSS[10, 13].Value = "654";
            dataGridViewCTCSS[11, 13].Value = "662";
            dataGridViewCTCSS[0, 14].Value = "664";
            dataGridViewCTCSS[1, 14].Value = "703";
            dataGridViewCTCSS[2, 14].Value = "712";
            dataGridViewCTCSS[3, 14].Value = "723";
            dataGridViewCTCSS[4, 14].Value = "731";
            dataGridViewCTCSS[5, 14].Value = "732";
            dataGridViewCTCSS[6, 14].Value = "734";
            dataGridViewCTCSS[7, 14].Value = "743";
            dataGridViewCTCSS[8, 14].Value = "754";

        }

    }
}
