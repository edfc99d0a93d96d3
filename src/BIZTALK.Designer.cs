namespace QUADATIX
{
    partial class BIZTALK
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelSources = new System.Windows.Forms.Panel();
            this.pictureBoxRead = new System.Windows.Forms.PictureBox();
            this.labelRead = new System.Windows.Forms.Label();
            this.pictureBoxCreate = new System.Windows.Forms.PictureBox();
            this.labelCreate = new System.Windows.Forms.Label();
            this.pictureBoxLoad = new System.Windows.Forms.PictureBox();
            this.labelLoad = new System.Windows.Forms.Label();
            this.panelReadRadioInst = new System.Windows.Forms.Panel();
            this.buttonBackReadInst = new System.Windows.Forms.Button();
            this.buttonNextReadInst = new System.Windows.Forms.Button();
            this.panelReadComport = new System.Windows.Forms.Panel();
            this.labelSelect = new System.Windows.Forms.Label();
            this.labelTurn = new System.Windows.Forms.Label();
            this.comboBoxReadComPort = new System.Windows.Forms.ComboBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.panelCreateRadioSettings = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewFreq = new System.Windows.Forms.DataGridView();
            this.dataGridViewCTCSS = new System.Windows.Forms.DataGridView();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureCreateDefault = new System.Windows.Forms.PictureBox();
            this.pictureCreateAdvanced = new System.Windows.Forms.PictureBox();
            this.pictureCreateSave = new System.Windows.Forms.PictureBox();
            this.picturePrint = new System.Windows.Forms.PictureBox();
            this.pictureCreateBack = new System.Windows.Forms.PictureBox();
            this.pictureCreateNext = new System.Windows.Forms.PictureBox();
            this.buttonCreateAdvanced2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBoxTimeOutTime = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxSquelchLevel = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxVoiceAnnounciation = new System.Windows.Forms.ComboBox();
            this.checkBoxBatterySave = new System.Windows.Forms.CheckBox();
            this.buttonAdvancedDefault = new System.Windows.Forms.Button();
            this.panelProgram = new System.Windows.Forms.Panel();
            this.pictureBoxProgram = new System.Windows.Forms.PictureBox();
            this.labelProgram = new System.Windows.Forms.Label();
            this.pictureBoxReturn = new System.Windows.Forms.PictureBox();
            this.labelReturn = new System.Windows.Forms.Label();
            this.pictureBoxHome = new System.Windows.Forms.PictureBox();
            this.labelHome = new System.Windows.Forms.Label();
            this.pictureBoxProgramHome = new System.Windows.Forms.PictureBox();
            this.panelWriteInst = new System.Windows.Forms.Panel();
            this.buttonWriteInsBack = new System.Windows.Forms.Button();
            this.buttonWriteInstNext = new System.Windows.Forms.Button();
            this.panelWriteComport = new System.Windows.Forms.Panel();
            this.labelWriteComportSelect = new System.Windows.Forms.Label();
            this.labelWriteComportTurn = new System.Windows.Forms.Label();
            this.comboBoxWriteComport = new System.Windows.Forms.ComboBox();
            this.buttonWriteComportWrite = new System.Windows.Forms.Button();
            this.progressBarWriteComport = new System.Windows.Forms.ProgressBar();
            this.buttonWriteComportBack = new System.Windows.Forms.Button();
            this.buttonWriteComportNext = new System.Windows.Forms.Button();
            this.panelFinal = new System.Windows.Forms.Panel();
            this.pictureBoxFinalReturn = new System.Windows.Forms.PictureBox();
            this.labelFinalReturn = new System.Windows.Forms.Label();
            this.pictureBoxFinalExit = new System.Windows.Forms.PictureBox();
            this.labelFinalExit = new System.Windows.Forms.Label();
            this.pictureBoxHomeIcon = new System.Windows.Forms.PictureBox();
            this.linkLabelURL = new System.Windows.Forms.LinkLabel();
            this.timerRead = new System.Windows.Forms.Timer(this.components);
            this.timerWrite = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolTipRead = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipCreate = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipLoad = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipAdvanced = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipReturn = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipProgram = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipHome = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipExit = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // panelSources: Read / Create / Load
            //
            this.panelSources.Location = new System.Drawing.Point(0, 0);
            this.panelSources.Size = new System.Drawing.Size(820, 610);
            this.panelSources.Controls.Add(this.labelRead);
            this.panelSources.Controls.Add(this.pictureBoxRead);
            this.panelSources.Controls.Add(this.labelCreate);
            this.panelSources.Controls.Add(this.pictureBoxCreate);
            this.panelSources.Controls.Add(this.labelLoad);
            this.panelSources.Controls.Add(this.pictureBoxLoad);
            this.SetButton(this.pictureBoxRead, this.labelRead, "Read", 300, 150);
            this.SetButton(this.pictureBoxCreate, this.labelCreate, "Create", 300, 250);
            this.SetButton(this.pictureBoxLoad, this.labelLoad, "Load", 300, 350);
            this.pictureBoxRead.Click += new System.EventHandler(this.pictureBoxRead_Click);
            this.labelRead.Click += new System.EventHandler(this.pictureBoxRead_Click);
            this.pictureBoxRead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRead_MouseDown);
            this.pictureBoxRead.MouseLeave += new System.EventHandler(this.pictureBoxRead_MouseLeave);
            this.labelRead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelRead_MouseDown);
            this.labelRead.MouseLeave += new System.EventHandler(this.labelRead_MouseLeave);
            this.labelRead.MouseHover += new System.EventHandler(this.labelRead_MouseHover);
            this.pictureBoxCreate.Click += new System.EventHandler(this.pictureBoxCreate_Click);
            this.labelCreate.Click += new System.EventHandler(this.pictureBoxCreate_Click);
            this.pictureBoxCreate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCreate_MouseDown);
            this.pictureBoxCreate.MouseLeave += new System.EventHandler(this.pictureBoxCreate_MouseLeave);
            this.labelCreate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelCreate_MouseDown);
            this.labelCreate.MouseLeave += new System.EventHandler(this.labelCreate_MouseLeave);
            this.labelCreate.MouseHover += new System.EventHandler(this.labelCreate_MouseHover);
            this.pictureBoxLoad.Click += new System.EventHandler(this.pictureBoxLoad_Click);
            this.pictureBoxLoad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLoad_MouseDown);
            this.pictureBoxLoad.MouseLeave += new System.EventHandler(this.pictureBoxLoad_MouseLeave);
            this.labelLoad.Click += new System.EventHandler(this.pictureBoxLoad_Click);
            this.labelLoad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelLoad_MouseDown);
            this.labelLoad.MouseLeave += new System.EventHandler(this.labelLoad_MouseLeave);
            this.labelLoad.MouseHover += new System.EventHandler(this.labelLoad_MouseHover);
            //
            // panelReadRadioInst
            //
            this.panelReadRadioInst.Location = new System.Drawing.Point(0, 0);
            this.panelReadRadioInst.Size = new System.Drawing.Size(820, 610);
            this.panelReadRadioInst.Visible = false;
            this.panelReadRadioInst.Controls.Add(this.buttonBackReadInst);
            this.panelReadRadioInst.Controls.Add(this.buttonNextReadInst);
            this.panelReadRadioInst.Controls.Add(this.Caption("Connect the cable to the radio and the computer, then click Next.", 40, 40));
            this.buttonBackReadInst.Location = new System.Drawing.Point(40, 540);
            this.buttonBackReadInst.Text = "Back";
            this.buttonBackReadInst.Click += new System.EventHandler(this.buttonBackReadInst_Click);
            this.buttonNextReadInst.Location = new System.Drawing.Point(700, 540);
            this.buttonNextReadInst.Text = "Next";
            this.buttonNextReadInst.Click += new System.EventHandler(this.buttonNextReadInst_Click);
            //
            // panelReadComport
            //
            this.panelReadComport.Location = new System.Drawing.Point(0, 0);
            this.panelReadComport.Size = new System.Drawing.Size(820, 610);
            this.panelReadComport.Visible = false;
            this.panelReadComport.Controls.Add(this.labelSelect);
            this.panelReadComport.Controls.Add(this.labelTurn);
            this.panelReadComport.Controls.Add(this.comboBoxReadComPort);
            this.panelReadComport.Controls.Add(this.buttonRead);
            this.panelReadComport.Controls.Add(this.progressBar1);
            this.panelReadComport.Controls.Add(this.buttonBack);
            this.panelReadComport.Controls.Add(this.buttonNext);
            this.labelSelect.AutoSize = true;
            this.labelSelect.Location = new System.Drawing.Point(40, 40);
            this.labelSelect.Text = "Select the COM port of the cable.";
            this.labelTurn.AutoSize = true;
            this.labelTurn.Location = new System.Drawing.Point(40, 40);
            this.labelTurn.Text = "Turn the radio on, then click Read.";
            this.labelTurn.Visible = false;
            this.comboBoxReadComPort.Location = new System.Drawing.Point(40, 80);
            this.comboBoxReadComPort.Size = new System.Drawing.Size(200, 24);
            this.comboBoxReadComPort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxReadComPort_MouseDown);
            this.comboBoxReadComPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxReadComPort_SelectedIndexChanged);
            this.comboBoxReadComPort.TextChanged += new System.EventHandler(this.comboBoxReadComPort_TextChanged);
            this.buttonRead.Location = new System.Drawing.Point(260, 80);
            this.buttonRead.Text = "Read";
            this.buttonRead.Visible = false;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.progressBar1.Location = new System.Drawing.Point(40, 130);
            this.progressBar1.Size = new System.Drawing.Size(500, 24);
            this.progressBar1.Visible = false;
            this.buttonBack.Location = new System.Drawing.Point(40, 540);
            this.buttonBack.Text = "Back";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            this.buttonNext.Location = new System.Drawing.Point(700, 540);
            this.buttonNext.Text = "Next";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            //
            // panelCreateRadioSettings: the channel table, its pickers and the options
            //
            this.panelCreateRadioSettings.Location = new System.Drawing.Point(0, 0);
            this.panelCreateRadioSettings.Size = new System.Drawing.Size(820, 610);
            this.panelCreateRadioSettings.Visible = false;
            this.panelCreateRadioSettings.Controls.Add(this.dataGridViewFreq);
            this.panelCreateRadioSettings.Controls.Add(this.dataGridViewCTCSS);
            this.panelCreateRadioSettings.Controls.Add(this.groupBox1);
            this.panelCreateRadioSettings.Controls.Add(this.dataGridView1);
            this.panelCreateRadioSettings.Controls.Add(this.label6);
            this.panelCreateRadioSettings.Controls.Add(this.label7);
            this.panelCreateRadioSettings.Controls.Add(this.label8);
            this.panelCreateRadioSettings.Controls.Add(this.pictureCreateDefault);
            this.panelCreateRadioSettings.Controls.Add(this.pictureCreateAdvanced);
            this.panelCreateRadioSettings.Controls.Add(this.pictureCreateSave);
            this.panelCreateRadioSettings.Controls.Add(this.picturePrint);
            this.panelCreateRadioSettings.Controls.Add(this.pictureCreateBack);
            this.panelCreateRadioSettings.Controls.Add(this.pictureCreateNext);
            this.panelCreateRadioSettings.Controls.Add(this.buttonCreateAdvanced2);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(20, 20);
            this.dataGridView1.Size = new System.Drawing.Size(440, 400);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridViewFreq.AllowUserToAddRows = false;
            this.dataGridViewFreq.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFreq.ReadOnly = true;
            this.dataGridViewFreq.Size = new System.Drawing.Size(440, 235);
            this.dataGridViewFreq.Visible = false;
            this.dataGridViewFreq.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFreq_CellClick);
            this.dataGridViewCTCSS.AllowUserToAddRows = false;
            this.dataGridViewCTCSS.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCTCSS.ReadOnly = true;
            this.dataGridViewCTCSS.Size = new System.Drawing.Size(560, 345);
            this.dataGridViewCTCSS.Visible = false;
            this.dataGridViewCTCSS.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCTCSS_CellClick);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 430);
            this.label6.Text = "Click a Frequency or CTCSS/DCS cell to choose its value.";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 455);
            this.label7.Text = "Default fills a ready plan; Advanced sets the radio's options.";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 480);
            this.label8.Text = "Save or Print the table, or click Next to program radios.";
            this.SetPicture(this.pictureCreateDefault, "Default", 490, 20, Properties.Resources._default);
            this.SetPicture(this.pictureCreateAdvanced, "Advanced", 490, 80, Properties.Resources.Advanced);
            this.SetPicture(this.pictureCreateSave, "Save", 490, 140, Properties.Resources.save);
            this.SetPicture(this.picturePrint, "Print", 490, 200, Properties.Resources.Print_button);
            this.SetPicture(this.pictureCreateBack, "Back", 20, 530, Properties.Resources.back);
            this.SetPicture(this.pictureCreateNext, "Next", 680, 530, Properties.Resources.next);
            this.pictureCreateDefault.Click += new System.EventHandler(this.pictureCreateDefault_Click);
            this.pictureCreateAdvanced.Click += new System.EventHandler(this.pictureCreateAdvanced_Click);
            this.pictureCreateAdvanced.MouseHover += new System.EventHandler(this.pictureCreateAdvanced_MouseHover);
            this.pictureCreateSave.Click += new System.EventHandler(this.pictureCreateSave_Click);
            this.picturePrint.Click += new System.EventHandler(this.picturePrint_Click);
            this.pictureCreateBack.Click += new System.EventHandler(this.pictureCreateBack_Click);
            this.pictureCreateNext.Click += new System.EventHandler(this.pictureCreateNext_Click);
            this.buttonCreateAdvanced2.Location = new System.Drawing.Point(490, 20);
            this.buttonCreateAdvanced2.Size = new System.Drawing.Size(120, 40);
            this.buttonCreateAdvanced2.Text = "Done";
            this.buttonCreateAdvanced2.Visible = false;
            this.buttonCreateAdvanced2.Click += new System.EventHandler(this.buttonCreateAdvanced2_Click);
            this.groupBox1.Location = new System.Drawing.Point(20, 20);
            this.groupBox1.Size = new System.Drawing.Size(440, 260);
            this.groupBox1.Text = "Advanced";
            this.groupBox1.Visible = false;
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.comboBoxTimeOutTime);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.comboBoxSquelchLevel);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.comboBoxVoiceAnnounciation);
            this.groupBox1.Controls.Add(this.checkBoxBatterySave);
            this.groupBox1.Controls.Add(this.buttonAdvancedDefault);
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 40);
            this.label18.Text = "Time-out time (s)";
            this.label18.MouseHover += new System.EventHandler(this.label18_MouseHover);
            this.comboBoxTimeOutTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeOutTime.Items.AddRange(new object[] { "Off", "15", "30", "45", "60", "75", "90", "105", "120", "135", "150", "165", "180" });
            this.comboBoxTimeOutTime.Location = new System.Drawing.Point(200, 37);
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 80);
            this.label20.Text = "Squelch level";
            this.label20.MouseHover += new System.EventHandler(this.label20_MouseHover);
            this.comboBoxSquelchLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSquelchLevel.Items.AddRange(new object[] { "off", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.comboBoxSquelchLevel.Location = new System.Drawing.Point(200, 77);
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 120);
            this.label22.Text = "Voice prompt";
            this.label22.MouseHover += new System.EventHandler(this.label22_MouseHover);
            this.comboBoxVoiceAnnounciation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoiceAnnounciation.Items.AddRange(new object[] { "Off", "On" });
            this.comboBoxVoiceAnnounciation.Location = new System.Drawing.Point(200, 117);
            this.checkBoxBatterySave.AutoSize = true;
            this.checkBoxBatterySave.Location = new System.Drawing.Point(20, 160);
            this.checkBoxBatterySave.Text = "Battery save";
            this.checkBoxBatterySave.MouseHover += new System.EventHandler(this.checkBoxBatterySave_MouseHover);
            this.buttonAdvancedDefault.Location = new System.Drawing.Point(20, 205);
            this.buttonAdvancedDefault.Size = new System.Drawing.Size(120, 30);
            this.buttonAdvancedDefault.Text = "Default";
            this.buttonAdvancedDefault.Click += new System.EventHandler(this.buttonAdvancedDefault_Click);
            //
            // panelProgram
            //
            this.panelProgram.Location = new System.Drawing.Point(0, 0);
            this.panelProgram.Size = new System.Drawing.Size(820, 610);
            this.panelProgram.Visible = false;
            this.panelProgram.Controls.Add(this.labelProgram);
            this.panelProgram.Controls.Add(this.pictureBoxProgram);
            this.panelProgram.Controls.Add(this.labelReturn);
            this.panelProgram.Controls.Add(this.pictureBoxReturn);
            this.panelProgram.Controls.Add(this.labelHome);
            this.panelProgram.Controls.Add(this.pictureBoxHome);
            this.panelProgram.Controls.Add(this.pictureBoxProgramHome);
            this.SetButton(this.pictureBoxProgram, this.labelProgram, "Program", 300, 150);
            this.SetButton(this.pictureBoxReturn, this.labelReturn, "Return", 300, 250);
            this.SetButton(this.pictureBoxHome, this.labelHome, "Home", 300, 350);
            this.SetPicture(this.pictureBoxProgramHome, "Home", 20, 20, null);
            this.pictureBoxProgram.Click += new System.EventHandler(this.pictureBoxProgram_Click);
            this.pictureBoxProgram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxProgram_MouseDown);
            this.pictureBoxProgram.MouseLeave += new System.EventHandler(this.pictureBoxProgram_MouseLeave);
            this.labelProgram.Click += new System.EventHandler(this.labelProgram_Click);
            this.labelProgram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelProgram_MouseDown);
            this.labelProgram.MouseLeave += new System.EventHandler(this.labelProgram_MouseLeave);
            this.labelProgram.MouseHover += new System.EventHandler(this.labelProgram_MouseHover);
            this.pictureBoxReturn.Click += new System.EventHandler(this.pictureBoxReturn_Click);
            this.pictureBoxReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxReturn_MouseDown);
            this.pictureBoxReturn.MouseLeave += new System.EventHandler(this.pictureBoxReturn_MouseLeave);
            this.labelReturn.Click += new System.EventHandler(this.labelReturn_Click);
            this.labelReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelReturn_MouseDown);
            this.labelReturn.MouseLeave += new System.EventHandler(this.labelReturn_MouseLeave);
            this.labelReturn.MouseHover += new System.EventHandler(this.labelReturn_MouseHover);
            this.pictureBoxHome.Click += new System.EventHandler(this.pictureBoxHome_Click);
            this.pictureBoxHome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxHome_MouseDown);
            this.pictureBoxHome.MouseLeave += new System.EventHandler(this.pictureBoxHome_MouseLeave);
            this.labelHome.Click += new System.EventHandler(this.labelHome_Click);
            this.labelHome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHome_MouseDown);
            this.labelHome.MouseLeave += new System.EventHandler(this.labelHome_MouseLeave);
            this.labelHome.MouseHover += new System.EventHandler(this.labelHome_MouseHover);
            this.pictureBoxProgramHome.Click += new System.EventHandler(this.pictureBoxProgramHome_Click);
            //
            // panelWriteInst
            //
            this.panelWriteInst.Location = new System.Drawing.Point(0, 0);
            this.panelWriteInst.Size = new System.Drawing.Size(820, 610);
            this.panelWriteInst.Visible = false;
            this.panelWriteInst.Controls.Add(this.buttonWriteInsBack);
            this.panelWriteInst.Controls.Add(this.buttonWriteInstNext);
            this.panelWriteInst.Controls.Add(this.Caption("Connect the cable to the radio and the computer, then click Next.", 40, 40));
            this.buttonWriteInsBack.Location = new System.Drawing.Point(40, 540);
            this.buttonWriteInsBack.Text = "Back";
            this.buttonWriteInsBack.Click += new System.EventHandler(this.buttonWriteInsBack_Click);
            this.buttonWriteInstNext.Location = new System.Drawing.Point(700, 540);
            this.buttonWriteInstNext.Text = "Next";
            this.buttonWriteInstNext.Click += new System.EventHandler(this.buttonWriteInstNext_Click);
            //
            // panelWriteComport
            //
            this.panelWriteComport.Location = new System.Drawing.Point(0, 0);
            this.panelWriteComport.Size = new System.Drawing.Size(820, 610);
            this.panelWriteComport.Visible = false;
            this.panelWriteComport.Controls.Add(this.labelWriteComportSelect);
            this.panelWriteComport.Controls.Add(this.labelWriteComportTurn);
            this.panelWriteComport.Controls.Add(this.comboBoxWriteComport);
            this.panelWriteComport.Controls.Add(this.buttonWriteComportWrite);
            this.panelWriteComport.Controls.Add(this.progressBarWriteComport);
            this.panelWriteComport.Controls.Add(this.buttonWriteComportBack);
            this.panelWriteComport.Controls.Add(this.buttonWriteComportNext);
            this.labelWriteComportSelect.AutoSize = true;
            this.labelWriteComportSelect.Location = new System.Drawing.Point(40, 40);
            this.labelWriteComportSelect.Text = "Select the COM port of the cable.";
            this.labelWriteComportTurn.AutoSize = true;
            this.labelWriteComportTurn.Location = new System.Drawing.Point(40, 40);
            this.labelWriteComportTurn.Text = "Turn the radio on, then click Write.";
            this.labelWriteComportTurn.Visible = false;
            this.comboBoxWriteComport.Location = new System.Drawing.Point(40, 80);
            this.comboBoxWriteComport.Size = new System.Drawing.Size(200, 24);
            this.comboBoxWriteComport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxWriteComport_MouseDown);
            this.comboBoxWriteComport.SelectedIndexChanged += new System.EventHandler(this.comboBoxWriteComport_SelectedIndexChanged);
            this.comboBoxWriteComport.TextChanged += new System.EventHandler(this.comboBoxWriteComport_TextChanged);
            this.buttonWriteComportWrite.Location = new System.Drawing.Point(260, 80);
            this.buttonWriteComportWrite.Text = "Write";
            this.buttonWriteComportWrite.Visible = false;
            this.buttonWriteComportWrite.Click += new System.EventHandler(this.buttonWriteComportWrite_Click);
            this.progressBarWriteComport.Location = new System.Drawing.Point(40, 130);
            this.progressBarWriteComport.Size = new System.Drawing.Size(500, 24);
            this.progressBarWriteComport.Visible = false;
            this.buttonWriteComportBack.Location = new System.Drawing.Point(40, 540);
            this.buttonWriteComportBack.Text = "Back";
            this.buttonWriteComportBack.Click += new System.EventHandler(this.buttonWriteComportBack_Click);
            this.buttonWriteComportNext.Location = new System.Drawing.Point(700, 540);
            this.buttonWriteComportNext.Text = "Next";
            this.buttonWriteComportNext.Click += new System.EventHandler(this.buttonWriteComportNext_Click);
            //
            // panelFinal
            //
            this.panelFinal.Location = new System.Drawing.Point(0, 0);
            this.panelFinal.Size = new System.Drawing.Size(820, 610);
            this.panelFinal.Visible = false;
            this.panelFinal.Controls.Add(this.labelFinalReturn);
            this.panelFinal.Controls.Add(this.pictureBoxFinalReturn);
            this.panelFinal.Controls.Add(this.labelFinalExit);
            this.panelFinal.Controls.Add(this.pictureBoxFinalExit);
            this.panelFinal.Controls.Add(this.pictureBoxHomeIcon);
            this.SetButton(this.pictureBoxFinalReturn, this.labelFinalReturn, "Return", 300, 200);
            this.SetButton(this.pictureBoxFinalExit, this.labelFinalExit, "Exit", 300, 300);
            this.SetPicture(this.pictureBoxHomeIcon, "Home", 20, 20, null);
            this.pictureBoxFinalReturn.Click += new System.EventHandler(this.pictureBoxFinalReturn_Click);
            this.pictureBoxFinalReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxFinalReturn_MouseDown);
            this.pictureBoxFinalReturn.MouseLeave += new System.EventHandler(this.pictureBoxFinalReturn_MouseLeave);
            this.labelFinalReturn.Click += new System.EventHandler(this.labelFinalReturn_Click);
            this.labelFinalReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelFinalReturn_MouseDown);
            this.labelFinalReturn.MouseLeave += new System.EventHandler(this.labelFinalReturn_MouseLeave);
            this.labelFinalReturn.MouseHover += new System.EventHandler(this.labelFinalReturn_MouseHover);
            this.pictureBoxFinalExit.Click += new System.EventHandler(this.pictureBoxFinalExit_Click);
            this.pictureBoxFinalExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxFinalExit_MouseDown);
            this.pictureBoxFinalExit.MouseLeave += new System.EventHandler(this.pictureBoxFinalExit_MouseLeave);
            this.labelFinalExit.Click += new System.EventHandler(this.labelFinalExit_Click);
            this.labelFinalExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelFinalExit_MouseDown);
            this.labelFinalExit.MouseLeave += new System.EventHandler(this.labelFinalExit_MouseLeave);
            this.labelFinalExit.MouseHover += new System.EventHandler(this.labelFinalExit_MouseHover);
            this.pictureBoxHomeIcon.Click += new System.EventHandler(this.pictureBoxHomeIcon_Click);
            this.pictureBoxHomeIcon.MouseHover += new System.EventHandler(this.pictureBoxHomeIcon_MouseHover);
            //
            // linkLabelURL
            //
            this.linkLabelURL.AutoSize = true;
            this.linkLabelURL.Location = new System.Drawing.Point(10, 615);
            this.linkLabelURL.Text = "Help";
            //
            // components
            //
            this.timerRead.Interval = 460;
            this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
            this.timerWrite.Interval = 530;
            this.timerWrite.Tick += new System.EventHandler(this.timerWrite_Tick);
            this.openFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            //
            // BIZTALK
            //
            this.ClientSize = new System.Drawing.Size(820, 640);
            this.Controls.Add(this.panelSources);
            this.Controls.Add(this.panelFinal);
            this.Controls.Add(this.panelWriteComport);
            this.Controls.Add(this.panelWriteInst);
            this.Controls.Add(this.panelProgram);
            this.Controls.Add(this.panelReadComport);
            this.Controls.Add(this.panelReadRadioInst);
            this.Controls.Add(this.panelCreateRadioSettings);
            this.Controls.Add(this.linkLabelURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Radio Programming";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // A picture button with its caption label laid over it.
        private void SetButton(System.Windows.Forms.PictureBox picture, System.Windows.Forms.Label label, string caption, int x, int y)
        {
            SetPicture(picture, null, x, y, Properties.Resources.unselectedbutton);
            picture.Size = new System.Drawing.Size(220, 60);
            label.AutoSize = false;
            label.Location = new System.Drawing.Point(x + 10, y + 10);
            label.Size = new System.Drawing.Size(200, 40);
            label.Text = caption;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        // A picture button; where it has no label, its caption is drawn on it.
        private void SetPicture(System.Windows.Forms.PictureBox picture, string caption, int x, int y, System.Drawing.Image image)
        {
            picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            picture.Image = image;
            picture.Location = new System.Drawing.Point(x, y);
            picture.Size = new System.Drawing.Size(120, 40);
            picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            if (caption != null)
            {
                picture.Paint += (sender, e) => System.Windows.Forms.TextRenderer.DrawText(e.Graphics, caption, picture.Font, picture.ClientRectangle, System.Drawing.Color.Black);
            }
        }

        private System.Windows.Forms.Label Caption(string text, int x, int y)
        {
            return new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(x, y), Text = text };
        }

        #endregion

        private System.Windows.Forms.Panel panelSources;
        private System.Windows.Forms.PictureBox pictureBoxRead;
        private System.Windows.Forms.Label labelRead;
        private System.Windows.Forms.PictureBox pictureBoxCreate;
        private System.Windows.Forms.Label labelCreate;
        private System.Windows.Forms.PictureBox pictureBoxLoad;
        private System.Windows.Forms.Label labelLoad;
        private System.Windows.Forms.Panel panelReadRadioInst;
        private System.Windows.Forms.Button buttonBackReadInst;
        private System.Windows.Forms.Button buttonNextReadInst;
        private System.Windows.Forms.Panel panelReadComport;
        private System.Windows.Forms.Label labelSelect;
        private System.Windows.Forms.Label labelTurn;
        private System.Windows.Forms.ComboBox comboBoxReadComPort;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Panel panelCreateRadioSettings;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridViewFreq;
        private System.Windows.Forms.DataGridView dataGridViewCTCSS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureCreateDefault;
        private System.Windows.Forms.PictureBox pictureCreateAdvanced;
        private System.Windows.Forms.PictureBox pictureCreateSave;
        private System.Windows.Forms.PictureBox picturePrint;
        private System.Windows.Forms.PictureBox pictureCreateBack;
        private System.Windows.Forms.PictureBox pictureCreateNext;
        private System.Windows.Forms.Button buttonCreateAdvanced2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxTimeOutTime;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBoxSquelchLevel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBoxVoiceAnnounciation;
        private System.Windows.Forms.CheckBox checkBoxBatterySave;
        private System.Windows.Forms.Button buttonAdvancedDefault;
        private System.Windows.Forms.Panel panelProgram;
        private System.Windows.Forms.PictureBox pictureBoxProgram;
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.PictureBox pictureBoxReturn;
        private System.Windows.Forms.Label labelReturn;
        private System.Windows.Forms.PictureBox pictureBoxHome;
        private System.Windows.Forms.Label labelHome;
        private System.Windows.Forms.PictureBox pictureBoxProgramHome;
        private System.Windows.Forms.Panel panelWriteInst;
        private System.Windows.Forms.Button buttonWriteInsBack;
        private System.Windows.Forms.Button buttonWriteInstNext;
        private System.Windows.Forms.Panel panelWriteComport;
        private System.Windows.Forms.Label labelWriteComportSelect;
        private System.Windows.Forms.Label labelWriteComportTurn;
        private System.Windows.Forms.ComboBox comboBoxWriteComport;
        private System.Windows.Forms.Button buttonWriteComportWrite;
        private System.Windows.Forms.ProgressBar progressBarWriteComport;
        private System.Windows.Forms.Button buttonWriteComportBack;
        private System.Windows.Forms.Button buttonWriteComportNext;
        private System.Windows.Forms.Panel panelFinal;
        private System.Windows.Forms.PictureBox pictureBoxFinalReturn;
        private System.Windows.Forms.Label labelFinalReturn;
        private System.Windows.Forms.PictureBox pictureBoxFinalExit;
        private System.Windows.Forms.Label labelFinalExit;
        private System.Windows.Forms.PictureBox pictureBoxHomeIcon;
        private System.Windows.Forms.LinkLabel linkLabelURL;
        private System.Windows.Forms.Timer timerRead;
        private System.Windows.Forms.Timer timerWrite;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolTip toolTipRead;
        private System.Windows.Forms.ToolTip toolTipCreate;
        private System.Windows.Forms.ToolTip toolTipLoad;
        private System.Windows.Forms.ToolTip toolTipAdvanced;
        private System.Windows.Forms.ToolTip toolTipReturn;
        private System.Windows.Forms.ToolTip toolTipProgram;
        private System.Windows.Forms.ToolTip toolTipHome;
        private System.Windows.Forms.ToolTip toolTipExit;
    }
}
