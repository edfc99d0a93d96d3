/*
 * Sends the form's settings to the radio over serialPort1 as a fixed, timed series of send calls,
 * and shows the Write button only once a port is chosen. writeRadio calls connect, counts the
 * bytes waiting in the port's receive buffer, and then takes one of two paths. It either shows an
 * error and resets the write screen, or awaits through 29 send calls in a set order. The error
 * path and the catch restore the screen the same way: timerWrite stopped, progress bar zeroed and
 * hidden, and Back, Write and the port list enabled again.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        /// <summary>
        /// As an async void event handler it runs on the UI thread. Each await resumes there, so
        /// the controls can be touched directly, and an exception from any step after an await
        /// still reaches the catch below. The waits add up to 100 + 1600 + 27 × 1700 + 2100 =
        /// 49,700 ms, so a full write takes about 50 seconds.
        /// </summary>
        private async void writeRadio(object sender, EventArgs e)
        {
            try
            {
                connect(sender, e);
                // The short pause lets bytes that arrive after connect reach the receive buffer
                // before they are counted.
                await Task.Delay(100);
                int bytesBefore = serialPort1.BytesToRead;
                Console.WriteLine(bytesBefore + " before");
                // Exactly 3 or 4 waiting bytes stops the write with an error. Any other count, 0
                // included, goes on to send.
                if (bytesBefore == 3 | bytesBefore == 4)
                {
                    MessageBox.Show("Check if radio is powered on and you have a full charge.", "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Nothing has been sent on this path, so restoring the controls lets the user
                    // pick a port and try again.
                    timerWrite.Stop();
                    progressBarWriteComport.Value = 0;
                    progressBarWriteComport.Visible = false;
                    buttonWriteComportBack.Enabled = true;
                    buttonWriteComportWrite.Enabled = true;
                    comboBoxWriteComport.Enabled = true;
                }
                else
                {
                    await Task.Delay(1600);
                    Console.WriteLine(bytesBefore + " after");
                    // Each send call starts only after the previous call has returned and its wait
                    // has run out. The order is two, six, Fs, channels one to sixteen, side
                    // buttons, voice, options menu, the 140 to 1B8 writes, then the last two
                    // sends.
                    sendtwo(sender, e);
                    await Task.Delay(1700);
                    sendsix(sender, e);
                    await Task.Delay(1700);
                    sendFs(sender, e);
                    await Task.Delay(1700);
                    sendChOne(sender, e);
                    await Task.Delay(1700);
                    sendChTwo(sender, e);
                    await Task.Delay(1700);
                    sendChThree(sender, e);
                    await Task.Delay(1700);
                    sendChFour(sender, e);
                    await Task.Delay(1700);
                    sendChFive(sender, e);
                    await Task.Delay(1700);
                    sendChSix(sender, e);
                    await Task.Delay(1700);
                    sendChSeven(sender, e);
                    await Task.Delay(1700);
                    sendChEight(sender, e);
                    await Task.Delay(1700);
                    sendChNine(sender, e);
                    await Task.Delay(1700);
                    sendChTen(sender, e);
                    await Task.Delay(1700);
                    sendChEleven(sender, e);
                    await Task.Delay(1700);
                    sendChTwelve(sender, e);
                    await Task.Delay(1700);
                    sendChThirteen(sender, e);
                    await Task.Delay(1700);
                    sendChFourteen(sender, e);
                    await Task.Delay(1700);
                    sendChFifteen(sender, e);
                    await Task.Delay(1700);
                    sendChSixteen(sender, e);
                    await Task.Delay(1700);
                    sendSideButtons(sender, e);
                    await Task.Delay(1700);
                    sendVoiceOption(sender, e);
                    await Task.Delay(1700);
                    sendOptionsMenu(sender, e);
                    // This is the only 2.1 s gap; every other gap between sends is 1.7 s.
                    await Task.Delay(2100);
                    sendWrite140(sender, e);
                    await Task.Delay(1700);
                    sendWrite150(sender, e);
                    await Task.Delay(1700);
                    sendWrite160(sender, e);
                    await Task.Delay(1700);
                    sendWrite170(sender, e);
                    await Task.Delay(1700);
                    sendWrite1B8(sender, e);
                    await Task.Delay(1700);
                    sendWriteSecondToLast(sender, e);
                    await Task.Delay(1700);
                    // sendWriteEnd is the last step of the try, and no screen reset follows it
                    // here, unlike both error paths.
                    sendWriteEnd(sender, e);
                }
            }
            catch (Exception error)
            {
                // A frame that could not be sent stops the write here, before Write Complete.
                timerWrite.Stop();
                MessageBox.Show(error.Message, "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                progressBarWriteComport.Value = 0;
                progressBarWriteComport.Visible = false;
                buttonWriteComportBack.Enabled = true;
                buttonWriteComportWrite.Enabled = true;
                comboBoxWriteComport.Enabled = true;
            }
        }
        /// <summary>
        /// A non-empty port choice swaps the select prompt for the turn-on hint and shows the Write
        /// button one second later. An empty choice hides the button and the hint and shows the
        /// prompt at once.
        /// </summary>
        private async void comboBoxWriteComport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxWriteComport.Text != "")
            {
                labelWriteComportSelect.Visible = false;
                labelWriteComportTurn.Visible = true;
                // The handler returns to the message loop during this wait, so the form stays
                // responsive until the button appears.
                await Task.Delay(1000);
                buttonWriteComportWrite.Visible = true;
            }
            else
            {
                buttonWriteComportWrite.Visible = false;
                labelWriteComportTurn.Visible = false;
                labelWriteComportSelect.Visible = true;
            }
        }
    }
}
