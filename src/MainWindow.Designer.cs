using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EltaTor
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Builds both tabs; layout stays suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWindow));
            tabControl = new TabControl();
            tabPage1 = new TabPage();
            btnConvert = new Button();
            imageList = new ImageList(components);
            btnOutput = new Button();
            panelHero = new Panel();
            btnPull = new Button();
            grpError = new GroupBox();
            button1 = new Button();
            lblError = new Label();
            progressBar = new ProgressBar();
            picError = new PictureBox();
            label3 = new Label();
            textBox1 = new TextBox();
            label1 = new Label();
            chkRefreshExtraction = new CheckBox();
            panelRepair = new Panel();
            lblPSTVersion = new Label();
            button2 = new Button();
            lblPSTOpened = new Label();
            txtPSTPath = new TextBox();
            lblPSTPath = new Label();
            progressBar2 = new ProgressBar();
            lblProcessing = new Label();
            btnAbort = new Button();
            btnExtract = new Button();
            txtPSTOutputPath = new TextBox();
            lblPSTOut = new Label();
            treeViewPST = new TreeView();
            imageList1 = new ImageList(components);
            txtErrorLog = new RichTextBox();
            btnShowOut = new Button();
            panelVerbose = new Panel();
            label26 = new Label();
            panel7 = new Panel();
            panel8 = new Panel();
            label28 = new Label();
            panel9 = new Panel();
            label27 = new Label();
            panel5 = new Panel();
            label24 = new Label();
            panel4 = new Panel();
            label25 = new Label();
            btnOpenLast = new Button();
            btnStopProcess = new Button();
            tabPage0 = new TabPage();
            label4 = new Label();
            linkLabel3 = new LinkLabel();
            label2 = new Label();
            linkLabel2 = new LinkLabel();
            label23 = new Label();
            linkLabel1 = new LinkLabel();
            label22 = new Label();
            label21 = new Label();
            label19 = new Label();
            imageList2 = new ImageList(components);
            panel1 = new Panel();
            label13 = new Label();
            label20 = new Label();
            contextMenu = new ContextMenuStrip(components);
            mnuOutFolder = new ToolStripMenuItem();
            mnuSep1 = new ToolStripSeparator();
            mnuCustomOutput = new ToolStripMenuItem();
            mnuSep2 = new ToolStripSeparator();
            mnuHelpWebsite = new ToolStripMenuItem();
            mnuBmc = new ToolStripMenuItem();
            mnuSep3 = new ToolStripSeparator();
            mnuViewSource = new ToolStripMenuItem();
            mnuCheckUpdates = new ToolStripMenuItem();
            folderBrowserDialog = new FolderBrowserDialog();
            saveFileDialog1 = new SaveFileDialog();
            openFileDialog1 = new OpenFileDialog();
            backgroundWorker1 = new BackgroundWorker();
            openFileDialog2 = new OpenFileDialog();
            btnBack = new Button();
            cmbCrypt = new ComboBox();
            buttonLogFolder = new Button();
            btnFTPFolder = new Button();
            buttonSettingPage = new Button();
            BtnBrowseFTP = new Button();
            btnCreateFTP = new Button();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            panelHero.SuspendLayout();
            grpError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picError).BeginInit();
            panelRepair.SuspendLayout();
            panelVerbose.SuspendLayout();
            panel4.SuspendLayout();
            tabPage0.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage0);
            tabControl.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabControl.ImageList = imageList;
            tabControl.ItemSize = new Size(94, 21);
            tabControl.Location = new Point(9, 122);
            tabControl.Margin = new Padding(4);
            tabControl.Multiline = true;
            tabControl.Name = "tabControl";
            tabControl.RightToLeft = RightToLeft.No;
            tabControl.SelectedIndex = 0;
            tabControl.ShowToolTips = true;
            tabControl.Size = new Size(827, 530);
            tabControl.TabIndex = 18;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            panel4.Controls.Add(btnConvert);
            panel4.Controls.Add(btnOutput);
            tabPage1.Controls.Add(panelHero);
            tabPage1.Controls.Add(txtErrorLog);
            panel4.Controls.Add(btnShowOut);
            tabPage1.Controls.Add(panelVerbose);
            tabPage1.Controls.Add(label25);
            tabPage1.Controls.Add(panel4);
            tabPage1.ImageKey = "outlook.png";
            tabPage1.Location = new Point(4, 25);
            tabPage1.Margin = new Padding(4);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(4);
            tabPage1.Size = new Size(819, 501);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "MAIN WINDOW";
            tabPage1.ToolTipText = "RarRepair Main Window";
            tabPage1.UseVisualStyleBackColor = true;
            tabPage1.Click += tabPage1_Click;
            // 
            // btnConvert
            // 
            btnConvert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnConvert.BackColor = Color.Transparent;
            btnConvert.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnConvert.ImageKey = "cyan_check_mark2.png";
            btnConvert.ImageList = imageList;
            btnConvert.Location = new Point(671, 19);
            btnConvert.Margin = new Padding(4);
            btnConvert.Name = "btnConvert";
            btnConvert.Size = new Size(131, 39);
            btnConvert.TabIndex = 7;
            btnConvert.Text = "CON&VERT";
            btnConvert.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnConvert.UseVisualStyleBackColor = false;
            btnConvert.Click += btnConvert_Click;
            // 
            // imageList
            // 
            imageList.ColorDepth = ColorDepth.Depth8Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.TransparentColor = Color.White;
            // 
            // btnOutput
            // 
            btnOutput.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOutput.BackColor = Color.Transparent;
            btnOutput.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOutput.ForeColor = Color.Black;
            btnOutput.ImageKey = "cyan_check_mark2.png";
            btnOutput.ImageList = imageList;
            btnOutput.Location = new Point(528, 19);
            btnOutput.Margin = new Padding(4);
            btnOutput.Name = "btnOutput";
            btnOutput.Size = new Size(131, 39);
            btnOutput.TabIndex = 23;
            btnOutput.Text = "OUTPUT";
            btnOutput.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOutput.UseVisualStyleBackColor = false;
            btnOutput.Click += btnOutput_Click;
            // 
            // panelHero
            // 
            panelHero.BackColor = Color.White;
            panelHero.Controls.Add(btnPull);
            panelHero.Controls.Add(grpError);
            panelHero.Controls.Add(label3);
            panelHero.Controls.Add(textBox1);
            panelHero.Controls.Add(label1);
            panelHero.Controls.Add(chkRefreshExtraction);
            panelHero.Controls.Add(treeViewPST);
            panelHero.Controls.Add(panelRepair);
            panelHero.Controls.Add(lblProcessing);
            panelHero.Controls.Add(btnAbort);
            panelHero.Controls.Add(btnExtract);
            panelHero.Controls.Add(txtPSTOutputPath);
            panelHero.Controls.Add(lblPSTOut);
            panelHero.Dock = DockStyle.Fill;
            panelHero.Location = new Point(4, 4);
            panelHero.Margin = new Padding(4);
            panelHero.Name = "panelHero";
            panelHero.Size = new Size(811, 417);
            panelHero.TabIndex = 22;
            panelHero.Paint += panelHero_Paint;
            // 
            // btnPull
            // 
            btnPull.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPull.BackColor = Color.Transparent;
            btnPull.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Bold);
            btnPull.ImageKey = "cyan_check_mark2.png";
            btnPull.ImageList = imageList;
            btnPull.Location = new Point(672, 272);
            btnPull.Margin = new Padding(4);
            btnPull.Name = "btnPull";
            btnPull.Size = new Size(131, 39);
            btnPull.TabIndex = 101;
            btnPull.Text = " PULL PST";
            btnPull.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnPull.UseVisualStyleBackColor = false;
            btnPull.Visible = false;
            btnPull.Click += btnPull_Click;
            // 
            // grpError
            // 
            grpError.BackColor = Color.AliceBlue;
            grpError.Controls.Add(button1);
            grpError.Controls.Add(lblError);
            grpError.Controls.Add(progressBar);
            grpError.Controls.Add(picError);
            grpError.FlatStyle = FlatStyle.Popup;
            grpError.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            grpError.Location = new Point(103, 120);
            grpError.Margin = new Padding(4);
            grpError.Name = "grpError";
            grpError.Padding = new Padding(4);
            grpError.Size = new Size(668, 232);
            grpError.TabIndex = 93;
            grpError.TabStop = false;
            grpError.Text = "ERROR DIALOG";
            grpError.Visible = false;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            button1.BackColor = Color.FromArgb(56, 79, 117);
            button1.Cursor = Cursors.Hand;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new System.Drawing.Font("Lucida Sans Typewriter", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.ForeColor = Color.White;
            button1.ImageAlign = ContentAlignment.MiddleLeft;
            button1.Location = new Point(240, 168);
            button1.Margin = new Padding(5);
            button1.Name = "button1";
            button1.Size = new Size(188, 45);
            button1.TabIndex = 84;
            button1.Text = "T&HANKS";
            button1.UseVisualStyleBackColor = false;
            button1.Visible = false;
            button1.Click += btnThanks_Click;
            // 
            // lblError
            // 
            lblError.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblError.Font = new System.Drawing.Font("Arial Unicode MS", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblError.Location = new Point(188, 53);
            lblError.Margin = new Padding(4, 0, 4, 0);
            lblError.Name = "lblError";
            lblError.Size = new Size(472, 57);
            lblError.TabIndex = 83;
            lblError.Text = "GENERIC ERROR MESSAGE HERE";
            // 
            // progressBar
            // 
            progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.BackColor = Color.Red;
            progressBar.ForeColor = Color.Red;
            progressBar.Location = new Point(188, 113);
            progressBar.Margin = new Padding(4);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(472, 10);
            progressBar.Step = 1;
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.TabIndex = 60;
            // 
            // picError
            // 
            picError.Image = (Image)resources.GetObject("picError.Image");
            picError.Location = new Point(7, 38);
            picError.Name = "picError";
            picError.Size = new Size(165, 114);
            picError.SizeMode = PictureBoxSizeMode.StretchImage;
            picError.TabIndex = 85;
            picError.TabStop = false;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Bold);
            label3.Location = new Point(4, 233);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(111, 20);
            label3.TabIndex = 100;
            label3.Text = "Output Directory";
            // 
            // textBox1
            // 
            textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBox1.Location = new Point(121, 228);
            textBox1.Margin = new Padding(4);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(682, 32);
            textBox1.TabIndex = 99;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Cursor = Cursors.Hand;
            label1.Font = new System.Drawing.Font("Segoe UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Blue;
            label1.Location = new Point(447, 192);
            label1.Name = "label1";
            label1.Size = new Size(46, 20);
            label1.TabIndex = 98;
            label1.Text = ">>PST";
            label1.Visible = false;
            label1.Click += label1_Click_1;
            // 
            // chkRefreshExtraction
            // 
            chkRefreshExtraction.AutoSize = true;
            chkRefreshExtraction.Checked = true;
            chkRefreshExtraction.CheckState = CheckState.Checked;
            chkRefreshExtraction.Font = new System.Drawing.Font("Segoe UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkRefreshExtraction.ForeColor = Color.Navy;
            chkRefreshExtraction.Location = new Point(13, 193);
            chkRefreshExtraction.Name = "chkRefreshExtraction";
            chkRefreshExtraction.Size = new Size(384, 24);
            chkRefreshExtraction.TabIndex = 96;
            chkRefreshExtraction.Text = @"Overwrite the contents of the selected output directory?
";
            chkRefreshExtraction.UseVisualStyleBackColor = true;
            chkRefreshExtraction.Visible = false;
            chkRefreshExtraction.CheckedChanged += chkRefreshExtraction_CheckedChanged;
            // 
            // panelRepair
            // 
            panelRepair.BackColor = Color.White;
            panelRepair.Controls.Add(lblPSTVersion);
            panelRepair.Controls.Add(button2);
            panelRepair.Controls.Add(lblPSTOpened);
            panelRepair.Controls.Add(txtPSTPath);
            panelRepair.Controls.Add(lblPSTPath);
            panelRepair.Controls.Add(progressBar2);
            panelRepair.Dock = DockStyle.Fill;
            panelRepair.Location = new Point(0, 0);
            panelRepair.Margin = new Padding(4);
            panelRepair.Name = "panelRepair";
            panelRepair.Size = new Size(811, 417);
            panelRepair.TabIndex = 91;
            // 
            // lblPSTVersion
            // 
            lblPSTVersion.AutoSize = true;
            lblPSTVersion.BackColor = Color.Transparent;
            lblPSTVersion.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPSTVersion.ForeColor = Color.Black;
            lblPSTVersion.Location = new Point(44, 380);
            lblPSTVersion.Margin = new Padding(4, 0, 4, 0);
            lblPSTVersion.Name = "lblPSTVersion";
            lblPSTVersion.Size = new Size(106, 18);
            lblPSTVersion.TabIndex = 131;
            lblPSTVersion.Text = "Version: Unknown";
            lblPSTVersion.Visible = false;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button2.BackColor = Color.Transparent;
            button2.FlatAppearance.BorderColor = Color.Black;
            button2.FlatAppearance.BorderSize = 0;
            button2.FlatStyle = FlatStyle.Flat;
            button2.Font = new System.Drawing.Font("Lucida Sans Typewriter", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.White;
            button2.Image = (Image)resources.GetObject("linkLabel1.Image");
            button2.Location = new Point(761, 153);
            button2.Margin = new Padding(4);
            button2.Name = "button2";
            button2.Size = new Size(37, 36);
            button2.TabIndex = 116;
            button2.UseVisualStyleBackColor = false;
            button2.Click += button2_Click;
            // 
            // lblPSTOpened
            // 
            lblPSTOpened.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblPSTOpened.AutoSize = true;
            lblPSTOpened.BackColor = Color.Transparent;
            lblPSTOpened.Font = new System.Drawing.Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPSTOpened.ForeColor = Color.Black;
            lblPSTOpened.Location = new Point(9, 160);
            lblPSTOpened.Margin = new Padding(4, 0, 4, 0);
            lblPSTOpened.Name = "lblPSTOpened";
            lblPSTOpened.Size = new Size(183, 23);
            lblPSTOpened.TabIndex = 115;
            lblPSTOpened.Text = "Path to PST Outlook File";
            // 
            // txtPSTPath
            // 
            txtPSTPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPSTPath.BackColor = Color.White;
            txtPSTPath.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPSTPath.Location = new Point(212, 158);
            txtPSTPath.Margin = new Padding(4);
            txtPSTPath.Name = "txtPSTPath";
            txtPSTPath.ReadOnly = true;
            txtPSTPath.Size = new Size(541, 27);
            txtPSTPath.TabIndex = 110;
            // 
            // lblPSTPath
            // 
            lblPSTPath.AutoSize = true;
            lblPSTPath.BackColor = Color.Transparent;
            lblPSTPath.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPSTPath.ForeColor = Color.Black;
            lblPSTPath.Location = new Point(44, 341);
            lblPSTPath.Margin = new Padding(4, 0, 4, 0);
            lblPSTPath.Name = "lblPSTPath";
            lblPSTPath.Size = new Size(363, 18);
            lblPSTPath.TabIndex = 112;
            lblPSTPath.Text = "Extracting Files...ATTACHMENTS WILL GO HERE. NOT JUST PICTURES";
            lblPSTPath.Visible = false;
            // 
            // progressBar2
            // 
            progressBar2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            progressBar2.BackColor = Color.Red;
            progressBar2.ForeColor = Color.Red;
            progressBar2.Location = new Point(45, 362);
            progressBar2.Margin = new Padding(4);
            progressBar2.Name = "progressBar2";
            progressBar2.Size = new Size(726, 10);
            progressBar2.Step = 1;
            progressBar2.Style = ProgressBarStyle.Marquee;
            progressBar2.TabIndex = 111;
            progressBar2.Visible = false;
            // 
            // lblProcessing
            // 
            lblProcessing.AutoSize = true;
            lblProcessing.Location = new Point(576, 0);
            lblProcessing.Name = "lblProcessing";
            lblProcessing.Size = new Size(26, 20);
            lblProcessing.TabIndex = 90;
            lblProcessing.Text = "...";
            lblProcessing.Visible = false;
            // 
            // btnAbort
            // 
            btnAbort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAbort.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAbort.Location = new Point(770, 142);
            btnAbort.Margin = new Padding(3, 2, 3, 2);
            btnAbort.Name = "btnAbort";
            btnAbort.Size = new Size(36, 34);
            btnAbort.TabIndex = 28;
            btnAbort.Text = "STOP";
            btnAbort.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAbort.UseVisualStyleBackColor = true;
            btnAbort.Click += btnStopProcess_Click;
            // 
            // btnExtract
            // 
            btnExtract.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnExtract.Image = (Image)resources.GetObject("btnExtract.Image");
            btnExtract.Location = new Point(515, 33);
            btnExtract.Margin = new Padding(3, 2, 3, 2);
            btnExtract.Name = "btnExtract";
            btnExtract.Size = new Size(205, 34);
            btnExtract.TabIndex = 27;
            btnExtract.Text = "EXTRACT";
            btnExtract.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnExtract.UseVisualStyleBackColor = true;
            btnExtract.Visible = false;
            btnExtract.Click += btnExtract_Click;
            // 
            // txtPSTOutputPath
            // 
            txtPSTOutputPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPSTOutputPath.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPSTOutputPath.Location = new Point(121, 143);
            txtPSTOutputPath.Margin = new Padding(4);
            txtPSTOutputPath.Multiline = true;
            txtPSTOutputPath.Name = "txtPSTOutputPath";
            txtPSTOutputPath.ReadOnly = true;
            txtPSTOutputPath.Size = new Size(637, 32);
            txtPSTOutputPath.TabIndex = 25;
            // 
            // lblPSTOut
            // 
            lblPSTOut.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblPSTOut.AutoSize = true;
            lblPSTOut.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPSTOut.Location = new Point(4, 149);
            lblPSTOut.Margin = new Padding(4, 0, 4, 0);
            lblPSTOut.Name = "lblPSTOut";
            lblPSTOut.Size = new Size(109, 20);
            lblPSTOut.TabIndex = 20;
            lblPSTOut.Text = "Current Output";
            lblPSTOut.Click += label5_Click;
            // 
            // treeViewPST
            // 
            treeViewPST.BorderStyle = BorderStyle.None;
            treeViewPST.CheckBoxes = true;
            treeViewPST.Dock = DockStyle.Fill;
            treeViewPST.Font = new System.Drawing.Font("Segoe UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 0);
            treeViewPST.FullRowSelect = true;
            treeViewPST.ImageIndex = 0;
            treeViewPST.ImageList = imageList1;
            treeViewPST.ImeMode = ImeMode.On;
            treeViewPST.Indent = 15;
            treeViewPST.Location = new Point(0, 0);
            treeViewPST.Margin = new Padding(4);
            treeViewPST.Name = "treeViewPST";
            treeViewPST.SelectedImageIndex = 0;
            treeViewPST.Size = new Size(811, 417);
            treeViewPST.TabIndex = 24;
            treeViewPST.AfterCheck += treeViewPST_AfterCheck;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "Folder.png");
            imageList1.Images.SetKeyName(1, "Mail1.png");
            imageList1.Images.SetKeyName(2, "picture1.png");
            imageList1.Images.SetKeyName(3, "smiley.png");
            imageList1.Images.SetKeyName(4, "Alert.png");
            imageList1.Images.SetKeyName(5, "Doc.png");
            imageList1.Images.SetKeyName(6, "Ppt.png");
            imageList1.Images.SetKeyName(7, "xls.png");
            imageList1.Images.SetKeyName(8, "Zip.png");
            imageList1.Images.SetKeyName(9, "pdf.png");
            imageList1.Images.SetKeyName(10, "txt.png");
            imageList1.Images.SetKeyName(11, "bmp.png");
            imageList1.Images.SetKeyName(12, "png.png");
            imageList1.Images.SetKeyName(13, "JP.jpg");
            imageList1.Images.SetKeyName(14, "temp.gif");
            imageList1.Images.SetKeyName(15, "ZZZ.png");
            imageList1.Images.SetKeyName(16, "bluefolder.ico");
            imageList1.Images.SetKeyName(17, "redfolder.ico");
            imageList1.Images.SetKeyName(18, "msg.ico");
            imageList1.Images.SetKeyName(19, "html.png");
            imageList1.Images.SetKeyName(20, "Html.png");
            imageList1.Images.SetKeyName(21, "exe.png");
            imageList1.Images.SetKeyName(22, "Icon1.ico");
            // 
            // txtErrorLog
            // 
            txtErrorLog.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtErrorLog.BackColor = SystemColors.Info;
            txtErrorLog.BorderStyle = BorderStyle.None;
            txtErrorLog.Font = new System.Drawing.Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtErrorLog.Location = new Point(21, 16);
            txtErrorLog.Margin = new Padding(4);
            txtErrorLog.Name = "txtErrorLog";
            txtErrorLog.ReadOnly = true;
            txtErrorLog.Size = new Size(779, 319);
            txtErrorLog.TabIndex = 21;
            txtErrorLog.Text = "";
            txtErrorLog.TextChanged += txtErrorLog_TextChanged;
            // 
            // btnShowOut
            // 
            btnShowOut.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnShowOut.BackColor = Color.Transparent;
            btnShowOut.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnShowOut.ImageKey = "outlook.png";
            btnShowOut.ImageList = imageList;
            btnShowOut.Location = new Point(19, 20);
            btnShowOut.Margin = new Padding(4);
            btnShowOut.Name = "btnShowOut";
            btnShowOut.Size = new Size(56, 39);
            btnShowOut.TabIndex = 4;
            btnShowOut.Text = "SHOW";
            btnShowOut.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnShowOut.UseVisualStyleBackColor = false;
            btnShowOut.Click += btnOpenLast_Click;
            // 
            // panelVerbose
            // 
            panelVerbose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panelVerbose.BackColor = SystemColors.Info;
            panelVerbose.BorderStyle = BorderStyle.FixedSingle;
            panelVerbose.Controls.Add(label26);
            panelVerbose.Controls.Add(panel7);
            panelVerbose.Controls.Add(panel8);
            panelVerbose.Controls.Add(label28);
            panelVerbose.Controls.Add(panel9);
            panelVerbose.Controls.Add(label27);
            panelVerbose.Controls.Add(panel5);
            panelVerbose.Controls.Add(label24);
            panelVerbose.Location = new Point(792, 71);
            panelVerbose.Margin = new Padding(4);
            panelVerbose.Name = "panelVerbose";
            panelVerbose.Size = new Size(13, 329);
            panelVerbose.TabIndex = 16;
            panelVerbose.Visible = false;
            panelVerbose.Paint += panelVerbose_Paint;
            // 
            // label26
            // 
            label26.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label26.AutoSize = true;
            label26.Location = new Point(33, 300);
            label26.Margin = new Padding(4, 0, 4, 0);
            label26.Name = "label26";
            label26.Size = new Size(90, 20);
            label26.TabIndex = 22;
            label26.Text = "ERROR CODE";
            label26.Click += label26_Click;
            // 
            // panel7
            // 
            panel7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            panel7.BackColor = Color.Blue;
            panel7.Location = new Point(11, 299);
            panel7.Margin = new Padding(4);
            panel7.Name = "panel7";
            panel7.Size = new Size(20, 18);
            panel7.TabIndex = 21;
            panel7.Paint += panel7_Paint;
            // 
            // panel8
            // 
            panel8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel8.BackColor = SystemColors.Control;
            panel8.Location = new Point(11, 230);
            panel8.Margin = new Padding(4);
            panel8.Name = "panel8";
            panel8.Size = new Size(5, 2);
            panel8.TabIndex = 18;
            panel8.Paint += panel8_Paint;
            // 
            // label28
            // 
            label28.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label28.AutoSize = true;
            label28.Location = new Point(33, 272);
            label28.Margin = new Padding(4, 0, 4, 0);
            label28.Name = "label28";
            label28.Size = new Size(138, 20);
            label28.TabIndex = 20;
            label28.Text = "Possible solutions:";
            label28.Click += label28_Click;
            // 
            // panel9
            // 
            panel9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            panel9.BackColor = Color.Red;
            panel9.Location = new Point(11, 271);
            panel9.Margin = new Padding(4);
            panel9.Name = "panel9";
            panel9.Size = new Size(20, 18);
            panel9.TabIndex = 19;
            panel9.Paint += panel9_Paint;
            // 
            // label27
            // 
            label27.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label27.AutoSize = true;
            label27.Location = new Point(32, 242);
            label27.Margin = new Padding(4, 0, 4, 0);
            label27.Name = "label27";
            label27.Size = new Size(177, 20);
            label27.TabIndex = 18;
            label27.Text = "Title Bar (X) to close.";
            label27.Click += Label27_Click;
            // 
            // panel5
            // 
            panel5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            panel5.BackColor = Color.Gray;
            panel5.Location = new Point(11, 242);
            panel5.Margin = new Padding(4);
            panel5.Name = "panel5";
            panel5.Size = new Size(20, 18);
            panel5.TabIndex = 17;
            panel5.Paint += panel5_Paint;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label24.Location = new Point(5, 7);
            label24.Margin = new Padding(4, 0, 4, 0);
            label24.Name = "label24";
            label24.Size = new Size(123, 17);
            label24.TabIndex = 0;
            label24.Text = "IMPORTANT NOTES";
            label24.Click += label24_Click;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(13, 16);
            label25.Margin = new Padding(4, 0, 4, 0);
            label25.Name = "label25";
            label25.Size = new Size(0, 20);
            label25.TabIndex = 3;
            label25.Click += label25_Click;
            // 
            // panel4
            // 
            panel4.BackColor = Color.OldLace;
            panel4.Controls.Add(btnOpenLast);
            panel4.Controls.Add(btnStopProcess);
            panel4.Controls.Add(btnBack);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(4, 421);
            panel4.Margin = new Padding(4);
            panel4.Name = "panel4";
            panel4.Size = new Size(811, 76);
            panel4.TabIndex = 27;
            // 
            // btnOpenLast
            // 
            btnOpenLast.Image = (Image)resources.GetObject("btnOpenLast.Image");
            btnOpenLast.Location = new Point(195, 21);
            btnOpenLast.Margin = new Padding(3, 2, 3, 2);
            btnOpenLast.Name = "btnOpenLast";
            btnOpenLast.Size = new Size(196, 38);
            btnOpenLast.TabIndex = 29;
            btnOpenLast.Text = "OPEN LAST OUTPUT";
            btnOpenLast.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOpenLast.UseVisualStyleBackColor = true;
            btnOpenLast.Click += btnOpenLast_Click;
            // 
            // btnStopProcess
            // 
            btnStopProcess.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnStopProcess.BackColor = Color.Transparent;
            btnStopProcess.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnStopProcess.ImageKey = "outlook.png";
            btnStopProcess.Location = new Point(79, 20);
            btnStopProcess.Margin = new Padding(4);
            btnStopProcess.Name = "btnStopProcess";
            btnStopProcess.Size = new Size(104, 39);
            btnStopProcess.TabIndex = 28;
            btnStopProcess.Text = "STOP";
            btnStopProcess.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnStopProcess.UseVisualStyleBackColor = false;
            btnStopProcess.Click += btnStopProcess_Click;
            // 
            // btnBack
            // 
            btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.BackColor = Color.Transparent;
            btnBack.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBack.Location = new Point(404, 19);
            btnBack.Margin = new Padding(4);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(116, 39);
            btnBack.TabIndex = 30;
            btnBack.Text = "BACK";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Click += btnBack_Click;
            // 
            // cmbCrypt
            // 
            cmbCrypt.Name = "cmbCrypt";
            cmbCrypt.SelectedIndexChanged += cmbCrypt_SelectedIndexChanged;
            // 
            // btnFTPFolder
            // 
            btnFTPFolder.Name = "btnFTPFolder";
            btnFTPFolder.Click += btnQuarantineLocation_Click;
            // 
            // tabPage0
            // 
            tabPage0.Controls.Add(label23);
            tabPage0.Controls.Add(linkLabel3);
            tabPage0.Controls.Add(label22);
            tabPage0.Controls.Add(linkLabel2);
            tabPage0.Controls.Add(label21);
            tabPage0.Controls.Add(linkLabel1);
            tabPage0.Controls.Add(label19);
            tabPage0.Controls.Add(label4);
            tabPage0.Controls.Add(label2);
            tabPage0.ImageKey = "RarIcon.ico";
            tabPage0.Location = new Point(4, 25);
            tabPage0.Margin = new Padding(4);
            tabPage0.Name = "tabPage0";
            tabPage0.Size = new Size(819, 501);
            tabPage0.TabIndex = 2;
            tabPage0.Text = "OLM Converter Wizard";
            tabPage0.ToolTipText = "Terms of Service";
            tabPage0.UseVisualStyleBackColor = true;
            tabPage0.Click += tabPage0_Click;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label23.Location = new Point(39, 191);
            label23.Margin = new Padding(4, 0, 4, 0);
            label23.Name = "label23";
            label23.Size = new Size(68, 17);
            label23.TabIndex = 22;
            label23.Text = "ABOUT ME";
            // 
            // linkLabel3
            // 
            linkLabel3.AutoSize = true;
            linkLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkLabel3.Location = new Point(141, 190);
            linkLabel3.Margin = new Padding(4, 0, 4, 0);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Size = new Size(327, 18);
            linkLabel3.TabIndex = 21;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "https://www.linkedin.com/in/sample-profile";
            linkLabel3.LinkClicked += llbGithub_LinkClicked;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label22.Location = new Point(39, 233);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new Size(87, 17);
            label22.TabIndex = 20;
            label22.Text = "LINK TO RAR";
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkLabel2.Location = new Point(141, 231);
            linkLabel2.Margin = new Padding(4, 0, 4, 0);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(221, 18);
            linkLabel2.TabIndex = 19;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "https://github.com/EltaTor";
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label21.Location = new Point(39, 212);
            label21.Margin = new Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new Size(86, 17);
            label21.TabIndex = 18;
            label21.Text = "RAR HELP\r\n";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkLabel1.Location = new Point(141, 210);
            linkLabel1.Margin = new Padding(4, 0, 4, 0);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(243, 18);
            linkLabel1.TabIndex = 15;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "https://www.archive-help.example/help";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(39, 130);
            label19.Margin = new Padding(4, 0, 4, 0);
            label19.Name = "label19";
            label19.Size = new Size(407, 20);
            label19.TabIndex = 17;
            label19.Text = "A User Manual is not necessary to use this program. \r\n";
            // 
            // label4
            // 
            label4.Location = new Point(0, 0);
            label4.Name = "label4";
            label4.Size = new Size(100, 23);
            label4.TabIndex = 23;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.FromArgb(56, 79, 117);
            label2.Location = new Point(37, 78);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(312, 25);
            label2.TabIndex = 14;
            label2.Text = "RARRepair Console Output";
            // 
            // imageList2
            // 
            imageList2.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = Color.Transparent;
            imageList2.Images.SetKeyName(0, "Warning.ico");
            imageList2.Images.SetKeyName(1, "Mail1.png");
            imageList2.Images.SetKeyName(2, "Ppt.png");
            imageList2.Images.SetKeyName(3, "smiley.png");
            imageList2.Images.SetKeyName(4, "Alert.png");
            imageList2.Images.SetKeyName(5, "Doc.png");
            imageList2.Images.SetKeyName(6, "txt.png");
            imageList2.Images.SetKeyName(7, "xls.png");
            imageList2.Images.SetKeyName(8, "Zip.png");
            imageList2.Images.SetKeyName(9, "pdf.png");
            imageList2.Images.SetKeyName(10, "txt.png");
            imageList2.Images.SetKeyName(11, "bmp.png");
            imageList2.Images.SetKeyName(12, "png.png");
            imageList2.Images.SetKeyName(13, "JP.jpg");
            imageList2.Images.SetKeyName(14, "temp.gif");
            imageList2.Images.SetKeyName(15, "ZZZ.png");
            imageList2.Images.SetKeyName(16, "bluefolder.ico");
            imageList2.Images.SetKeyName(17, "redfolder.ico");
            imageList2.Images.SetKeyName(18, "msg.ico");
            imageList2.Images.SetKeyName(19, "html.png");
            imageList2.Images.SetKeyName(20, "Html.png");
            imageList2.Images.SetKeyName(21, "");
            imageList2.Images.SetKeyName(22, "");
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.AutoSize = true;
            panel1.BackColor = Color.DodgerBlue;
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label20);
            panel1.Location = new Point(1, 2);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(849, 112);
            panel1.TabIndex = 19;
            panel1.Paint += panel1_Paint;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.ForeColor = Color.White;
            label13.Location = new Point(23, 64);
            label13.Margin = new Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Size = new Size(526, 20);
            label13.TabIndex = 1;
            label13.Text = "A Free Office Version Checker, Reverse Engineer and File Converter For Outlook";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.ForeColor = Color.White;
            label20.Location = new Point(17, 25);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(464, 41);
            label20.TabIndex = 0;
            label20.Text = "RARRepair Console Output";
            // 
            // mnuOutFolder
            // 
            mnuOutFolder.Name = "mnuOutFolder";
            mnuOutFolder.Size = new Size(32, 19);
            mnuOutFolder.Click += btnOpenLast_Click;
            // 
            // mnuSep1
            // 
            mnuSep1.Name = "mnuSep1";
            mnuSep1.Size = new Size(210, 6);
            mnuSep1.Click += mnuSep1_Click;
            // 
            // mnuCustomOutput
            // 
            mnuCustomOutput.Name = "mnuCustomOutput";
            mnuCustomOutput.Size = new Size(32, 19);
            mnuCustomOutput.Click += btnOutput_Click;
            // 
            // mnuSep2
            // 
            mnuSep2.Name = "mnuSep2";
            mnuSep2.Size = new Size(210, 6);
            mnuSep2.Click += toolStripSeparator1_Click;
            // 
            // mnuHelpWebsite
            // 
            mnuHelpWebsite.Name = "mnuHelpWebsite";
            mnuHelpWebsite.Size = new Size(32, 19);
            mnuHelpWebsite.Click += btnFeedback_Click;
            // 
            // mnuBmc
            // 
            mnuBmc.Name = "mnuBmc";
            mnuBmc.Size = new Size(32, 19);
            mnuBmc.Click += mnuCopyright_Click;
            // 
            // mnuSep3
            // 
            mnuSep3.Name = "mnuSep3";
            mnuSep3.Size = new Size(210, 6);
            mnuSep3.Click += toolStripSeparator2_Click;
            // 
            // mnuViewSource
            // 
            mnuViewSource.Name = "mnuViewSource";
            mnuViewSource.Size = new Size(32, 19);
            mnuViewSource.Click += mnuPrintButton_Click;
            // 
            // mnuCheckUpdates
            // 
            mnuCheckUpdates.Name = "mnuCheckUpdates";
            mnuCheckUpdates.Size = new Size(32, 19);
            mnuCheckUpdates.Click += chkCloseGraph_CheckedChanged;
            // 
            // contextMenu
            // 
            contextMenu.ImageScalingSize = new Size(20, 20);
            contextMenu.Name = "contextMenu";
            contextMenu.RenderMode = ToolStripRenderMode.System;
            contextMenu.ShowImageMargin = false;
            contextMenu.Size = new Size(36, 4);
            contextMenu.Opening += contextMenu_Opening;
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.Filter = "RarRepair PDF (*.PDF)|*.PDF";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // backgroundWorker1
            // 
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            // 
            // openFileDialog2
            // 
            openFileDialog2.Filter = "ZIP (*.ZIP)|*.ZIP|RAR (*.RAR)|*.RAR|7z (*.7z)|*.7z";
            openFileDialog2.Multiselect = true;
            // 
            // MainWindow
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(845, 665);
            Controls.Add(panel1);
            Controls.Add(tabControl);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MinimumSize = new Size(861, 702);
            Name = "MainWindow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "OLM Converter Wizard";
            Activated += MainWindow_Activated;
            FormClosing += frmMainWindow_FormClosing;
            Load += frmOLMConverter_Load;
            ResizeBegin += MainWindow_ResizeBegin;
            ResizeEnd += MainWindow_ResizeEnd;
            SizeChanged += MainWindow_SizeChanged;
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            panelHero.ResumeLayout(false);
            panelHero.PerformLayout();
            grpError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picError).EndInit();
            panelRepair.ResumeLayout(false);
            panelRepair.PerformLayout();
            panelVerbose.ResumeLayout(false);
            panelVerbose.PerformLayout();
            panel4.ResumeLayout(false);
            tabPage0.ResumeLayout(false);
            tabPage0.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private TabControl tabControl;
        private Button btnConvert;
        private ImageList imageList;
        private Button btnOutput;
        private Panel panelHero;
        private Button btnPull;
        private GroupBox grpError;
        private Button button1;
        private Label lblError;
        private ProgressBar progressBar;
        private PictureBox picError;
        private TextBox textBox1;
        private CheckBox chkRefreshExtraction;
        private Panel panelRepair;
        private Label lblPSTVersion;
        private Button button2;
        private Label lblPSTOpened;
        private TextBox txtPSTPath;
        private Label lblPSTPath;
        private Label lblProcessing;
        private Button btnAbort;
        private Button btnExtract;
        private TextBox txtPSTOutputPath;
        private Label lblPSTOut;
        private TreeView treeViewPST;
        private RichTextBox txtErrorLog;
        private Button btnShowOut;
        private Panel panelVerbose;
        private Label label26;
        private Panel panel7;
        private Panel panel8;
        private Label label28;
        private Panel panel9;
        private Label label27;
        private Panel panel5;
        private Label label24;
        private Panel panel4;
        private Label label25;
        private Button btnOpenLast;
        private Button btnStopProcess;
        private TabPage tabPage0;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label19;
        private Label label13;
        private Label label20;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mnuOutFolder;
        private ToolStripSeparator mnuSep1;
        private ToolStripMenuItem mnuCustomOutput;
        private ToolStripSeparator mnuSep2;
        private ToolStripMenuItem mnuHelpWebsite;
        private ToolStripMenuItem mnuBmc;
        private ToolStripSeparator mnuSep3;
        private ToolStripMenuItem mnuViewSource;
        private ToolStripMenuItem mnuCheckUpdates;
        private FolderBrowserDialog folderBrowserDialog;
        private OpenFileDialog openFileDialog2;
        private Button btnBack;
        private ComboBox cmbCrypt;
    }
}
