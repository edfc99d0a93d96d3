/*
 * Handles the channel table's pop-up pickers, the buttons that move between screens, and the
 * screen that writes settings to the radio over serialPort1. Clicking a Frequency or CTCSS/DCS
 * cell places a picker grid next to that cell. It also disables the navigation picture buttons and
 * shows blurred images on them. Picking a value writes it into the table's current cell, closes
 * the picker and restores the buttons. The write screen opens serialPort1 with fixed settings,
 * starts timerWrite and calls writeRadio; a visible progress bar is what lets Next move on to
 * panelFinal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.IO.Ports;


namespace QUADATIX
{
    partial class BIZTALK
    {
        
        /// <summary>
        /// Runs on every click in the channel table and keeps the pickers and navigation buttons in
        /// step. The first if/else only flips Enabled on four buttons (Advanced, Save, Next, Back),
        /// while the picker blocks below also change Default, Print and every image. Example:
        /// clicking a Frequency cell with the picker hidden first disables the four buttons, then
        /// opens the picker and disables Default and Print too; clicking that column again takes
        /// the else branch and closes the picker.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a picker column (Frequency, CTCSS/DCS) takes the buttons away, while its picker is open.
            if(pictureCreateAdvanced.Enabled == true && e.ColumnIndex > 0)
            {
                pictureCreateAdvanced.Enabled = false;
                pictureCreateSave.Enabled = false;
                pictureCreateNext.Enabled = false;
                pictureCreateBack.Enabled = false;
            }
            else
            {
                pictureCreateAdvanced.Enabled = true;
                pictureCreateSave.Enabled = true;
                pictureCreateNext.Enabled = true;
                pictureCreateBack.Enabled = true;
            }
            // The ColumnIndex >= 0 test comes first so the && stops before Columns[-1] is indexed
            // on a row-header click. Requiring the picker to be hidden makes a second click on a
            // Frequency cell fall through to the closing branch.
            if (e.ColumnIndex >= 0 && dataGridView1.Columns[e.ColumnIndex].HeaderText == "Frequency (MHz)" && dataGridViewFreq.Visible == false)
            {
                
                    Rectangle cell = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    // GetCellDisplayRectangle gives coordinates inside dataGridView1, while
                    // Location is measured in the picker's parent. The fixed offsets therefore
                    // only line up while both grids keep their current places on the form.
                    dataGridViewFreq.Location = new Point(cell.X - 35, cell.Y + 104);
                    // Resets the picker's current cell to the top-left entry each time it opens;
                    // the picker must have at least one row and column here.
                    dataGridViewFreq.CurrentCell = dataGridViewFreq[0, 0];
                      
                    dataGridViewFreq.Visible = true;

                    pictureCreateAdvanced.Enabled = false;
                    pictureCreateSave.Enabled = false;
                    pictureCreateNext.Enabled = false;
                    pictureCreateBack.Enabled = false;
                    picturePrint.Enabled = false;
                    pictureCreateDefault.Enabled = false;

                                   

                    pictureCreateSave.Image = QUADATIX.Properties.Resources.saveblur;
                    pictureCreateBack.Image = QUADATIX.Properties.Resources.backblur;
                    pictureCreateNext.Image = QUADATIX.Properties.Resources.nextblur;
                    pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advancedblur;
                    pictureCreateDefault.Image = QUADATIX.Properties.Resources.defaultblur;
                    picturePrint.Image = QUADATIX.Properties.Resources.Print_buttonblur;
                    
                }
            else
            {
                // Any click that is not an opening click on the Frequency column closes an open
                // frequency picker. Default and Print are re-enabled here because the toggle above
                // only restores the other four buttons.
                if (dataGridViewFreq.Visible == true)
                {
                                   
                    dataGridViewFreq.Visible = false;

                    pictureCreateDefault.Enabled = true;
                    picturePrint.Enabled = true;

                    pictureCreateSave.Image = QUADATIX.Properties.Resources.save;
                    pictureCreateBack.Image = QUADATIX.Properties.Resources.back;
                    pictureCreateNext.Image = QUADATIX.Properties.Resources.next;
                    pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advanced;
                    pictureCreateDefault.Image = QUADATIX.Properties.Resources._default;
                    picturePrint.Image = QUADATIX.Properties.Resources.Print_button;
                    
                }
            }
            if (e.ColumnIndex >= 0 && dataGridView1.Columns[e.ColumnIndex].HeaderText == "CTCSS/DCS" && dataGridViewCTCSS.Visible == false)
            {
                   Rectangle cell = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                   // The CTCSS/DCS picker uses its own offsets from the clicked cell, placing it
                   // to the left of and slightly above the cell.
                   dataGridViewCTCSS.Location = new Point(cell.X - 160, cell.Y - 18);
                   dataGridViewCTCSS.CurrentCell = dataGridViewCTCSS[0, 0];
                    
                    dataGridViewCTCSS.Visible = true;

                    pictureCreateAdvanced.Enabled = false;
                    pictureCreateDefault.Enabled = false;
                    pictureCreateSave.Enabled = false;
                    pictureCreateNext.Enabled = false;
                    pictureCreateBack.Enabled = false;
                    picturePrint.Enabled = false;
                    // Keeps linkLabelURL behind the open picker; the closing branch below brings
                    // it back to the front.
                    linkLabelURL.SendToBack();

                    pictureCreateSave.Image = QUADATIX.Properties.Resources.saveblur;
                    pictureCreateBack.Image = QUADATIX.Properties.Resources.backblur;
                    pictureCreateNext.Image = QUADATIX.Properties.Resources.nextblur;
                    pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advancedblur;
                    pictureCreateDefault.Image = QUADATIX.Properties.Resources.defaultblur;
                    picturePrint.Image = QUADATIX.Properties.Resources.Print_buttonblur;
                    
                }
            else
            {
                if (dataGridViewCTCSS.Visible == true)
                {
                   
                    dataGridViewCTCSS.Visible = false;

                    pictureCreateDefault.Enabled = true;
                    picturePrint.Enabled = true;
                    linkLabelURL.BringToFront();

                    pictureCreateSave.Image = QUADATIX.Properties.Resources.save;
                    pictureCreateBack.Image = QUADATIX.Properties.Resources.back;
                    pictureCreateNext.Image = QUADATIX.Properties.Resources.next;
                    pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advanced;
                    pictureCreateDefault.Image = QUADATIX.Properties.Resources._default;
                    picturePrint.Image = QUADATIX.Properties.Resources.Print_button;
                    
                }

            }
            // Column 0 is set to not sortable again on every cell click.
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable; 
        }

        /// <summary>
        /// A header click closes both pickers and restores all six buttons and their normal images,
        /// whatever state the cell clicks left them in.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridViewFreq.Visible = false;
            dataGridViewCTCSS.Visible = false;

            pictureCreateDefault.Enabled = true;
            picturePrint.Enabled = true;
            pictureCreateSave.Enabled = true;
            pictureCreateNext.Enabled = true;
            pictureCreateBack.Enabled = true;
            pictureCreateAdvanced.Enabled = true;
            linkLabelURL.BringToFront();

            pictureCreateSave.Image = QUADATIX.Properties.Resources.save;
            pictureCreateBack.Image = QUADATIX.Properties.Resources.back;
            pictureCreateNext.Image = QUADATIX.Properties.Resources.next;
            pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advanced;
            pictureCreateDefault.Image = QUADATIX.Properties.Resources._default;
            picturePrint.Image = QUADATIX.Properties.Resources.Print_button;
           
        }


        /// <summary>
        /// Keeps the columns in pairs: column 2 takes column 1's value and column 4 takes column
        /// 3's, the same pairing showRecord uses when it fills the table. It copies each cell's
        /// stored Value, and the empty catch ignores any failure, such as an index out of range.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                dataGridView1.Rows[e.RowIndex].Cells[4].Value = dataGridView1.Rows[e.RowIndex].Cells[3].Value;
                dataGridView1.Rows[e.RowIndex].Cells[2].Value = dataGridView1.Rows[e.RowIndex].Cells[1].Value;
            }
            catch { }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection leaves dataGridView1.CurrentCell set, and the picker handlers
            // below write into that cell.
            dataGridView1.ClearSelection();
        }

        /// <summary>
        /// The picker handlers call this with a null MouseEventArgs, so any code added here has to
        /// cope with e being null.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void dataGridViewFreq_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the picked entry into the table cell that was clicked before the picker
            // opened, which is still dataGridView1.CurrentCell.
            dataGridView1.CurrentCell.Value = dataGridViewFreq[e.ColumnIndex, e.RowIndex].Value;
            
            try
            {
                // The "Clear" entry empties the cell instead of storing the word; the try catches
                // the exception from ToString when the picked value is null.
                if (dataGridView1.CurrentCell.Value.ToString() == "Clear") { dataGridView1.CurrentCell.Value = ""; }
            }
            catch { }               
            dataGridView1_MouseDown(dataGridView1, null);
            
            dataGridViewFreq.Visible = false;

            // Closing the picker restores all six buttons and their normal images, undoing what
            // the opening branch in dataGridView1_CellClick set.
            pictureCreateAdvanced.Enabled = true;
            pictureCreateSave.Enabled = true;
            pictureCreateNext.Enabled = true;
            pictureCreateBack.Enabled = true;
            pictureCreateDefault.Enabled = true;
            picturePrint.Enabled = true;
              

            pictureCreateSave.Image = QUADATIX.Properties.Resources.save;
            pictureCreateBack.Image = QUADATIX.Properties.Resources.back;
            pictureCreateNext.Image = QUADATIX.Properties.Resources.next;
            pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advanced;
            pictureCreateDefault.Image = QUADATIX.Properties.Resources._default;
            picturePrint.Image = QUADATIX.Properties.Resources.Print_button;

         
        }
        private void dataGridViewCTCSS_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Works like the frequency picker, but three entries empty the cell: "Clear", "CTCSS"
            // and "DCS".
            dataGridView1.CurrentCell.Value = dataGridViewCTCSS[e.ColumnIndex, e.RowIndex].Value;
            try 
            {
                // The non-short-circuit | runs all three ToString calls, so a null value throws on
                // the first one and the catch leaves the copied null in the cell.
                if (dataGridView1.CurrentCell.Value.ToString() == "Clear" | dataGridView1.CurrentCell.Value.ToString() == "CTCSS" | dataGridView1.CurrentCell.Value.ToString() == "DCS") { dataGridView1.CurrentCell.Value = ""; }
            }
            catch { }


            dataGridView1_MouseDown(dataGridView1, null);
                

            dataGridViewCTCSS.Visible = false;

            pictureCreateAdvanced.Enabled = true;
            pictureCreateSave.Enabled = true;
            pictureCreateNext.Enabled = true;
            pictureCreateBack.Enabled = true;
            pictureCreateDefault.Enabled = true;
            picturePrint.Enabled = true;
              

            pictureCreateSave.Image = QUADATIX.Properties.Resources.save;
            pictureCreateBack.Image = QUADATIX.Properties.Resources.back;
            pictureCreateNext.Image = QUADATIX.Properties.Resources.next;
            pictureCreateAdvanced.Image = QUADATIX.Properties.Resources.Advanced;
            pictureCreateDefault.Image = QUADATIX.Properties.Resources._default;
            picturePrint.Image = QUADATIX.Properties.Resources.Print_button;
            

        }
        private void labelProgram_Click(object sender, EventArgs e)
        {

            // The label and picture box for each navigation button have matching handlers, so any
            // change to one must be made to the other. Each handler hides panelProgram, shows its
            // target panel and brings linkLabelURL to the front.
            panelWriteInst.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }

        private void pictureBoxProgram_Click(object sender, EventArgs e)
        {
            panelWriteInst.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }

        private void labelReturn_Click(object sender, EventArgs e)
        {
            panelCreateRadioSettings.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }

        private void pictureBoxReturn_Click(object sender, EventArgs e)
        {
            panelCreateRadioSettings.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }

        private void labelHome_Click(object sender, EventArgs e)
        {
            panelSources.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }

        private void pictureBoxHome_Click(object sender, EventArgs e)
        {
            panelSources.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }
        private void pictureBoxProgramHome_Click(object sender, EventArgs e)
        {
            panelSources.Visible = true;
            panelProgram.Visible = false;
            linkLabelURL.BringToFront();
        }

        private void labelProgram_MouseLeave(object sender, EventArgs e)
        {
            // Leaving a button puts back the unselected image that its MouseDown handler swapped
            // out.
            pictureBoxProgram.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }

        private void labelReturn_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxReturn.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }

        private void labelHome_MouseLeave(object sender, EventArgs e)
        {
        }
        private void pictureBoxHome_MouseLeave(object sender, EventArgs e)
        {
        }
        
        private void pictureBoxReturn_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxReturn.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }
        private void pictureBoxProgram_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxProgram.Image = QUADATIX.Properties.Resources.unselectedbutton;
        }

        private void labelReturn_MouseHover(object sender, EventArgs e)
        {
            // Sets the tooltip text again on each hover; the text itself never changes.
            toolTipReturn.SetToolTip(this.labelReturn, "Go back to table to edit Frequency, CTCSS, and DCS settings.");
        }
        private void labelProgram_MouseHover(object sender, EventArgs e)
        {
            toolTipProgram.SetToolTip(this.labelProgram, "Continue on to program radio(s).");
        }
        private void labelHome_MouseHover(object sender, EventArgs e)
        {
            toolTipHome.SetToolTip(this.labelHome, "Return to Starting screen.");
        }

        private void labelProgram_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the mouse on either the label or the picture box shows the pressed image on
            // the picture box.
            pictureBoxProgram.Image = QUADATIX.Properties.Resources.selectedbutton;
        }

        private void labelReturn_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxReturn.Image = QUADATIX.Properties.Resources.selectedbutton;
        }

        private void labelHome_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void pictureBoxProgram_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxProgram.Image = QUADATIX.Properties.Resources.selectedbutton;
        }

        private void pictureBoxHome_MouseDown(object sender, MouseEventArgs e)
        {
        }
      
        private void pictureBoxReturn_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxReturn.Image = QUADATIX.Properties.Resources.selectedbutton;
        }
        private void buttonWriteInsBack_Click(object sender, EventArgs e)
        {
            panelWriteInst.Visible = false;
            panelProgram.Visible = true;
            linkLabelURL.BringToFront();
        }

        private void buttonWriteInstNext_Click(object sender, EventArgs e)
        {
            // Hiding Write here makes it start hidden on each visit to the COM port screen.
            panelWriteInst.Visible = false;
            panelWriteComport.Visible = true;
            buttonWriteComportWrite.Visible = false;
            linkLabelURL.BringToFront();
        }


        /// <summary>
        /// Returns the COM port screen to its starting state: progress reset and hidden, prompt
        /// labels reset, port closed and the combo box re-enabled. It also empties the port list,
        /// which is refilled from SerialPort.GetPortNames elsewhere in this class.
        /// </summary>
        private void buttonWriteComportBack_Click(object sender, EventArgs e)
        {
            buttonWriteComportWrite.Visible = false;
            labelWriteComportTurn.Visible = false;
            labelWriteComportSelect.Visible = true;
            progressBarWriteComport.Visible = false;
            progressBarWriteComport.Value = 0;
            serialPort1.Close();
            comboBoxWriteComport.Enabled = true;
            comboBoxWriteComport.Items.Clear();
            panelWriteComport.Visible = false;
            panelWriteInst.Visible = true;
            linkLabelURL.BringToFront();
        }

        /// <summary>
        /// Moving on needs two things. A port must be chosen, and the progress bar must be visible,
        /// which buttonWriteComportWrite_Click only does after serialPort1 opens. Example: picking
        /// a port without writing shows "Please write to radio...".
        /// </summary>
        private void buttonWriteComportNext_Click(object sender, EventArgs e)
        {
            if (comboBoxWriteComport.Text == "") { MessageBox.Show("Please pick a COM port..."); }
            else
            {
                if (progressBarWriteComport.Visible == false) { MessageBox.Show("Please write to radio..."); }
                else
                {


                    labelWriteComportSelect.Visible = true;
                    buttonWriteComportWrite.Visible = false;
                    labelWriteComportTurn.Visible = false;
                    progressBarWriteComport.Visible = false;
                    panelWriteComport.Visible = false;
                    progressBarWriteComport.Value = 0;
                    panelFinal.Visible = true;
                    linkLabelURL.BringToFront();
                    // Close is only called on an open port here; the rest of the reset matches the
                    // end of timerWriteSendFs_Tick.
                    if (serialPort1.IsOpen == true) { serialPort1.Close(); }
                }
            }
            
        }
        /// <summary>
        /// Adds 1 to the progress bar on each tick, so 100 ticks pass before the else branch runs.
        /// That branch stops the timer, sends the sendFs frame, then waits 500 ms before resetting
        /// the screen and closing serialPort1.
        /// </summary>
        private async void timerWriteSendFs_Tick(object sender, EventArgs e)
        {
            if(progressBarWriteComport.Value < 100)
            {
                progressBarWriteComport.Value = progressBarWriteComport.Value + 1;
            }
            else
            {
                // The timer is stopped before the await so no later tick can run the else branch
                // again during the 500 ms pause.
                timerWrite.Stop();
                sendFs(sender, e);
                await Task.Delay(500);

                labelWriteComportSelect.Visible = true;
                buttonWriteComportWrite.Visible = false;
                labelWriteComportTurn.Visible = false;
                progressBarWriteComport.Visible = false;
                panelWriteComport.Visible = false;
                progressBarWriteComport.Value = 0;
                panelFinal.Visible = true;
                linkLabelURL.BringToFront();
                if (serialPort1.IsOpen == true) { serialPort1.Close(); }       

            }
        }
        private void buttonWriteComportWrite_Click(object sender, EventArgs e)
        {
            try
            {
                //set serial port properties expected by the radio
                if (serialPort1.IsOpen == true) { serialPort1.Close(); }
                // The port is closed first because SerialPort does not allow PortName to be
                // changed while it is open. An empty or unknown port name makes Open throw, which
                // ends in the catch below.
                serialPort1.PortName = comboBoxWriteComport.Text;
                serialPort1.BaudRate = 9600;
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                serialPort1.StopBits = StopBits.Two;

                // Open comes before the progress bar is shown, so a failed open leaves the bar
                // hidden and buttonWriteComportNext_Click keeps refusing to continue.
                serialPort1.Open();
                progressBarWriteComport.Visible = true;
                buttonWriteComportBack.Enabled = false;
                buttonWriteComportWrite.Enabled = false;
                comboBoxWriteComport.Enabled = false;
                // The progress timer starts before writeRadio runs, so an exception from
                // writeRadio also lands in the catch, which stops the timer again.
                timerWrite.Start();
                writeRadio(sender, e);
            }
            catch (Exception exc)
            {

                // Any failure resets the write screen and reloads the port list, so a cable
                // plugged in after the error shows up as a choice.
                serialPort1.Close();
                MessageBox.Show("Check cable plugged in or another program has COM port open.", "COM port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                progressBarWriteComport.Value = 0;
                buttonWriteComportBack.Enabled = true;
                timerWrite.Stop();
                buttonWriteComportWrite.Enabled = true;
                buttonWriteComportWrite.Visible = false;
                comboBoxWriteComport.Enabled = true;
                labelWriteComportTurn.Visible = false;
                labelWriteComportSelect.Visible = true;
                progressBarWriteComport.Visible = false;
                string[] ports = SerialPort.GetPortNames();
                comboBoxWriteComport.Items.Clear();
                comboBoxWriteComport.Items.AddRange(ports);
            }
        }

        /// <summary>
        /// Writes the same fixed 20-byte frame as sendFs, but reports a write failure in a message
        /// box instead of passing it to the caller.
        /// </summary>
        async private void spWriteSendData(object sender, EventArgs e)
        {
            byte[] buffer = new byte[20];
            buffer[0] = 0x57; buffer[1] = 0x00; buffer[2] = 0x10; buffer[3] = 0x10;  buffer[4] = 0xFF;
            buffer[5] = 0xFF; buffer[6] = 0xFF; buffer[7] = 0xFF; buffer[8] = 0xFF; buffer[9] = 0xFF;
            buffer[10] = 0xFF; buffer[11] = 0xFF; buffer[12] = 0xFF; buffer[13] = 0xFF; buffer[14] = 0xFF;
            buffer[15] = 0xFF; buffer[16] = 0xFF; buffer[17] = 0xFF; buffer[18] = 0xFF; buffer[19] = 0xFF;
            try
            {
                serialPort1.Write(buffer, 0, 20);
            }
            catch (Exception ext) { MessageBox.Show(ext.Message, "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Writes a fixed 20-byte frame to serialPort1; write failures are rethrown to the caller,
        /// which is timerWriteSendFs_Tick.
        /// </summary>
        private void sendFs(object sender, EventArgs e){
            byte[] buffer = new byte[20];

            buffer[0] = 0x57; buffer[1] = 0x00; buffer[2] = 0x10; buffer[3] = 0x10;  buffer[4] = 0xFF;
            buffer[5] = 0xFF; buffer[6] = 0xFF; buffer[7] = 0xFF; buffer[8] = 0xFF; buffer[9] = 0xFF;
            buffer[10] = 0xFF; buffer[11] = 0xFF; buffer[12] = 0xFF; buffer[13] = 0xFF; buffer[14] = 0xFF;
            buffer[15] = 0xFF; buffer[16] = 0xFF; buffer[17] = 0xFF; buffer[18] = 0xFF; buffer[19] = 0xFF;

            try
            {
                serialPort1.Write(buffer, 0, 20);
            }
            catch (Exception ext) { throw; }

        }
    }
}
