using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO.Ports;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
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
        private async void buttonRead_Click(object sender, System.EventArgs e)
        {

            int alpha = this.serialPort1.BytesToRead;

            byte[] arr = new byte[alpha];
          
            dataGridView1.AutoGenerateColumns = false;

            connect(sender, e);

            await Task.Delay(50);
            if (alpha == 3 | alpha == 4)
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

            await Task.Delay(17600);// end string

           zero2Eighty(sender, e);

           await Task.Delay(1700);//0-80

           sendsix(sender, e);

           await Task.Delay(1700); // end string

          finishFortyFive(sender, e);

            }

        }

        private async void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
          try
          {
                await Task.Delay(1600);
                
                this.BeginInvoke(new EventHandler(DoUpdate));

          }
          catch (TimeoutException)
          {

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

            progressBarWriteComport.Increment(1);
            progressBarWriteComport.Minimum = 0;
            progressBarWriteComport.Maximum = 100;

            if (progressBarWriteComport.Value == 100)
            {

                timerWrite.Stop();

                DialogResult dialogResult = MessageBox.Show("Write Complete. Would you like to program another radio with the same settings?", "More?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);

                this.serialPort1.Close();
                if (dialogResult == DialogResult.Yes)
                {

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

    }
}
