namespace GarminFootpodCalibration
{
    partial class GarminFootpodCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHistoryFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHistoryDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineInstructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.ShowDebugButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.ExpertModeCheck = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.plotSurface2D1 = new NPlot.Windows.PlotSurface2D();
            this.plotSurface2D2 = new NPlot.Windows.PlotSurface2D();
            this.GraphGoodOnlyCheck = new System.Windows.Forms.CheckBox();
            this.BadDataButton = new System.Windows.Forms.Button();
            this.DetailsButton = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ActualDistanceBox = new System.Windows.Forms.NumericUpDown();
            this.UnitsBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.NewCalibrationLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CurrentCalibrationBox = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.CfPlusStddev = new System.Windows.Forms.Label();
            this.CfMinusStddev = new System.Windows.Forms.Label();
            this.StddevLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.RecalibrationScaleLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActualDistanceBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentCalibrationBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(783, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openHistoryFilesToolStripMenuItem,
            this.openFITToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openHistoryDirectoryToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openHistoryFilesToolStripMenuItem
            // 
            this.openHistoryFilesToolStripMenuItem.Name = "openHistoryFilesToolStripMenuItem";
            this.openHistoryFilesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openHistoryFilesToolStripMenuItem.Text = "Open History Files";
            this.openHistoryFilesToolStripMenuItem.Click += new System.EventHandler(this.openHistoryFilesToolStripMenuItem_Click);
            // 
            // openFITToolStripMenuItem
            // 
            this.openFITToolStripMenuItem.Name = "openFITToolStripMenuItem";
            this.openFITToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openFITToolStripMenuItem.Text = "Open FIT...";
            this.openFITToolStripMenuItem.Click += new System.EventHandler(this.openFITToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openToolStripMenuItem.Text = "Open TCX...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openHistoryDirectoryToolStripMenuItem
            // 
            this.openHistoryDirectoryToolStripMenuItem.Name = "openHistoryDirectoryToolStripMenuItem";
            this.openHistoryDirectoryToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.openHistoryDirectoryToolStripMenuItem.Text = "Open History Directory...";
            this.openHistoryDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openHistoryDirectoryToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearListToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineInstructionsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // onlineInstructionsToolStripMenuItem
            // 
            this.onlineInstructionsToolStripMenuItem.Name = "onlineInstructionsToolStripMenuItem";
            this.onlineInstructionsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.onlineInstructionsToolStripMenuItem.Text = "Online Instructions...";
            this.onlineInstructionsToolStripMenuItem.Click += new System.EventHandler(this.onlineInstructionsToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ShowDebugButton);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.ExpertModeCheck);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.GraphGoodOnlyCheck);
            this.splitContainer1.Panel2.Controls.Add(this.BadDataButton);
            this.splitContainer1.Panel2.Controls.Add(this.DetailsButton);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.ActualDistanceBox);
            this.splitContainer1.Panel2.Controls.Add(this.UnitsBox);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.NewCalibrationLabel);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.CurrentCalibrationBox);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.CfPlusStddev);
            this.splitContainer1.Panel2.Controls.Add(this.CfMinusStddev);
            this.splitContainer1.Panel2.Controls.Add(this.StddevLabel);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.StatusLabel);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.RecalibrationScaleLabel);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(783, 542);
            this.splitContainer1.SplitterDistance = 361;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(361, 542);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // ShowDebugButton
            // 
            this.ShowDebugButton.Location = new System.Drawing.Point(294, 72);
            this.ShowDebugButton.Name = "ShowDebugButton";
            this.ShowDebugButton.Size = new System.Drawing.Size(112, 23);
            this.ShowDebugButton.TabIndex = 26;
            this.ShowDebugButton.Text = "Debug";
            this.ShowDebugButton.UseVisualStyleBackColor = true;
            this.ShowDebugButton.Click += new System.EventHandler(this.ShowDebugButton_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 242);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(256, 26);
            this.label9.TabIndex = 25;
            this.label9.Text = "Blue is GPS, red is footpod (speed in meters/second)\r\nGreen is scaling";
            // 
            // ExpertModeCheck
            // 
            this.ExpertModeCheck.AutoSize = true;
            this.ExpertModeCheck.Location = new System.Drawing.Point(18, 16);
            this.ExpertModeCheck.Name = "ExpertModeCheck";
            this.ExpertModeCheck.Size = new System.Drawing.Size(86, 17);
            this.ExpertModeCheck.TabIndex = 24;
            this.ExpertModeCheck.Text = "Expert Mode";
            this.toolTip1.SetToolTip(this.ExpertModeCheck, "Check this box if you want more details and understand things like standard deviation.");
            this.ExpertModeCheck.UseVisualStyleBackColor = true;
            this.ExpertModeCheck.CheckedChanged += new System.EventHandler(this.ExpertModeCheck_CheckedChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(4, 270);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.plotSurface2D1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.plotSurface2D2);
            this.splitContainer2.Size = new System.Drawing.Size(414, 272);
            this.splitContainer2.SplitterDistance = 143;
            this.splitContainer2.TabIndex = 23;
            // 
            // plotSurface2D1
            // 
            this.plotSurface2D1.AutoScaleAutoGeneratedAxes = false;
            this.plotSurface2D1.AutoScaleTitle = false;
            this.plotSurface2D1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.plotSurface2D1.DateTimeToolTip = false;
            this.plotSurface2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSurface2D1.Legend = null;
            this.plotSurface2D1.LegendZOrder = -1;
            this.plotSurface2D1.Location = new System.Drawing.Point(0, 0);
            this.plotSurface2D1.Name = "plotSurface2D1";
            this.plotSurface2D1.RightMenu = null;
            this.plotSurface2D1.ShowCoordinates = true;
            this.plotSurface2D1.Size = new System.Drawing.Size(414, 143);
            this.plotSurface2D1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.plotSurface2D1.TabIndex = 0;
            this.plotSurface2D1.Text = "plotSurface2D1";
            this.plotSurface2D1.Title = "";
            this.plotSurface2D1.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolTip1.SetToolTip(this.plotSurface2D1, "The dark red line is the distance recorded on the foot pod. The\r\ndark green line is the GPS distance. If bad data is shown, the \r\nbad points are highlighted with a red cross. ");
            this.plotSurface2D1.XAxis1 = null;
            this.plotSurface2D1.XAxis2 = null;
            this.plotSurface2D1.YAxis1 = null;
            this.plotSurface2D1.YAxis2 = null;
            // 
            // plotSurface2D2
            // 
            this.plotSurface2D2.AutoScaleAutoGeneratedAxes = true;
            this.plotSurface2D2.AutoScaleTitle = false;
            this.plotSurface2D2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.plotSurface2D2.DateTimeToolTip = false;
            this.plotSurface2D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSurface2D2.Legend = null;
            this.plotSurface2D2.LegendZOrder = -1;
            this.plotSurface2D2.Location = new System.Drawing.Point(0, 0);
            this.plotSurface2D2.Name = "plotSurface2D2";
            this.plotSurface2D2.RightMenu = null;
            this.plotSurface2D2.ShowCoordinates = true;
            this.plotSurface2D2.Size = new System.Drawing.Size(414, 125);
            this.plotSurface2D2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.plotSurface2D2.TabIndex = 0;
            this.plotSurface2D2.Text = "plotSurface2D2";
            this.plotSurface2D2.Title = "";
            this.plotSurface2D2.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolTip1.SetToolTip(this.plotSurface2D2, "The green line is the scale factor (footpod distance/GPS distance). \r\nIf bad data is shown, the bad points are highlighted with a red cross. ");
            this.plotSurface2D2.XAxis1 = null;
            this.plotSurface2D2.XAxis2 = null;
            this.plotSurface2D2.YAxis1 = null;
            this.plotSurface2D2.YAxis2 = null;
            // 
            // GraphGoodOnlyCheck
            // 
            this.GraphGoodOnlyCheck.AutoSize = true;
            this.GraphGoodOnlyCheck.Checked = true;
            this.GraphGoodOnlyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphGoodOnlyCheck.Location = new System.Drawing.Point(294, 242);
            this.GraphGoodOnlyCheck.Name = "GraphGoodOnlyCheck";
            this.GraphGoodOnlyCheck.Size = new System.Drawing.Size(108, 17);
            this.GraphGoodOnlyCheck.TabIndex = 22;
            this.GraphGoodOnlyCheck.Text = "Graph Good Only";
            this.toolTip1.SetToolTip(this.GraphGoodOnlyCheck, "If checked, only the data that is good (filtered) is \r\nshown on the graphs below. If not checked, the bad\r\npoints will be highlighted with a red cross. ");
            this.GraphGoodOnlyCheck.UseVisualStyleBackColor = true;
            this.GraphGoodOnlyCheck.CheckedChanged += new System.EventHandler(this.GraphGoodOnlyCheck_CheckedChanged);
            // 
            // BadDataButton
            // 
            this.BadDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BadDataButton.Location = new System.Drawing.Point(294, 10);
            this.BadDataButton.Name = "BadDataButton";
            this.BadDataButton.Size = new System.Drawing.Size(112, 23);
            this.BadDataButton.TabIndex = 21;
            this.BadDataButton.Text = "Show Bad Data...";
            this.toolTip1.SetToolTip(this.BadDataButton, "For debug - show the details of the bad points");
            this.BadDataButton.UseVisualStyleBackColor = true;
            this.BadDataButton.Click += new System.EventHandler(this.BadDataButton_Click);
            // 
            // DetailsButton
            // 
            this.DetailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DetailsButton.Location = new System.Drawing.Point(294, 42);
            this.DetailsButton.Name = "DetailsButton";
            this.DetailsButton.Size = new System.Drawing.Size(112, 23);
            this.DetailsButton.TabIndex = 19;
            this.DetailsButton.Text = "Show Details...";
            this.toolTip1.SetToolTip(this.DetailsButton, "Show a popup dialog with a lot more detail of each\r\npoint recorded in the file. ");
            this.DetailsButton.UseVisualStyleBackColor = true;
            this.DetailsButton.Click += new System.EventHandler(this.DetailsButton_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(84, 142);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Scale + Stddev";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(84, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Scale - Stddev";
            // 
            // ActualDistanceBox
            // 
            this.ActualDistanceBox.DecimalPlaces = 3;
            this.ActualDistanceBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.ActualDistanceBox.Location = new System.Drawing.Point(123, 212);
            this.ActualDistanceBox.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.ActualDistanceBox.Name = "ActualDistanceBox";
            this.ActualDistanceBox.Size = new System.Drawing.Size(79, 20);
            this.ActualDistanceBox.TabIndex = 16;
            this.toolTip1.SetToolTip(this.ActualDistanceBox, "You can use this field to adjust the distance covered if");
            this.ActualDistanceBox.ValueChanged += new System.EventHandler(this.ActualDistanceBox_ValueChanged);
            // 
            // UnitsBox
            // 
            this.UnitsBox.FormattingEnabled = true;
            this.UnitsBox.Items.AddRange(new object[] {
            "Miles",
            "Yards",
            "Km",
            "Meters"});
            this.UnitsBox.Location = new System.Drawing.Point(208, 212);
            this.UnitsBox.Name = "UnitsBox";
            this.UnitsBox.Size = new System.Drawing.Size(94, 21);
            this.UnitsBox.TabIndex = 15;
            this.UnitsBox.Text = "Miles";
            this.toolTip1.SetToolTip(this.UnitsBox, "Select the distance units you prefer to use. ");
            this.UnitsBox.SelectedIndexChanged += new System.EventHandler(this.UnitsBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Actual Distance";
            // 
            // NewCalibrationLabel
            // 
            this.NewCalibrationLabel.AutoSize = true;
            this.NewCalibrationLabel.Location = new System.Drawing.Point(123, 194);
            this.NewCalibrationLabel.Name = "NewCalibrationLabel";
            this.NewCalibrationLabel.Size = new System.Drawing.Size(27, 13);
            this.NewCalibrationLabel.TabIndex = 12;
            this.NewCalibrationLabel.Text = "N/A";
            this.toolTip1.SetToolTip(this.NewCalibrationLabel, "The current calibration facor multiplied by the recalibration scale. ");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "New Calibration ";
            // 
            // CurrentCalibrationBox
            // 
            this.CurrentCalibrationBox.Location = new System.Drawing.Point(123, 167);
            this.CurrentCalibrationBox.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.CurrentCalibrationBox.Minimum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.CurrentCalibrationBox.Name = "CurrentCalibrationBox";
            this.CurrentCalibrationBox.Size = new System.Drawing.Size(120, 20);
            this.CurrentCalibrationBox.TabIndex = 10;
            this.toolTip1.SetToolTip(this.CurrentCalibrationBox, "Enter your current calibration factor here.\r\nSadly this cannot be found programatically ;{ ");
            this.CurrentCalibrationBox.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.CurrentCalibrationBox.ValueChanged += new System.EventHandler(this.CurrentCalibrationBox_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Current Calibration";
            // 
            // CfPlusStddev
            // 
            this.CfPlusStddev.AutoSize = true;
            this.CfPlusStddev.Location = new System.Drawing.Point(172, 142);
            this.CfPlusStddev.Name = "CfPlusStddev";
            this.CfPlusStddev.Size = new System.Drawing.Size(27, 13);
            this.CfPlusStddev.TabIndex = 8;
            this.CfPlusStddev.Text = "N/A";
            this.toolTip1.SetToolTip(this.CfPlusStddev, "The value of the calibration factor minus the standard deviation\r\n");
            // 
            // CfMinusStddev
            // 
            this.CfMinusStddev.AutoSize = true;
            this.CfMinusStddev.Location = new System.Drawing.Point(172, 120);
            this.CfMinusStddev.Name = "CfMinusStddev";
            this.CfMinusStddev.Size = new System.Drawing.Size(27, 13);
            this.CfMinusStddev.TabIndex = 7;
            this.CfMinusStddev.Text = "N/A";
            this.toolTip1.SetToolTip(this.CfMinusStddev, "The value of the calibration factor plus the standard deviation");
            // 
            // StddevLabel
            // 
            this.StddevLabel.AutoSize = true;
            this.StddevLabel.Location = new System.Drawing.Point(120, 94);
            this.StddevLabel.Name = "StddevLabel";
            this.StddevLabel.Size = new System.Drawing.Size(27, 13);
            this.StddevLabel.TabIndex = 5;
            this.StddevLabel.Text = "N/A";
            this.toolTip1.SetToolTip(this.StddevLabel, "The standard deviation of the differnce between footpod and \r\nGPS, which gives you an idea of how useful the calibration is. \r\nThe larger the StdDev, the worse less useful the calibration. ");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Standard Deviation";
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(120, 42);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(27, 13);
            this.StatusLabel.TabIndex = 3;
            this.StatusLabel.Text = "N/A";
            this.toolTip1.SetToolTip(this.StatusLabel, "Did we read the file okay? Did it contain something useful? ");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Status";
            // 
            // RecalibrationScaleLabel
            // 
            this.RecalibrationScaleLabel.AutoSize = true;
            this.RecalibrationScaleLabel.Location = new System.Drawing.Point(120, 68);
            this.RecalibrationScaleLabel.Name = "RecalibrationScaleLabel";
            this.RecalibrationScaleLabel.Size = new System.Drawing.Size(27, 13);
            this.RecalibrationScaleLabel.TabIndex = 1;
            this.RecalibrationScaleLabel.Text = "N/A";
            this.toolTip1.SetToolTip(this.RecalibrationScaleLabel, "This is the best estimate of the recalibraiton factor. Multiply\r\nyour current calibration factor by this number");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Re-calibration scale";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "TCX";
            this.openFileDialog1.Filter = "TCX Files|*.TCX";
            this.openFileDialog1.ReadOnlyChecked = true;
            this.openFileDialog1.Title = "Open TCX File To Parse";
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "TCX";
            this.openFileDialog2.Filter = "FIT Files|*.FIT";
            this.openFileDialog2.ReadOnlyChecked = true;
            this.openFileDialog2.Title = "Open FIT File To Parse";
            // 
            // GarminFootpodCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 566);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GarminFootpodCalibration";
            this.Text = "Ralvotor's Garmin Footpod Calibration (3.1)";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActualDistanceBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentCalibrationBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label RecalibrationScaleLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label CfPlusStddev;
        private System.Windows.Forms.Label CfMinusStddev;
        private System.Windows.Forms.Label StddevLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown ActualDistanceBox;
        private System.Windows.Forms.ComboBox UnitsBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label NewCalibrationLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown CurrentCalibrationBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineInstructionsToolStripMenuItem;
        private System.Windows.Forms.Button DetailsButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button BadDataButton;
        private System.Windows.Forms.CheckBox GraphGoodOnlyCheck;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private NPlot.Windows.PlotSurface2D plotSurface2D1;
        private NPlot.Windows.PlotSurface2D plotSurface2D2;
        private System.Windows.Forms.CheckBox ExpertModeCheck;
        private System.Windows.Forms.ToolStripMenuItem openHistoryFilesToolStripMenuItem;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button ShowDebugButton;
        private System.Windows.Forms.ToolStripMenuItem openHistoryDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFITToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
    }
}
