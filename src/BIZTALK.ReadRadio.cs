/*
 * Reads the radio's memory over serialPort1 and fills the channel table and option controls from
 * the replies. readRadio empties readBuffer, connects, then sends a fixed series of request frames
 * with pauses between them. serialPort1_DataReceived waits and then runs DoUpdate on the UI
 * thread. DoUpdate adds the waiting bytes to readBuffer, cuts complete 0x57-headed frames into
 * 16-byte records and hands each to showRecord, which writes them to a table row or to option
 * controls. timerWrite_Tick ends a write when its progress bar reaches 100 and offers to write
 * another radio.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO.Ports;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// Choosing a port swaps the prompt labels and shows Read after one second. Clearing the
        /// choice hides Read and the progress bar, drops any buffered serial data and closes
        /// serialPort1.
        /// </summary>
        private async void comboBoxReadComPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxReadComPort.Text != "")
            {
                labelSelect.Visible = false;
                labelTurn.Visible = true;
                await Task.Delay(1000);
               
                buttonRead.Visible = true;

            }

            else
            {

                buttonRead.Visible = false;
                labelTurn.Visible = false;
                labelSelect.Visible = true;
                progressBar1.Visible = false;
                this.serialPort1.DiscardInBuffer();
                this.serialPort1.DiscardOutBuffer();
                this.serialPort1.Close();
             }
            
        }
        private async void readRadio(object sender, System.EventArgs e)
        {
            // Bytes left over from an earlier read are dropped so DoUpdate does not join them to
            // the new replies.
            readBuffer.Clear();

            dataGridView1.AutoGenerateColumns = false;

            try
            {
                connect(sender, e);

                await Task.Delay(50);
                int bytesBefore = this.serialPort1.BytesToRead;

                byte[] arr = new byte[bytesBefore];
                // Exactly 3 or 4 bytes waiting 50 ms after connecting is treated as a failed
                // connection. Any other count, including 0, goes on to the request sequence.
                if (bytesBefore == 3 | bytesBefore == 4)
                {
                    timerRead.Stop();
                    progressBar1.Value = 0;
                    progressBar1.Visible = false;
                    MessageBox.Show("Error reading radio. Please ensure radio is connected and powered on.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.buttonBack.Enabled = true;
                    this.buttonRead.Enabled = true;

                }

                else
                {
            
                    await Task.Delay(1550);

                    Console.WriteLine(arr + " disone");

                    sendtwo(sender, e);

                    // Each 1700 ms gap is longer than the 1600 ms wait in
                    // serialPort1_DataReceived, so DoUpdate is queued for one reply before the
                    // next request is sent. The whole sequence waits 50 + 1550 + 13 × 1700 + 17600
                    // = 41300 ms, about 41 seconds.
                    await Task.Delay(1700); //send 2

                    sendsix(sender, e);

                  await Task.Delay(1700);//send 6

                    chOneThree(sender, e);

               await Task.Delay(1700);//send 13

                  sendsix(sender, e);

              await Task.Delay(1700);// end string 6

                  chFourSeven(sender, e);

              await Task.Delay(1700);//send 47

                  sendsix(sender, e);

               await Task.Delay(1700);// end string 6
                          
               chEightEleven(sender, e);

               await Task.Delay(1700);//send 8,11

               sendsix(sender, e);

               await Task.Delay(1700);// end string

               chTwelveFifteen(sender, e);

               await Task.Delay(1700);//send 12,15

               sendsix(sender, e);

               await Task.Delay(1700); // end string

               chSixteen(sender, e);

               await Task.Delay(1700);// size check 16

               sendsix(sender, e);

                // This pause, 17600 ms, is the only one longer than 1700 ms; it comes between the
                // sendsix after chSixteen and read3C0.
                await Task.Delay(17600);// end string

               read3C0(sender, e);

               await Task.Delay(1700);//3C0

               sendsix(sender, e);

               await Task.Delay(1700); // end string

              sendReadEnd(sender, e);

                }

            }
            catch (Exception error)
            {
                // A frame that could not be sent stops the read here, before Read Complete.
                timerRead.Stop();
                progressBar1.Value = 0;
                progressBar1.Visible = false;
                MessageBox.Show(error.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.buttonBack.Enabled = true;
                this.buttonRead.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a thread other than the UI thread. After 1600 ms it queues DoUpdate on the UI
        /// thread with BeginInvoke, so DoUpdate can touch the controls. Several events in a row
        /// each queue a DoUpdate; the later ones return early once the bytes are gone.
        /// </summary>
        private async void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
          try
          {
                await Task.Delay(1600);
                
                this.BeginInvoke(new EventHandler(DoUpdate));

          }
          catch (TimeoutException)
          {

                // Shows the error, hides the read indicator and reloads the port list for another
                // try.
                MessageBox.Show("Error Reading. Check radio on and connected", "COMPORT Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pictureBoxRead.Visible = false;
                labelRead.Visible = false;
                string[] ports = SerialPort.GetPortNames();
                comboBoxReadComPort.Items.Clear();
                comboBoxReadComPort.Items.AddRange(ports);

          }

        }

        private async void timerWrite_Tick(object sender, EventArgs e)
        {

            // Min and max are set after the increment, so the first tick moves against whatever
            // range the designer gave; from then on the bar counts 0 to 100, one per tick.
            progressBarWriteComport.Increment(1);
            progressBarWriteComport.Minimum = 0;
            progressBarWriteComport.Maximum = 100;

            if (progressBarWriteComport.Value == 100)
            {

                // The timer is stopped before the dialog so ticks do not pile up while it is open.
                timerWrite.Stop();

                // No is the default button. Either answer closes serialPort1 next;
                // buttonWriteComportWrite_Click opens it again for another radio.
                DialogResult dialogResult = MessageBox.Show("Write Complete. Would you like to program another radio with the same settings?", "More?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);

                this.serialPort1.Close();
                if (dialogResult == DialogResult.Yes)
                {

                  // Yes keeps the same port and settings and resets the progress bar. After the
                  // power-cycle notice it shows the prompt, then the Write button one second
                  // later.
                  progressBarWriteComport.Value = 0;
                  progressBarWriteComport.Visible = false;
                  buttonWriteComportWrite.Enabled = true;
                  this.buttonWriteComportBack.Enabled = true;
                  labelWriteComportTurn.Visible = false;
                  buttonWriteComportWrite.Visible = false;
                 
                  DialogResult dialogA = MessageBox.Show("Please power off radio and disconnect. Ensure other radio is powered off then connect.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);


                    if(dialogA == DialogResult.OK)

                    {

                        labelWriteComportTurn.Visible = true;

                        await Task.Delay(1000);

                        buttonWriteComportWrite.Visible = true;
                    }

                }

                else
                {

                    // No finishes the write: it shows panelFinal, resets the COM port screen and
                    // reloads the port list for a later visit.
                    MessageBox.Show("Please power off radio and disconnect.", "Thank you", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    panelFinal.Visible = true;
                    this.buttonWriteComportBack.Enabled = true;

                    buttonWriteComportWrite.Enabled = true;
                    buttonWriteComportWrite.Visible = false;
                    comboBoxWriteComport.Enabled = true;
                    panelWriteComport.Visible = false;
                    labelWriteComportTurn.Visible = false;

                    linkLabelURL.BringToFront();

                    labelWriteComportSelect.Visible = true;
                    progressBarWriteComport.Visible = false;
                    progressBarWriteComport.Value = 0;

                    string[] ports = SerialPort.GetPortNames();
                    comboBoxWriteComport.Items.Clear();
                    comboBoxWriteComport.Items.AddRange(ports);

                }
            }

        }

        /// <summary>
        /// Holds bytes that have arrived but do not yet form a complete frame; it lives across
        /// DoUpdate calls so a reply split over several DataReceived events can be put back
        /// together.
        /// </summary>
        private readonly List<byte> readBuffer = new List<byte>();

        // Takes the bytes waiting on serialPort1 and shows the records of each complete 'W' reply of the radio.
        private void DoUpdate(object sender, EventArgs e)
        {
            // Returns when a queued call finds the bytes already taken by an earlier DoUpdate, or
            // the port closed.
            if (!serialPort1.IsOpen || serialPort1.BytesToRead == 0) { return; }
            byte[] waiting = new byte[serialPort1.BytesToRead];
            // Read may return fewer bytes than were waiting, so Take keeps only the count it
            // reports.
            readBuffer.AddRange(waiting.Take(serialPort1.Read(waiting, 0, waiting.Length)));
            int i = 0;
            while (i < readBuffer.Count)
            {
                // Bytes before a 0x57 header are skipped and then dropped by the RemoveRange
                // below.
                if (readBuffer[i] != 0x57) { i++; continue; }
                // Byte i + 3 is the payload length. If the four header bytes or the payload have
                // not all arrived, the loop stops so the partial frame stays in readBuffer for the
                // next call.
                if (i + 4 > readBuffer.Count || i + 4 + readBuffer[i + 3] > readBuffer.Count) { break; }
                // The address is big-endian. Example: header 0x57 0x01 0x00 0x20 gives address
                // 0x100 and a 32-byte payload, which becomes records at 0x100 and 0x110.
                int address = readBuffer[i + 1] * 256 + readBuffer[i + 2];
                // Only whole 16-byte blocks become records; a remainder shorter than 16 bytes is
                // skipped along with the frame.
                for (int k = 0; k + 16 <= readBuffer[i + 3]; k += 16)
                {
                    showRecord(address + k, readBuffer.GetRange(i + 4 + k, 16).ToArray());
                }
                i += 4 + readBuffer[i + 3];
            }
            // Removes everything already handled; after a break, the unfinished frame at index i
            // moves to the front.
            readBuffer.RemoveRange(0, i);
        }

        // One 16-byte record of the radio's memory: a channel (0x10 * n), the voice prompt or the options.
        private void showRecord(int address, byte[] r)
        {
            // Address 0x10 maps to row 0 and 0x100 to row 15; 0x110 would be row 16, so it is
            // outside the 16 rows checked here.
            int row = address / 16 - 1;
            if (row >= 0 && row < 16)
            {
                string frequency = "";
                // A frequency of four 0xFF bytes leaves the cell empty.
                if (r[0] != 0xFF || r[1] != 0xFF || r[2] != 0xFF || r[3] != 0xFF)
                {
                    // The four bytes are printed in reverse order as hex digits, with a dot after
                    // the third character. Example: 0x00 0x25 0x46 0x01 gives "01462500", shown as
                    // "014.62500".
                    frequency = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", r[3], r[2], r[1], r[0]).Insert(3, ".");
                }
                string tone = "";
                if (r[8] != 0xFF || r[9] != 0xFF)
                {
                    // A two-byte pair found in dcsCodes shows that entry's key. When no entry
                    // matches, the ?? falls back to a little-endian number divided by 10. Example:
                    // 0x85 0x03 is 0x0385 = 901, shown as "90.1".
                    tone = dcsCodes.FirstOrDefault(code => code.Value[0] == r[8] && code.Value[1] == r[9]).Key
                        ?? ((r[9] * 256 + r[8]) / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
                }
                // Columns 1 and 2 get the same frequency, and 3 and 4 the same tone, matching the
                // pairs dataGridView1_CellValidating keeps.
                dataGridView1[1, row].Value = frequency;
                dataGridView1[2, row].Value = frequency;
                dataGridView1[3, row].Value = tone;
                dataGridView1[4, row].Value = tone;
            }
            else if (address == 0x120)
            {
                comboBoxVoiceAnnounciation.Text = r[15] == 0x02 ? "On" : "Off";
            }
            else if (address == 0x130)
            {
                // The time-out byte counts steps of 15 (4 shows "60"), and 0 means off. A squelch
                // of 0 shows "off", and a battery-save byte of exactly 1 checks the box.
                comboBoxTimeOutTime.Text = r[0] == 0 ? "Off" : (r[0] * 15).ToString();
                comboBoxSquelchLevel.Text = r[4] == 0 ? "off" : r[4].ToString();
                checkBoxBatterySave.Checked = r[5] == 1;
            }
        }
    }
}
