/*
 * Drives a Windows Forms wizard that switches between panels to read settings from a radio over a
 * serial port, build settings in a grid, or load them from a comma-separated file. Loading fills a
 * DataTable from the first 17 lines of the file and four more controls from the next four lines,
 * then binds the table to dataGridView1 by column position. Reading opens serialPort1 with fixed
 * settings, attaches serialPort1_DataReceived and starts timerRead, whose ticks move progressBar1
 * to 100 before the wizard goes on to the settings panel. The byte-sending helpers each write one
 * fixed frame, and spSendData runs them in a set order with 200 ms gaps.
 */
using QUADATIX.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Data;



namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Builds the designer controls first, because advancedDefault and the check box below both
        /// use them. Battery save starts checked, and the last line of a loaded file can later
        /// clear it.
        /// </summary>
        public BIZTALK()
        {
            InitializeComponent();
            advancedDefault();
            // This default holds until a file load or a user action changes it.
            checkBoxBatterySave.Checked = true;
        }

        private void pictureBoxLoad_Click(object sender, EventArgs e)
        {
            filldata();
            // With auto-generation off, the grid keeps only its designer columns. They are bound
            // to the table further down by setting DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // This reader supplies only the header line. Each later line comes from a new
                // File.ReadLines pass over the same file, so the reader is closed explicitly on
                // both the success path and the error path.
                var readFile = new System.IO.StreamReader(openFileDialog1.FileName);
                try
                {
                    // The header is split on every comma with no quote handling. A file with no
                    // lines makes ReadLine return null, and the Split call then throws into the
                    // catch.
                    String[] columnHead = readFile.ReadLine().Split(',');
                    DataTable dt = new DataTable();
                    foreach (String columnheader in columnHead)
                    {
                        // Columns are untyped strings named by the header text. A repeated header
                        // name makes Add throw DuplicateNameException, which the catch reports.
                        dt.Columns.Add(columnheader);
                    }
                    // Skip(1).Take(1).First() returns the file's second physical line, which is
                    // the first data row. If the file ends earlier, First throws
                    // InvalidOperationException and nothing is bound. Each block below repeats
                    // this with the skip count one higher, so Skip(n) yields data row n.
                    String line = File.ReadLines(openFileDialog1.FileName).Skip(1).Take(1).First();
                    String[] fields = line.Split(',');

                    DataRow dr2 = dt.NewRow();
                    // Fields are copied by position. A row with fewer fields than headers leaves
                    // its remaining cells as DBNull, while a row with more fields makes the
                    // indexer throw and the whole load fails.
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr2[i] = fields[i];
                    }
                    dt.Rows.Add(dr2);
                    // Skip(2) reaches the third physical line. Because every block starts a new
                    // enumeration from the top of the file, reading data row n passes over n lines
                    // again.
                    line = File.ReadLines(openFileDialog1.FileName).Skip(2).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr3 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr3[i] = fields[i];
                    }
                    dt.Rows.Add(dr3);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(3).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr4 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr4[i] = fields[i];
                    }

                    dt.Rows.Add(dr4);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(4).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr5 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr5[i] = fields[i];
                    }
                    dt.Rows.Add(dr5);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(5).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr6 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr6[i] = fields[i];
                    }
                    dt.Rows.Add(dr6);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(6).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr7 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr7[i] = fields[i];
                    }
                    dt.Rows.Add(dr7);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(7).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr8 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr8[i] = fields[i];
                    }
                    dt.Rows.Add(dr8);
                    // Skip(8) is the ninth physical line, data row 8, added as the table's eighth
                    // row.
                    line = File.ReadLines(openFileDialog1.FileName).Skip(8).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr9 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr9[i] = fields[i];
                    }
                    dt.Rows.Add(dr9);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(9).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr10 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr10[i] = fields[i];
                    }
                    dt.Rows.Add(dr10);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(10).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr11 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr11[i] = fields[i];
                    }
                    dt.Rows.Add(dr11);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(11).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr12 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr12[i] = fields[i];
                    }
                    dt.Rows.Add(dr12);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(12).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr13 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr13[i] = fields[i];
                    }
                    dt.Rows.Add(dr13);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(13).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr14 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr14[i] = fields[i];
                    }
                    dt.Rows.Add(dr14);
                    line = File.ReadLines(openFileDialog1.FileName).Skip(14).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr15 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr15[i] = fields[i];
                    }
                    dt.Rows.Add(dr15);
                    // Skip(15) is the sixteenth physical line, data row 15, added as the table's
                    // fifteenth row.
                    line = File.ReadLines(openFileDialog1.FileName).Skip(15).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr16 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr16[i] = fields[i];
                    }
                    dt.Rows.Add(dr16);
                    // Skip(16) is the last table row, data row 16. Lines after it are not grid
                    // data.
                    line = File.ReadLines(openFileDialog1.FileName).Skip(16).Take(1).First();
                    fields = line.Split(',');

                    DataRow dr17 = dt.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dr17[i] = fields[i];
                    }
                    dt.Rows.Add(dr17);
                    dataGridView1.DataSource = dt;

                    line = File.ReadLines(openFileDialog1.FileName).Skip(17).Take(1).First();
                    comboBoxTimeOutTime.Text = line;
                    line = File.ReadLines(openFileDialog1.FileName).Skip(18).Take(1).First();
                    comboBoxSquelchLevel.Text = line;
                    line = File.ReadLines(openFileDialog1.FileName).Skip(19).Take(1).First();
                    comboBoxVoiceAnnounciation.Text = line;
                    line = File.ReadLines(openFileDialog1.FileName).Skip(20).Take(1).First();
                    if (line == "0")
                    {
                        checkBoxBatterySave.Checked = false;
                    }
                    else if (line == "1")
                    {
                        checkBoxBatterySave.Checked = true;
                    }

                    readFile.Close();
                    // The settings panel replaces the source menu only after every one of the 21
                    // lines has been read.
                    panelCreateRadioSettings.Visible = true;
                    panelSources.Visible = false;
                    // Grid column i is bound to table column i by position, so the file's column
                    // order must match the designer's column order. If the grid has more columns
                    // than the table, dt.Columns[i] throws and the catch clears the grid.
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].DataPropertyName = dt.Columns[i].ColumnName;
                    }
                }
                catch (Exception ex)
                {
                    // Every parsing or binding failure ends up here. The message is shown, the
                    // header reader is closed, and the grid is unbound and emptied so no
                    // half-loaded data stays visible.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    readFile.Close();
                    dataGridView1.DataSource = null;
                    dataGridView1.Rows.Clear();
                }
            }
            else
            {
                // Cancelling the dialog also drops whatever the grid showed before.
                dataGridView1.DataSource = null;
                dataGridView1.Rows.Clear();
            }
        }

        /// <summary>
        /// The MouseDown handlers swap in the pressed image on three picture-box buttons. Each
        /// label handler changes its matching picture box, so a label and its picture act as one
        /// button.
        /// </summary>
        private void labelRead_MouseDown(object sender, MouseEventArgs e)
        {
                pictureBoxRead.Image = Resources.selectedbutton;
        }

        private void pictureBoxRead_MouseDown(object sender, MouseEventArgs e)
        {
                pictureBoxRead.Image = Resources.selectedbutton;
        }

        private void labelCreate_MouseDown(object sender, MouseEventArgs e)
        {
                pictureBoxCreate.Image = Resources.selectedbutton;
        }

        private void pictureBoxCreate_MouseDown(object sender, MouseEventArgs e)
        {
                pictureBoxCreate.Image = Resources.selectedbutton;
        }

        private void labelLoad_MouseDown(object sender, MouseEventArgs e)
        {
                pictureBoxLoad.Image = Resources.selectedbutton;
        }

        private void pictureBoxLoad_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxLoad.Image = Resources.selectedbutton;
        }

        /// <summary>
        /// The pressed image set on MouseDown goes back to the unpressed one when the pointer
        /// leaves either the label or the picture.
        /// </summary>
        private void labelRead_MouseLeave(object sender, EventArgs e)
        {
                pictureBoxRead.Image = Resources.unselectedbutton;
        }

        private void pictureBoxRead_MouseLeave(object sender, EventArgs e)
        {
                pictureBoxRead.Image = Resources.unselectedbutton;
        }

        private void labelCreate_MouseLeave(object sender, EventArgs e)
        {
                pictureBoxCreate.Image = Resources.unselectedbutton;
        }

        private void pictureBoxCreate_MouseLeave(object sender, EventArgs e)
        {
                pictureBoxCreate.Image = Resources.unselectedbutton;
        }

        private void labelLoad_MouseLeave(object sender, EventArgs e)
        {
                pictureBoxLoad.Image = Resources.unselectedbutton;
        }

        private void pictureBoxLoad_MouseLeave(object sender, EventArgs e)
        {
                pictureBoxLoad.Image = Resources.unselectedbutton;
        }

        /// <summary>
        /// Each hover registers the tooltip text on the label again. SetToolTip replaces any text
        /// already set for that control, so repeated hovers do not add duplicates.
        /// </summary>
        private void labelRead_MouseHover(object sender, EventArgs e)
        {
            toolTipRead.SetToolTip(labelRead, "Read and save settings from radio to be loaded to other radios.");
        }

        private void labelCreate_MouseHover(object sender, EventArgs e)
        {
            toolTipCreate.SetToolTip(labelCreate, "Customize Frequency, CTCSS, DCS, and options settings. Then upload to your radio and/or save it for quick programming later.");
        }

        private void labelLoad_MouseHover(object sender, EventArgs e)
        {
            toolTipLoad.SetToolTip(labelLoad, "Open a previously saved file to load to your radio.");
        }

        /// <summary>
        /// Starts the read path by showing the instructions panel in place of the source menu.
        /// linkLabelURL is brought to the front after each panel change so the newly shown panel
        /// does not cover it.
        /// </summary>
        private void pictureBoxRead_Click(object sender, EventArgs e)
        {
            panelReadRadioInst.Visible = true;
            panelSources.Visible = false;
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Starts the create path from a blank grid. The data source is dropped and leftover rows
        /// are cleared before filldata runs, so rows from an earlier load or read do not remain.
        /// </summary>
        private void pictureBoxCreate_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            filldata();
            panelCreateRadioSettings.Visible = true;
            panelSources.Visible = false;
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Moves from the instructions to the port panel, with the Read button hidden when the
        /// panel opens.
        /// </summary>
        private void buttonNextReadInst_Click(object sender, EventArgs e)
        {
            panelReadRadioInst.Visible = false;
            panelReadComport.Visible = true;
            buttonRead.Visible = false;
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Returns to the source menu and drops any grid data, so the next read, create or load
        /// starts fresh.
        /// </summary>
        private void buttonBackReadInst_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            panelReadRadioInst.Visible = false;
            panelSources.Visible = true;
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Goes back from the port panel to the instructions. It closes the port and resets the
        /// progress bar to 0 so a later read counts from zero. The port list is emptied here and is
        /// filled again the next time the combo box is pressed.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            buttonRead.Visible = false;
            labelTurn.Visible = false;
            labelSelect.Visible = true;
            progressBar1.Visible = false;
            serialPort1.Close();
            comboBoxReadComPort.Items.Clear();
            panelReadComport.Visible = false;
            panelReadRadioInst.Visible = true;
            progressBar1.Value = 0;
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Continues to the settings panel only after a read has started. progressBar1 becomes
        /// visible only after buttonRead_Click opens the port, so an empty port name, or a port
        /// that never opened, keeps the user here with a prompt.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (comboBoxReadComPort.Text == "")
            {
                MessageBox.Show("Please pick a COM port...");
            }
            else if (progressBar1.Visible == false)
            {
                MessageBox.Show("Please read radio...");
            }
            else
            {
                labelSelect.Visible = true;
                buttonRead.Visible = false;
                labelTurn.Visible = false;
                progressBar1.Visible = false;
                // The port is closed before leaving so the next Read click can reopen it and apply
                // its settings again.
                serialPort1.Close();
                panelReadComport.Visible = false;
                panelCreateRadioSettings.Visible = true;
                dataGridView1.Refresh();
                progressBar1.Value = 0;
            }
        }

        /// <summary>
        /// The port list is rebuilt on each press, before the drop-down opens, so ports attached
        /// after the form appeared are offered. A machine with no ports gets an empty list.
        /// </summary>
        private void comboBoxReadComPort_MouseDown(object sender, MouseEventArgs e)
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            comboBoxReadComPort.Items.Clear();
            comboBoxReadComPort.Items.AddRange(ports);
        }

        /// <summary>
        /// Every change to the port text, whether typed or picked, queues one call of
        /// timerRead_Tick on the UI thread through BeginInvoke, which moves progressBar1 forward
        /// one step. The method is marked async but awaits nothing, so it returns right after
        /// queueing.
        /// </summary>
        private async void comboBoxReadComPort_TextChanged(object sender, EventArgs e)
        {
            this.BeginInvoke(new EventHandler(timerRead_Tick), sender, e);
        }

        /// <summary>
        /// Runs on each timerRead tick and from the port-text handler. It judges completion by
        /// progress count alone: each call adds 1, so starting from 0 it takes 100 calls to reach
        /// the completion branch.
        /// </summary>
        private void timerRead_Tick(object sender, EventArgs e)
        {
            // Mono never raises SerialPort.DataReceived: while a read runs, hand waiting bytes to its handler.
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0) { serialPort1_DataReceived(serialPort1, null); }
            // Increment clamps to the bar's range, so once Value is 100, further calls keep it at
            // 100 instead of going past it.
            progressBar1.Increment(1);
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            // Back stays disabled while the count rises, so the port panel cannot be left during a
            // read. It is enabled again only at 100.
            buttonBack.Enabled = false;
            if (progressBar1.Value == 100)
            {
                // The timer stops before the modal box opens. The box keeps pumping messages, so
                // further ticks would otherwise re-enter this branch while it is still open.
                timerRead.Enabled = false;
                var result = MessageBox.Show("Read Complete.", "Congratulations", MessageBoxButtons.OK, MessageBoxIcon.Information);
                serialPort1.Close();
                buttonRead.Enabled = true;
                buttonBack.Enabled = true;
                comboBoxReadComPort.Enabled = true;

                // The box offers only OK, and on OK the user is told to power the radio off. The
                // wizard then resets the port panel and shows the settings panel with the grid
                // refreshed.
                if (result == DialogResult.OK)
                {
                    MessageBox.Show("Please power off radio.","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    labelSelect.Visible = true;
                    buttonRead.Visible = false;
                    labelTurn.Visible = false;
                    progressBar1.Visible = false;
                    comboBoxReadComPort.Items.Clear();
                    panelReadComport.Visible = false;
                    panelCreateRadioSettings.Visible = true;
                    dataGridView1.Refresh();
                    // Resetting to 0 lets the next read count from the start.
                    progressBar1.Value = 0;
                    linkLabelURL.BringToFront();
                }
            }
        }

        /// <summary>
        /// Starts a read by opening the chosen port at 9600 baud with two stop bits and DTR and RTS
        /// raised, showing the progress bar, starting timerRead and then calling readRadio. If
        /// opening throws, for example because the port is busy or missing or the name is empty,
        /// the catch restores the idle port panel, refreshes the port list and returns before any
        /// handler is attached.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
            try
            {
                // An open port is closed first, because PortName can only be changed while the
                // port is closed.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                buttonRead.Enabled = false;
                serialPort1.PortName = comboBoxReadComPort.Text;
                serialPort1.BaudRate = 9600;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                serialPort1.StopBits = StopBits.Two;

                serialPort1.Open();
                // buttonNext_Click checks this visibility as proof that a read started, so it is
                // set only after Open succeeds.
                progressBar1.Visible = true;
                comboBoxReadComPort.Enabled = false;
                // The timer starts before readRadio is called, so the progress count runs from the
                // moment the port opens.
                timerRead.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("COM port cannot be opened; ensure that it is not occupied by another program.", "COM Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonRead.Visible = false;
                comboBoxReadComPort.Enabled = true;
                buttonRead.Enabled = true;
                labelTurn.Visible = false;
                labelSelect.Visible = true;
                progressBar1.Visible = false;
                timerRead.Stop();
                progressBar1.Value = 0;
                buttonBack.Enabled = true;
                string[] ports = System.IO.Ports.SerialPort.GetPortNames();
                comboBoxReadComPort.Items.Clear();
                comboBoxReadComPort.Items.AddRange(ports);
                return;
            }

            // Removing before adding keeps exactly one subscription of serialPort1_DataReceived
            // after several Read clicks. Removing a handler that was never added does nothing.
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort1_DataReceived);
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);

            filldata();
            dataGridView1.AutoGenerateColumns = false;
            readRadio(sender, e);
        }

        /// <summary>
        /// Sends the frames in a fixed order: the connect frame, the single bytes 0x02 and 0x06,
        /// six four-byte frames, then the closing byte. Each write runs on the thread pool and is
        /// awaited, with a 200 ms pause between steps, so frames never overlap. An exception from a
        /// write stops the sequence at that step, and the frames after it are not sent.
        /// </summary>
        async private void spSendData(object sender, EventArgs e)
        {
            await Task.Run(() => connect(sender, e));
            await Task.Delay(200);
            await Task.Run(() => sendtwo(sender, e));
            await Task.Delay(200);
            await Task.Run(() => sendsix(sender, e));
            await Task.Delay(200);
            await Task.Run(() => chOneThree(sender, e));
            await Task.Delay(200);
            await Task.Run(() => chFourSeven(sender, e));
            await Task.Delay(200);
            await Task.Run(() => chEightEleven(sender, e));
            await Task.Delay(200);
            await Task.Run(() => chTwelveFifteen(sender, e));
            await Task.Delay(200);
            await Task.Run(() => chSixteen(sender, e));
            await Task.Delay(200);
            await Task.Run(() => read3C0(sender, e));
            await Task.Delay(200);
            await Task.Run(() => sendReadEnd(sender, e));

        }

        /// <summary>
        /// Writes the seven-byte connect frame. x counts the bytes placed, so Write sends exactly
        /// the filled part of the buffer. The catch rethrows the original exception, so a write
        /// failure such as a closed port reaches the caller unchanged.
        /// </summary>
        private void connect(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[7];
            x = 0;

            //PROGRAM in ASCII
            buffer[x++] = 80;
            buffer[x++] = 82;
            buffer[x++] = 79;
            buffer[x++] = 71;
            buffer[x++] = 82;
            buffer[x++] = 65;
            buffer[x++] = 77;


            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the single byte 0x02 using the same count-then-write pattern. It is second in
        /// spSendData, 200 ms after the connect frame.
        /// </summary>
        private void sendtwo(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[1];
            x = 0;

            buffer[x++] = 0x02;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the single byte 0x06. spSendData sends it right after 0x02 and before the first
        /// four-byte frame.
        /// </summary>
        private void sendsix(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[1];
            x = 0;

            buffer[x++] = 0x06;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes a four-byte frame that starts with 0x52. Across this method and the next four,
        /// the middle two bytes go 0x0000, 0x0040, 0x0080, 0x00C0 and 0x0100, each 0x40 above the
        /// previous one, while the first and last bytes stay fixed.
        /// </summary>
        private void chOneThree(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[4];
            x = 0;

            buffer[x++] = 0x52;
            buffer[x++] = 0x00;
            buffer[x++] = 0x00;
            buffer[x++] = 0x40;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Second four-byte frame, with middle bytes 0x00 0x40, one 0x40 step after chOneThree.
        /// </summary>
        private void chFourSeven(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[4];
            x = 0;
            buffer[x++] = 0x52;
            buffer[x++] = 0x00;
            buffer[x++] = 0x40;
            buffer[x++] = 0x40;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Third four-byte frame, with middle bytes 0x00 0x80.
        /// </summary>
        private void chEightEleven(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[4];
            x = 0;
            buffer[x++] = 0x52;
            buffer[x++] = 0x00;
            buffer[x++] = 0x80;
            buffer[x++] = 0x40;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }

        }

        /// <summary>
        /// Fourth four-byte frame, with middle bytes 0x00 0xC0. One more 0x40 step carries into the
        /// upper byte (0xC0 + 0x40 = 0x100), giving chSixteen's 0x01 0x00.
        /// </summary>
        private void chTwelveFifteen(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[4];
            x = 0;
            buffer[x++] = 0x52;
            buffer[x++] = 0x00;
            buffer[x++] = 0xC0;
            buffer[x++] = 0x40;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }

        }

        /// <summary>
        /// Fifth four-byte frame. read3C0 follows with 0x03 0xC0, which is 0x2C0 beyond this frame
        /// rather than the next 0x40 step.
        /// </summary>
        private void chSixteen(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[4];
            x = 0;
            buffer[x++] = 0x52;
            buffer[x++] = 0x01;
            buffer[x++] = 0x00;
            buffer[x++] = 0x40;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }

        }

        /// <summary>
        /// Last four-byte frame, sent 200 ms before sendReadEnd.
        /// </summary>
        private void read3C0(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[4];
            x = 0;

            buffer[x++] = 0x52;
            buffer[x++] = 0x03;
            buffer[x++] = 0xC0;
            buffer[x++] = 0x40;

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the single closing byte 69. The console line is written before the write is
        /// tried, so it appears even when the write throws.
        /// </summary>
        private void sendReadEnd(object sender, EventArgs e)
        {
            byte x;
            byte[] buffer = new byte[1];
            x = 0;

            buffer[x++] = 69;
            Console.WriteLine("read done");

            try
            {
                serialPort1.Write(buffer, 0, x);
            }
            catch (Exception error)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the bytes waiting when it starts, one at a time, and only logs them to the
        /// console; nothing is stored or shown in the grid. The count is taken once at entry, so
        /// bytes arriving during the loop are left for a later call. It is marked async but has no
        /// await, so it runs synchronously to the end.
        /// </summary>
        async private void serialPort1_DataReceivedConsole(object sender,
                                        System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // This is a snapshot. When BytesToRead is 0, the loop body never runs.
                int count8 = serialPort1.BytesToRead;

                // Each pass chooses a console label from the byte's position i in bands. Positions
                // 0 to 64 log "ch1" (65 positions), and each later band of 64 logs the next label.
                // For example, i = 100 falls in 65..128 and logs "ch2", and i = 2304 is the last
                // position logged as "ch36".
                for (int i = 0; i < count8; i++)
                {
                    if (i <= 64)
                    {
                        try
                        {
                            // ReadByte returns one available byte as an int from 0 to 255. If it
                            // fails, a box is shown and the loop moves on to the next position
                            // instead of stopping.
                            Console.WriteLine("ch1");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 64 && i <= 128)
                    {
                        try
                        {
                            Console.WriteLine("ch2");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 128 && i <= 192)
                    {
                        try
                        {
                            Console.WriteLine("ch3");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 192 && i <= 256)
                    {
                        try
                        {
                            Console.WriteLine("ch4");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 256 && i <= 320)
                    {
                        try
                        {
                            Console.WriteLine("ch5");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 320 && i <= 384)
                    {
                        try
                        {
                            Console.WriteLine("ch6");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 384 && i <= 448)
                    {
                        try
                        {
                            Console.WriteLine("ch7");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 448 && i <= 512)
                    {
                        try
                        {
                            Console.WriteLine("ch8");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 512 && i <= 576)
                    {
                        try
                        {
                            Console.WriteLine("ch9");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 576 && i <= 640)
                    {
                        // Positions 577 to 640 log "ch10". Every band from "ch2" on covers exactly
                        // 64 positions.
                        try
                        {
                            Console.WriteLine("ch10");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 640 && i <= 704)
                    {
                        try
                        {
                            Console.WriteLine("ch11");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 704 && i <= 768)
                    {
                        try
                        {
                            Console.WriteLine("ch12");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 768 && i <= 832)
                    {
                        try
                        {
                            Console.WriteLine("ch13");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 832 && i <= 896)
                    {
                        try
                        {
                            Console.WriteLine("ch14");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 896 && i <= 960)
                    {
                        try
                        {
                            Console.WriteLine("ch15");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 960 && i <= 1024)
                    {
                        try
                        {
                            Console.WriteLine("ch16");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1024 && i <= 1088)
                    {
                        try
                        {
                            Console.WriteLine("ch17");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1088 && i <= 1152)
                    {
                        try
                        {
                            Console.WriteLine("ch18");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1152 && i <= 1216)
                    {
                        try
                        {
                            Console.WriteLine("ch19");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1216 && i <= 1280)
                    {
                        try
                        {
                            Console.WriteLine("ch20");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1280 && i <= 1344)
                    {
                        try
                        {
                            Console.WriteLine("ch21");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1344 && i <= 1408)
                    {
                        try
                        {
                            Console.WriteLine("ch22");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1408 && i <= 1472)
                    {
                        try
                        {
                            Console.WriteLine("ch23");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1472 && i <= 1536)
                    {
                        try
                        {
                            Console.WriteLine("ch24");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1536 && i <= 1600)
                    {
                        try
                        {
                            Console.WriteLine("ch25");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1600 && i <= 1664)
                    {
                        try
                        {
                            Console.WriteLine("ch26");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1664 && i <= 1728)
                    {
                        try
                        {
                            Console.WriteLine("ch27");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1728 && i <= 1792)
                    {
                        try
                        {
                            Console.WriteLine("ch28");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1792 && i <= 1856)
                    {
                        try
                        {
                            Console.WriteLine("ch29");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1856 && i <= 1920)
                    {
                        try
                        {
                            Console.WriteLine("ch30");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1920 && i <= 1984)
                    {
                        try
                        {
                            Console.WriteLine("ch31");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 1984 && i <= 2048)
                    {
                        // Positions 1985 to 2048 log "ch32". The bands continue in 64-position
                        // steps up to 2304.
                        try
                        {
                            Console.WriteLine("ch32");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 2048 && i <= 2112)
                    {
                        try
                        {
                            Console.WriteLine("ch33");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 2112 && i <= 2176)
                    {
                        try
                        {
                            Console.WriteLine("ch34");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 2176 && i <= 2240)
                    {
                        try
                        {
                            Console.WriteLine("ch35");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else if (i > 2240 && i <= 2304)
                    {
                        try
                        {
                            Console.WriteLine("ch36");
                            var sdf = serialPort1.ReadByte();
                            Console.WriteLine(sdf);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Com Port cannot be found");
                        }

                    }
                    else
                    {
                        //this is the last data 
                        try
                        {
                            // Positions above 2304 take this branch, which reads two bytes per
                            // loop pass instead of one and logs them under "ch37" and "ch38". A
                            // failure here shows a different message from the other bands.
                            Console.WriteLine("ch37");
                            var elcount = serialPort1.ReadByte();
                            Console.WriteLine(elcount);
                            Console.WriteLine("ch38");
                            var twomore = serialPort1.ReadByte();
                            Console.WriteLine(twomore);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("No data available for this point.");
                        }

                    }

                }
            }
            catch (Exception)
            {
                // Each read inside the loop has its own catch, so the outer catch covers a failure
                // of BytesToRead itself, such as the port being closed when the handler starts.
                MessageBox.Show("Com Port cannot be found");
            }
        }
    }
    
}
