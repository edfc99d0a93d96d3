/*
 * Builds fixed twenty-byte command frames and writes them through serialPort1, and runs the final
 * screen of the form. Each send handler fills a new array, which starts out all zero. Most frames
 * hold only constant bytes, but the voice and options frames take some bytes from combo box text
 * and a check box. Each handler then writes all twenty bytes in one call and passes any
 * exception from the write on to the write sequence, which stops and tells the user. Every frame
 * starts with 'W' except sendWriteEnd's, which starts with 'E', and all of them put 0x10 in byte 3.
 * The other handlers refill the port list on demand, switch panels, close serialPort1 when leaving
 * the final screen, and swap button images and tooltips under the mouse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace QUADATIX
{
    public partial class BIZTALK : Form
    {
        //writing 

        private void sendSideButtons(object sender, EventArgs e)
        {
            #region Creating Menu/Side Buttons
            // Twenty bytes, the same length the Write below sends. The twenty assignments fill
            // indexes 0 to 19 exactly, so no byte keeps its default zero.
            byte[] SideButtonsCommand = new byte[20];//size for actual side buttons
            // i is the write index and, after the last assignment, the byte count. Twenty
            // post-increments leave it at 20, well inside Byte range, so Write sends the whole
            // array.
            Byte i = 0;
            // Convert.ToByte on a char gives its character code, so byte 0 is the ASCII letter W.
            SideButtonsCommand[i++] = Convert.ToByte('W'); //byte 1
            SideButtonsCommand[i++] = 0x01; //second
            // Byte 2 differs from frame to frame (0x10 here, 0x20 for voice, 0x30 for options, up
            // to 0xB8), while byte 3 is 0x10 in every frame.
            SideButtonsCommand[i++] = 0x10;  //p0
            SideButtonsCommand[i++] = 0x10; //p1
            SideButtonsCommand[i++] = 0x00; //p2
            SideButtonsCommand[i++] = 0x00; //p3
            SideButtonsCommand[i++] = 0x0A; //p4
            SideButtonsCommand[i++] = 0x00; //p5
            SideButtonsCommand[i++] = 0x00; //p6
            SideButtonsCommand[i++] = 0x00; //p7
            SideButtonsCommand[i++] = 0x00; //p8
            SideButtonsCommand[i++] = 0x00; //p9
            SideButtonsCommand[i++] = 0x02; //p10
            SideButtonsCommand[i++] = 0x00; //p11
            SideButtonsCommand[i++] = 0x00; //p12
            SideButtonsCommand[i++] = 0xFF; //p13
            SideButtonsCommand[i++] = 0xFF; //p14
            SideButtonsCommand[i++] = 0x01; //p15
            SideButtonsCommand[i++] = 0x02; //p16
            SideButtonsCommand[i++] = 0x02; //p17

            // If Write throws, for example because the port is not open, the exception goes on
            // to the write sequence, which stops there and tells the user.
            try
            {
                serialPort1.Write(SideButtonsCommand, 0, i);
            }
            catch (Exception) { throw; };

            #endregion
        }
        private void sendVoiceOption(object sender, EventArgs e)
        {
            #region Send Voice Option
            // Filled by fixed index rather than with a running counter. Bytes 0 to 18 are
            // constants, and only byte 19 depends on the form.
            byte[] VoiceOptions = new byte[20];//size for actual, inlcuding checksums.
            // Set straight to 20 because the assignments below use fixed indexes and never advance
            // i.
            Byte i = 20;
            VoiceOptions[0] = Convert.ToByte('W');
            VoiceOptions[1] = 0x01;
            VoiceOptions[2] = 0x20;
            VoiceOptions[3] = 0x10;
            VoiceOptions[4] = 0x30;
            VoiceOptions[5] = 0x30;
            VoiceOptions[6] = 0x30;
            VoiceOptions[7] = 0xFF;
            VoiceOptions[8] = 0xFF;
            VoiceOptions[9] = 0xFF;
            VoiceOptions[10] = 0xFF;
            VoiceOptions[11] = 0xFF;
            VoiceOptions[12] = 0xFF;
            VoiceOptions[13] = 0xFF;
            VoiceOptions[14] = 0xFF;
            VoiceOptions[15] = 0xFF;
            VoiceOptions[16] = 0x00;
            VoiceOptions[17] = 0x00;
            VoiceOptions[18] = 0x01;
            // Byte 19 comes from the announcement combo box: "Off" gives 0x00 and "On" gives 0x02.
            // Any other text skips both branches and leaves the zero the array started with, which
            // is the same as Off.
            if (comboBoxVoiceAnnounciation.SelectedItem.ToString() == "Off")
            {
                VoiceOptions[19] = 0x00;
            }
            else if (comboBoxVoiceAnnounciation.SelectedItem.ToString() == "On")
            {
                VoiceOptions[19] = 0x02;
            }
            try
            {
                // Sends all twenty bytes. A failure goes on the same way as in sendSideButtons.
                serialPort1.Write(VoiceOptions, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
            
        }
        private void sendOptionsMenu(object sender, EventArgs e)
        {
            #region Uploading Options
            // The options frame carries three user settings: the time-out in byte 4, the squelch
            // level in byte 8 and battery save in byte 9. All other bytes are constants.
            byte[] OptionsCommand = new byte[20];//size for actual options
            // Fixed at 20 because the frame is filled by index, as in sendVoiceOption.
            Byte i = 20;
            OptionsCommand[0] = Convert.ToByte('W');
            OptionsCommand[1] = 0x01;
            OptionsCommand[2] = 0x30;
            OptionsCommand[3] = 0x10;

            // Byte 4 counts time-out steps of 15: the selected text divided by 15 is the byte
            // value. For example, "90" gives 90 / 15 = 6, so 0x06, and "180" gives 0x0C. "Off"
            // gives 0x00. Matching is exact string equality on SelectedItem.ToString(), so the
            // combo box items must carry exactly these texts. Text that matches nothing leaves
            // byte 4 at zero.
            if (comboBoxTimeOutTime.SelectedItem.ToString() == "Off")
            {
                OptionsCommand[4] = 0x00;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "15")
            {
                OptionsCommand[4] = 0x01;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "30")
            {
                OptionsCommand[4] = 0x02;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "45")
            {
                OptionsCommand[4] = 0x03;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "60")
            {
                OptionsCommand[4] = 0x04;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "75")
            {
                OptionsCommand[4] = 0x05;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "90")
            {
                OptionsCommand[4] = 0x06;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "105")
            {
                OptionsCommand[4] = 0x07;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "120")
            {
                OptionsCommand[4] = 0x08;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "135")
            {
                OptionsCommand[4] = 0x09;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "150")
            {
                OptionsCommand[4] = 0x0A;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "165")
            {
                OptionsCommand[4] = 0x0B;
            }
            else if (comboBoxTimeOutTime.SelectedItem.ToString() == "180")
            {
                OptionsCommand[4] = 0x0C;
            }
            // Bytes 5 to 7 are constant and do not depend on any control.
            OptionsCommand[5] = 0x0A;
            OptionsCommand[6] = 0x00;
            OptionsCommand[7] = 0x00;

            // Byte 8 is the squelch level: a digit "1" to "9" becomes the same number, so "7"
            // gives 0x07. Only the exact lowercase text "off" gives 0x00 through this chain. Any
            // unmatched text also leaves the zero from array creation.
            if (comboBoxSquelchLevel.SelectedItem.ToString() == "off")
            {
                OptionsCommand[8] = 0x00;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "1")
            {
                OptionsCommand[8] = 0x01;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "2")
            {
                OptionsCommand[8] = 0x02;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "3")
            {
                OptionsCommand[8] = 0x03;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "4")
            {
                OptionsCommand[8] = 0x04;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "5")
            {
                OptionsCommand[8] = 0x05;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "6")
            {
                OptionsCommand[8] = 0x06;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "7")
            {
                OptionsCommand[8] = 0x07;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "8")
            {
                OptionsCommand[8] = 0x08;
            }
            else if (comboBoxSquelchLevel.SelectedItem.ToString() == "9")
            {
                OptionsCommand[8] = 0x09;
            }


            // Byte 9 is the battery-save flag: 0x01 when checked and 0x00 when not. The two
            // branches cover both bool values, so this byte is always set explicitly.
            if (checkBoxBatterySave.Checked == false)
            {
                OptionsCommand[9] = 0x00;
            }
            else if (checkBoxBatterySave.Checked == true)
            {
                OptionsCommand[9] = 0x01;
            }
            // Bytes 10 to 19 are constant: all zero except byte 16, which is 0x01.
            OptionsCommand[10] = 0x00;
            OptionsCommand[11] = 0x00;
            OptionsCommand[12] = 0x00;
            OptionsCommand[13] = 0x00;
            OptionsCommand[14] = 0x00;
            OptionsCommand[15] = 0x00;
            OptionsCommand[16] = 0x01;
            OptionsCommand[17] = 0x00;
            OptionsCommand[18] = 0x00;
            OptionsCommand[19] = 0x00;
            try
            {
                // i is 20 here, so the whole frame goes out. A failed write goes on to the caller.
                serialPort1.Write(OptionsCommand, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWrite140(object sender, EventArgs e)
        {
            #region write 1
            // Twenty constant bytes built with a running counter, as in sendSideButtons. The
            // header is 'W' 0x01 0x40 0x10, and the remaining sixteen bytes are 0xFF.
            byte[] WriteIDcommand1 = new byte[20];//size for Actual, inluding checksum
            Byte i = 0;
            WriteIDcommand1[i++] = Convert.ToByte('W');
            WriteIDcommand1[i++] = 0x01;
            WriteIDcommand1[i++] = 0x40;
            WriteIDcommand1[i++] = 0x10;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            WriteIDcommand1[i++] = 0xFF;
            try
            {
                serialPort1.Write(WriteIDcommand1, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWrite150(object sender, EventArgs e)
        {
            #region write 2
            // Same layout as sendWrite140, with 0x50 in byte 2 and sixteen bytes of 0xFF
            // after the header.
            byte[] WriteIDcommand2 = new byte[20];//size for actual, inluding checksum
            Byte i = 0;
            WriteIDcommand2[i++] = Convert.ToByte('W');
            WriteIDcommand2[i++] = 0x01;
            WriteIDcommand2[i++] = 0x50;
            WriteIDcommand2[i++] = 0x10;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            WriteIDcommand2[i++] = 0xFF;
            try
            {
                serialPort1.Write(WriteIDcommand2, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWrite160(object sender, EventArgs e)
        {
            #region write 3
            // Header 'W' 0x01 0x60 0x10, then a fixed mix of payload values through byte 12,
            // padded with 0xFF up to byte 19.
            byte[] WriteIDcommand3 = new byte[20];//size for Actual, inluding checksum
            Byte i = 0;
            WriteIDcommand3[i++] = Convert.ToByte('W');
            WriteIDcommand3[i++] = 0x01;
            WriteIDcommand3[i++] = 0x60;
            WriteIDcommand3[i++] = 0x10;
            WriteIDcommand3[i++] = 0x00;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0x1F;
            WriteIDcommand3[i++] = 0x33;
            WriteIDcommand3[i++] = 0x01;
            WriteIDcommand3[i++] = 0x03;
            WriteIDcommand3[i++] = 0x01;
            WriteIDcommand3[i++] = 0x03;
            WriteIDcommand3[i++] = 0x01;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0xFF;
            WriteIDcommand3[i++] = 0xFF;

            try
            {
                serialPort1.Write(WriteIDcommand3, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWrite170(object sender, EventArgs e)
        {
            #region write 4
            // Header 'W' 0x01 0x70 0x10, then fixed payload bytes up to byte 13, and 0xFF fills
            // bytes 14 to 19.
            byte[] WriteIDcommand4 = new byte[20];//size for Actual, inluding checksum
            Byte i = 0;
            WriteIDcommand4[i++] = Convert.ToByte('W');
            WriteIDcommand4[i++] = 0x01;
            WriteIDcommand4[i++] = 0x70;
            WriteIDcommand4[i++] = 0x10;
            WriteIDcommand4[i++] = 0xFF;
            WriteIDcommand4[i++] = 0x00;
            WriteIDcommand4[i++] = 0x00;
            WriteIDcommand4[i++] = 0x90;
            WriteIDcommand4[i++] = 0x01;
            WriteIDcommand4[i++] = 0x00;
            WriteIDcommand4[i++] = 0x0A;
            WriteIDcommand4[i++] = 0x00;
            WriteIDcommand4[i++] = 0x01;
            WriteIDcommand4[i++] = 0x00;
            WriteIDcommand4[i++] = 0xFF;
            WriteIDcommand4[i++] = 0xFF;
            WriteIDcommand4[i++] = 0xFF;
            WriteIDcommand4[i++] = 0xFF;
            WriteIDcommand4[i++] = 0xFF;
            WriteIDcommand4[i++] = 0xFF;
            try
            {
                serialPort1.Write(WriteIDcommand4, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWrite1B8(object sender, EventArgs e)
        {
            #region write 5
            // Header 'W' 0x01 0xB8 0x10, followed by six ASCII characters and padding.
            byte[] WriteIDcommand5 = new byte[20];//size for Actual, inluding checksum
            Byte i = 0;
            WriteIDcommand5[i++] = Convert.ToByte('W');
            WriteIDcommand5[i++] = 0x01;
            WriteIDcommand5[i++] = 0xB8;
            WriteIDcommand5[i++] = 0x10;
            // Bytes 4 to 9 each hold one character's ASCII code. Encoding.ASCII.GetBytes on a
            // one-character string returns a one-byte array, and [0] takes that byte. This gives
            // the same value as Convert.ToByte on the char.
            WriteIDcommand5[i++] = System.Text.Encoding.ASCII.GetBytes("P")[0];
            WriteIDcommand5[i++] = System.Text.Encoding.ASCII.GetBytes("3")[0];
            WriteIDcommand5[i++] = System.Text.Encoding.ASCII.GetBytes("2")[0];
            WriteIDcommand5[i++] = System.Text.Encoding.ASCII.GetBytes("0")[0];
            WriteIDcommand5[i++] = System.Text.Encoding.ASCII.GetBytes("7")[0];
            WriteIDcommand5[i++] = System.Text.Encoding.ASCII.GetBytes("3")[0];
            // 0xF8 sits at index 10, straight after the six characters, and 0xFF fills indexes 11
            // to 19.
            WriteIDcommand5[i++] = 0xF8;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            WriteIDcommand5[i++] = 0xFF;
            try
            {
                serialPort1.Write(WriteIDcommand5, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWriteSecondToLast(object sender, EventArgs e)
        {
            #region write second to last
            // Byte 1 is 0x03 here, not the 0x01 of the frames above. Bytes 1 to 19 are identical
            // to sendWriteEnd's frame, so the two frames differ only in the lead letter.
            byte[] WriteSecondToLast = new byte[20];//size for actual, not including the checksum of the write.
            Byte i = 0;
            WriteSecondToLast[i++] = Convert.ToByte('W');
            WriteSecondToLast[i++] = 0x03;
            WriteSecondToLast[i++] = 0x30;
            WriteSecondToLast[i++] = 0x10;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            WriteSecondToLast[i++] = 0xFF;
            try
            {
                serialPort1.Write(WriteSecondToLast, 0, i);
            }
            catch (Exception) { throw; };
            #endregion
        }
        private void sendWriteEnd(object sender, EventArgs e)
        {
            #region write END
            byte[] Endwrite = new byte[20];//size for actual.
            Byte i = 0;
            // 'E' takes the place of the 'W' lead byte used by every other frame. The other
            // nineteen bytes match sendWriteSecondToLast.
            Endwrite[i++] = Convert.ToByte('E');
            Endwrite[i++] = 0x03;
            Endwrite[i++] = 0x30;
            Endwrite[i++] = 0x10;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            Endwrite[i++] = 0xFF;
            try
            {
                serialPort1.Write(Endwrite, 0, i);
            }
            catch (Exception) { throw; };
            // Printed only when the Write above succeeded; a failure leaves by the catch.
            System.Console.WriteLine("write done");
            #endregion
        }

        //combobox filling 
        private async void comboBoxWriteComport_TextChanged(object sender, EventArgs e)
        {
        }
        private void comboBoxWriteComport_MouseDown(object sender, MouseEventArgs e)
        {
            // The list is read again on every mouse press, so ports attached since the last press
            // appear. Clear runs before AddRange so the list is replaced rather than extended,
            // which keeps names from repeating.
            string[] ports = SerialPort.GetPortNames();
            comboBoxWriteComport.Items.Clear();
            comboBoxWriteComport.Items.AddRange(ports);
        }


        //Click Events
        private void labelFinalReturn_Click(object sender, EventArgs e)
        {
            // Returns from the final panel to the settings panel. serialPort1 is closed here, so
            // any send handler run after this point fails and writes nothing until the port is
            // opened again.
            panelFinal.Visible = false;
            panelCreateRadioSettings.Visible = true;
            labelWriteComportSelect.Visible = true;
            serialPort1.Close();
            // Moves linkLabelURL to the front of the z-order so the panel just made visible does
            // not cover it.
            linkLabelURL.BringToFront();
        }
        private void pictureBoxFinalReturn_Click(object sender, EventArgs e)
        {
            // Same steps as labelFinalReturn_Click, so the picture and its caption behave as one
            // button.
            panelFinal.Visible = false;
            panelCreateRadioSettings.Visible = true;
            labelWriteComportSelect.Visible = true;
            serialPort1.Close();
            linkLabelURL.BringToFront();
        }
        private void labelFinalExit_Click(object sender, EventArgs e)
        {
            // Shows a new CloseSplash and hides this form instead of closing it, so this form
            // object stays alive. serialPort1 is closed last, after the screen switch.
            panelFinal.Visible = false;
            CloseSplash splash = new CloseSplash();
            splash.Show();
            this.Hide();
            serialPort1.Close();
        }
        private void pictureBoxFinalExit_Click(object sender, EventArgs e)
        {
            // Same steps as labelFinalExit_Click, so the picture and the caption lead to the same
            // exit.
            panelFinal.Visible = false;
            CloseSplash splash = new CloseSplash();
            splash.Show();
            this.Hide();
            serialPort1.Close();
        }
        private void pictureBoxHomeIcon_Click(object sender, EventArgs e)
        {
            // Goes back to the sources panel. This handler leaves serialPort1 as it is and empties
            // the grid.
            panelSources.Visible = true;
            panelFinal.Visible = false;
            // DataSource is set to null first because Windows Forms does not allow Rows.Clear on a
            // data-bound grid. Together the two calls empty the grid whether or not it was bound.
            dataGridView1.DataSource = null; 
            dataGridView1.Rows.Clear();
            linkLabelURL.BringToFront();
        }
        private void labelFinalReturn_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing either the caption or the picture shows the selected image on the picture.
            // The matching MouseLeave handlers further down put the unselected image back.
            pictureBoxFinalReturn.Image = QUADATIX.Properties.Resources.selectedbutton;
        }
        private void pictureBoxFinalReturn_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxFinalReturn.Image = QUADATIX.Properties.Resources.selectedbutton;
        }
        private void labelFinalExit_MouseDown(object sender, MouseEventArgs e)
        {
            // Same pairing for the exit button: a press on the caption or the picture highlights
            // pictureBoxFinalExit.
            pictureBoxFinalExit.Image = QUADATIX.Properties.Resources.selectedbutton;
        }
        private void pictureBoxFinalExit_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxFinalExit.Image = QUADATIX.Properties.Resources.selectedbutton;
        }
        private void labelFinalExit_MouseHover(object sender, EventArgs e)
        {
            // SetToolTip runs on every hover and replaces any earlier text for the same control,
            // so repeated hovers do not pile up tooltips.
            toolTipExit.SetToolTip(labelFinalExit, "Thank you for using BIZTalk by Zaldetia Radio");
        }
        private void labelFinalReturn_MouseHover(object sender, EventArgs e)
        {
            // Same as the exit tooltip: each hover sets the same text again on labelFinalReturn.
            toolTipReturn.SetToolTip(labelFinalReturn, "Go back to table to edit Frequency, CTCSS, and CTS settings.");
        }
        private void pictureBoxHomeIcon_MouseHover(object sender, EventArgs e)
        {
            toolTipHome.SetToolTip(pictureBoxHomeIcon, "Return to Starting screen.");
        }
        private void labelFinalExit_MouseLeave(object sender, EventArgs e)
        {
            // Restores the unselected image when the pointer leaves the caption. This undoes the
            // highlight set by either MouseDown handler of the exit pair.
            pictureBoxFinalExit.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }
        private void labelFinalReturn_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxFinalReturn.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }
        private void pictureBoxFinalExit_MouseLeave(object sender, EventArgs e)
        {
            // The picture's own leave handler does the same reset, so leaving either control
            // clears the highlight.
            pictureBoxFinalExit.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }
        private void pictureBoxFinalReturn_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxFinalReturn.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer, and
            // only if it was created. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
    }
}
