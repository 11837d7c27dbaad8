/*
 * Loads activity files, lists each one and its laps in a tree, and shows how the footpod distance
 * compares with GPS or with a distance the user enters. Each file is parsed once by a ProcessFile
 * object when it is opened and kept in two parallel lists with its short name. DisplayFiles
 * rebuilds the tree from those lists and tags every node with its ProcessFile. Selecting a node
 * runs treeView1_AfterSelect, which picks that node's Scale, fills the labels and draws the pace
 * and scale charts. Most settings handlers store a value, then call treeView1_AfterSelect with
 * null arguments; it reads the tree's current selection rather than its event arguments.
 */
using Microsoft.Win32;
using NPlot;
using NPlot.Windows;
using ParseTCX;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GarminFootpodCalibration
{
    public partial class GarminFootpodCalibration : Form
    {
        /// <summary>
        /// Parsed files, kept index-aligned with shortnames: entry i of both lists belongs to the
        /// same file, so they must always be added to and replaced together.
        /// </summary>
        private List<ProcessFile> files = new List<ProcessFile>();
        /// <summary>
        /// Display names matched by index to files; an empty string is used for a file passed on
        /// the command line.
        /// </summary>
        private List<string> shortnames = new List<string>();

        /// <summary>
        /// Decimal places used when rounding every scale, percentage and standard deviation shown
        /// to the user.
        /// </summary>
        private const int roundTo = 4;
        /// <summary>
        /// Log buffer handed to each parse. It stays null until a file is processed with Expert
        /// Mode checked, and a new buffer replaces it on each such file.
        /// </summary>
        StringBuilder debug = null;

        /// <summary>
        /// Node last coloured red, so the next selection can set it back to black.
        /// </summary>
        TreeNode LastHighlighted = null;
        /// <summary>
        /// Set while code writes ActualDistanceBox itself, so ActualDistanceBox_ValueChanged can
        /// ignore that write instead of storing it as a user-entered distance and re-entering
        /// treeView1_AfterSelect.
        /// </summary>
        bool updateactual = false;

        /// <summary>
        /// With no arguments the window opens empty; with exactly one, that path is parsed as TCX;
        /// with more, only a usage message is shown, because an unquoted path with spaces arrives
        /// as several arguments.
        /// </summary>
        public GarminFootpodCalibration(string[] args)
        {
            InitializeComponent();

            if (args.Length == 0)
            {
            }
            else if (args.Length > 1)
            {
                MessageBox.Show("Usage: GarminFootpodCalibration [<file.tcx>] (too many parameters - did you forget to quote the filename?)");
            }
            else
            {
                this.ProcessFile(args[0], "", new ProcessTCX());
            }

            // Build the tree first, then apply expert-mode visibility; the Expert Mode box starts
            // unchecked, so the detail controls start hidden.
            this.DisplayFiles();

            this.setExpertMode();
        }

        /// <summary>
        /// Scans the device folder under the user's application-data directory and quietly does
        /// nothing if that folder does not exist.
        /// </summary>
        private void LookForFiles()
        {
            // Don't do this if the directory is not there
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string garminData = applicationDataPath + "\\GARMIN\\Devices";
            if (!Directory.Exists(garminData))
            {
                return;
            }

            DirectoryInfo root = new DirectoryInfo(garminData);
            this.LookForFiles(root);
        }

        /// <summary>
        /// Depth-first walk: every subdirectory is searched before the .tcx files of the current
        /// directory. Each file gets its own new ProcessTCX, so no parser state is shared between
        /// files.
        /// </summary>
        private void LookForFiles(DirectoryInfo start)
        {
            foreach (DirectoryInfo dir in start.GetDirectories())
            {
                this.LookForFiles(dir);
            }

            foreach (FileInfo file in start.GetFiles("*.tcx"))
            {
                this.ProcessFile(file.FullName, file.Name, new ProcessTCX());
            }
        }

        /// <summary>
        /// Parses one file and appends it to both lists. Names containing "userprofile" in any
        /// letter case are skipped before parsing, so they never reach the tree.
        /// </summary>
        private void ProcessFile(string filename, string shortname, ProcessFile aProcessFile)
        {
            if (shortname.ToLower().Contains("userprofile"))
                return;

            // A fresh buffer of about 10 MB initial capacity is made per file in expert mode.
            // Otherwise the existing buffer, null if expert mode was never on, is passed on.
            if (ExpertModeCheck.Checked)
                debug = new StringBuilder(10 * 1024 * 1024);

            aProcessFile.Process(filename, shortname, debug);
            this.files.Add(aProcessFile);
            this.shortnames.Add(shortname);
        }

        /// <summary>
        /// Rebuilds the tree from scratch, so any existing nodes and their colours are dropped.
        /// Because the loop walks backwards, the most recently added file ends up at the top.
        /// </summary>
        private void DisplayFiles()
        {
            treeView1.Nodes.Clear();
            // Traverse the list in reverse, so earlier files are insert later
            for (int i = this.files.Count - 1; i >= 0; i--)
            {
                ProcessFile aProcessFile = this.files[i];
                string shortname = this.shortnames[i];

                TreeNode main = new TreeNode();
                // The node text is the short name plus GetMessage. The Name is only the short
                // name, so two files with the same short name get the same Name.
                main.Text = shortname + " - " + GetMessage(aProcessFile);
                main.Name = shortname;
                main.Tag = aProcessFile;
                this.treeView1.Nodes.Add(main);

                // Lap children are added only when there are at least two laps; a single-lap file
                // uses its overall scale.
                if (aProcessFile.Lapscale.Count > 1)
                {
                    for (int j = 0; j < aProcessFile.Lapscale.Count; j++)
                    {
                        TreeNode lap = new TreeNode();
                        // GetSelectedScale parses this "Lap N - " prefix back into a lap index, so
                        // the text format here and that parser must stay in step.
                        lap.Text = "Lap " + (j + 1) + " - " + GetGoodScaleAndDistanceMessage(aProcessFile.Lapscale[j], aProcessFile);
                        lap.Tag = aProcessFile;

                        // The child is added to this file's own node, so files that share a
                        // short name keep their own laps.
                        main.Nodes.Add(lap);
                    }
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.ProcessFile(this.openFileDialog1.FileName, new FileInfo(this.openFileDialog1.FileName).Name, new ProcessTCX());

                this.DisplayFiles();
            }
        }

        /// <summary>
        /// Works as a refresh as well as an event handler, since it only uses
        /// treeView1.SelectedNode. If nothing is selected, it blanks every result label to N/A,
        /// disables the distance inputs and clears the charts.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reset the previous highlighted color
            if (LastHighlighted != null)
                LastHighlighted.ForeColor = Color.Black;

            if (this.treeView1.SelectedNode == null)
            {
                this.RecalibrationScaleLabel.Text = "N/A";
                this.StddevLabel.Text = "N/A";
                this.CfPlusStddev.Text = "N/A";
                this.CfMinusStddev.Text = "N/A";
                this.NewCalibrationLabel.Text = "N/A";
                this.ActualDistanceBox.Enabled = false;
                this.UnitsBox.Enabled = false;
                ClearCharts();

                return;
            }

            //Highlight the currently seleted item so people know which one it is
            this.treeView1.SelectedNode.ForeColor = Color.Red;
            LastHighlighted = treeView1.SelectedNode;

            ProcessFile selectedFile = (ProcessFile)this.treeView1.SelectedNode.Tag;

            double scaleToShow = 1;
            // A file that has an error message or lacks GPS data gets no charts and no statistics.
            // Only the no-GPS case keeps the distance inputs enabled, so the user can still
            // calibrate against a known distance.
            if ((!string.IsNullOrEmpty(selectedFile.ErrorMessage)) || (!selectedFile.FoundGPSData))
            {
                // A file that could not be read has no GPS data either, so its error is checked first
                if (string.IsNullOrEmpty(selectedFile.ErrorMessage))
                {
                    this.StatusLabel.Text = "No GPS data found for automatic calibration";
                    this.ActualDistanceBox.Enabled = true;
                    this.UnitsBox.Enabled = true;

                    // create fictitious scale if a footpod-only activity
                    Scale aScale = this.GetSelectedScale();
                    // For footpod-only data, a stored actual distance gives scale = actual /
                    // footpod sum. For example, 5000 m actual over 4900 m footpod gives 1.0204;
                    // with no actual distance the footpod sum is shown and the scale stays 1.
                    double actualDistance = aScale.DistanceMetersActual != 0 ? aScale.DistanceMetersActual : aScale.SumRawDistanceMetersFootpod;
                    scaleToShow = aScale.DistanceMetersActual != 0 ? aScale.DistanceMetersActual / aScale.SumRawDistanceMetersFootpod : 1;

                    // Guarded so that filling the box does not count as the user typing a
                    // distance.
                    updateactual = true;
                    this.ActualDistanceBox.Value = (decimal)GetDistanceInUnits(actualDistance);
                    updateactual = false;
                }
                else
                {
                    this.StatusLabel.Text = selectedFile.ErrorMessage;
                    this.ActualDistanceBox.Enabled = false;
                    this.UnitsBox.Enabled = false;
                }

                this.RecalibrationScaleLabel.Text = "N/A";
                this.StddevLabel.Text = "N/A";
                this.CfPlusStddev.Text = "N/A";
                this.CfMinusStddev.Text = "N/A";
                this.NewCalibrationLabel.Text = "N/A";

                ClearCharts();
            
            }
            else
            {

                this.StatusLabel.Text = "Parsed Successfully";
                this.ActualDistanceBox.Enabled = true;
                this.UnitsBox.Enabled = true;


                Scale aScale = this.GetSelectedScale();
                // A user-entered actual distance (non-zero) takes priority over GPS. Within each
                // source, the Graph Good Only box picks the filtered or unfiltered factor. Zero in
                // DistanceMetersActual means "not set".
                scaleToShow = aScale.DistanceMetersActual != 0 ? (GraphGoodOnlyCheck.Checked ? aScale.ScaleFactorActualGood : aScale.ScaleFactorActualRaw) : (GraphGoodOnlyCheck.Checked ? aScale.ScaleFactorGoodGPS : aScale.ScaleFactorRawGPS);
                double stdDev = GraphGoodOnlyCheck.Checked ? aScale.GoodStdDev : aScale.RawStdDev;
                this.StddevLabel.Text = Math.Round(stdDev, roundTo) + ", " + Math.Round(stdDev * 100, roundTo) + "%";
                // Band around the chosen scale; for example, scale 1.02 with a standard deviation
                // of 0.01 shows 1.03, 103% here and 1.01, 101% below.
                this.CfPlusStddev.Text = Math.Round(scaleToShow + stdDev, roundTo) + ", " + Math.Round(scaleToShow + stdDev, roundTo) * 100 + "%";
                this.CfMinusStddev.Text = Math.Round(scaleToShow - stdDev, roundTo) + ", " + Math.Round(scaleToShow - stdDev, roundTo) * 100 + "%";
                // The distance box shows the actual distance if one was entered, otherwise the GPS
                // sum matching the good/raw choice.
                double actualDistance = aScale.DistanceMetersActual != 0 ? aScale.DistanceMetersActual : (GraphGoodOnlyCheck.Checked ? aScale.SumGoodDistanceMetersGPS : aScale.SumRawDistanceMetersGPS);

                updateactual = true;
                this.ActualDistanceBox.Value = (decimal)GetDistanceInUnits(actualDistance);
                updateactual = false;
                DrawPoints(aScale);
            }

            this.RecalibrationScaleLabel.Text = GetScaleMessage(scaleToShow);
            // The suggested setting is the scale times the current calibration rounded to a whole
            // number; for example, 1.0123 × 1000 gives 1012.
            this.NewCalibrationLabel.Text = Math.Round(scaleToShow * (double)this.CurrentCalibrationBox.Value, 0).ToString();
        }

        /// <summary>
        /// The top chart shows per-point speed from footpod and GPS. The bottom chart shows each
        /// point's scale with horizontal reference lines. The x axis is the point's position in the
        /// list, not time.
        /// </summary>
        private void DrawPoints(Scale aScale)
        {
            // Clear out the old plots
            this.plotSurface2D1.Clear();
            this.plotSurface2D2.Clear();

            // Graph Good Only picks the filtered point list; unchecked, all points are drawn and
            // bad ones are marked.
            List<GarminPoint> drawPoints = GraphGoodOnlyCheck.Checked ? aScale.GoodPoints : aScale.Points;

            double[] paceGPS = new double[drawPoints.Count];
            double[] paceRaw = new double[drawPoints.Count];
            double[] rawScaleArray = new double[drawPoints.Count];

            List<double> badPointsX = new List<double>();
            List<double> badPointsYPace = new List<double>();

            List<double> badPointsScaleX = new List<double>();
            List<double> badPointsScaleY = new List<double>();

            // So we can plot the bad points on the same scale
            int i = 0;
            double minScale = double.MaxValue, maxScale = double.MinValue;

            foreach (GarminPoint aPoint in drawPoints)
            {
                // Distance over duration for the point, in meters per second, which matches the
                // chart legend.
                double paceFootpod = aPoint.DistanceMetersFootpod / aPoint.Seconds;
                double paceThisGPS = aPoint.DistanceMetersGPS / aPoint.Seconds;

                paceGPS[i] = paceThisGPS;
                paceRaw[i] = paceFootpod;
                rawScaleArray[i] = aPoint.Scale;
                minScale = Math.Min(minScale, rawScaleArray[i]);
                maxScale = Math.Max(maxScale, rawScaleArray[i]);

                // Bad points can only occur in the unfiltered list. Each one gets two crosses on
                // the speed chart, one on each line at the same x, and one cross on the scale
                // chart.
                if (!GraphGoodOnlyCheck.Checked &&
                    aPoint.BadData)
                {
                    badPointsX.Add(i);
                    badPointsYPace.Add(paceFootpod);

                    badPointsX.Add(i);
                    badPointsYPace.Add(paceThisGPS);

                    badPointsScaleX.Add(i);
                    badPointsScaleY.Add(aPoint.Scale);
                }
                i++;
            }

            // Create a line plot of the values. Since there is no X-axis
            // the indecies of the array is used.
            LinePlot paceGPSLine = new LinePlot(paceGPS);
            paceGPSLine.Pen = new Pen(Color.DarkBlue, 2.0f);
            this.plotSurface2D1.Add(paceGPSLine);


            // Create a red line plot of the values. Since there is no X-axis
            // the indecies of the array is used.
            LinePlot paceFootpodLine = new LinePlot(paceRaw);
            paceFootpodLine.Pen = new Pen(Color.DarkRed, 2.0f);
            this.plotSurface2D1.Add(paceFootpodLine);

            PointPlot badPacePlot = new PointPlot();
            badPacePlot.AbscissaData = badPointsX;
            badPacePlot.OrdinateData = badPointsYPace;
            badPacePlot.Marker = new Marker(Marker.MarkerType.Cross1, 8, new Pen(Color.Red, 2.0f));
            this.plotSurface2D1.Add(badPacePlot);

            PointPlot badScalePlot = new PointPlot();
            badScalePlot.AbscissaData = badPointsScaleX;
            badScalePlot.OrdinateData = badPointsScaleY;
            badScalePlot.Marker = new Marker(Marker.MarkerType.Cross1, 8, new Pen(Color.Red, 2.0f));

            // Expert mode adds the unfiltered GPS scale with ±1 and ±2 standard-deviation lines in
            // blue. The filtered set in khaki is added afterwards so it draws over them.
            if (ExpertModeCheck.Checked)
            {
                double standardDeviation = aScale.RawStdDev;
                double newCalibrationRaw = aScale.ScaleFactorRawGPS;

                paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationRaw, Color.DarkBlue);
                paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationRaw + standardDeviation, Color.DarkBlue);
                paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationRaw - standardDeviation, Color.DarkBlue);
                paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationRaw + 2 * standardDeviation, Color.Blue);
                paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationRaw - 2 * standardDeviation, Color.Blue);
            }

            // Draw the good ones on top
            double standardDeviationGood = aScale.GoodStdDev;
            double newCalibrationGood = aScale.ScaleFactorGoodGPS;

            paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationGood, Color.DarkKhaki);
            paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationGood + standardDeviationGood, Color.DarkKhaki);
            paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationGood - standardDeviationGood, Color.DarkKhaki);
            paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationGood + 2 * standardDeviationGood, Color.Khaki);
            paceGPSLine = AddLine(drawPoints, paceGPSLine, newCalibrationGood - 2 * standardDeviationGood, Color.Khaki);

            LinePlot rawScalePlot = new LinePlot(rawScaleArray);
            rawScalePlot.Pen = new Pen(Color.DarkGreen, 2.0f);
            this.plotSurface2D2.Add(rawScalePlot);

            this.plotSurface2D2.Add(badScalePlot);

            // The scale chart's y range is fixed to the data's span padded by 0.1; for example,
            // scales from 0.95 to 1.08 give an axis from 0.85 to 1.18.
            LinearAxis axis = new LinearAxis(minScale - 0.1, maxScale + 0.1);
            this.plotSurface2D2.YAxis1 = axis;
            this.plotSurface2D2.YAxis2 = axis;

            this.plotSurface2D1.Refresh();
            this.plotSurface2D2.Refresh();
        }

        /// <summary>
        /// Adds a horizontal line at height pos on the scale chart, spanning x from 0 to the point
        /// count. The line is built new each call, and that new plot is returned.
        /// </summary>
        private LinePlot AddLine(List<GarminPoint> list, LinePlot lp, double pos, Color c)
        {
            lp = new LinePlot(new double[] { pos, pos }, new double[] { 0, list.Count });
            lp.Pen = new Pen(c, 1.0f);
            plotSurface2D2.Add(lp);
            return lp;
        }

        private void ClearCharts()
        {
            // Clear out the old plots
            this.plotSurface2D1.Clear();
            this.plotSurface2D2.Clear();
            this.plotSurface2D1.Refresh();
            this.plotSurface2D2.Refresh();
        }

        /// <summary>
        /// Returns the Scale for the selected node, so a node must be selected before this is
        /// called. For "Lap 3 - Scale ..." the text after "Lap " is cut at the first space, giving
        /// "3", which reads Lapscale[2]; any other node gives the file's overall scale.
        /// </summary>
        private Scale GetSelectedScale()
        {
            // A fixed culture keeps the lap number parse independent of the user's regional
            // settings.
            CultureInfo uic = new CultureInfo("en-US");

            // Get the filename
            ProcessFile aFile = (ProcessFile)this.treeView1.SelectedNode.Tag;
            if (this.treeView1.SelectedNode.Text.StartsWith("Lap "))
            {
                string lapNumberString = this.treeView1.SelectedNode.Text.Substring(4);
                lapNumberString = lapNumberString.Substring(0, lapNumberString.IndexOf(' '));
                int lapNumber = int.Parse(lapNumberString, uic);

                return aFile.Lapscale[lapNumber - 1];
            }

            return aFile.OverallScale;
        }

        /// <summary>
        /// Checks in priority order: a parse error, then missing GPS, then the filtered scale with
        /// distance.
        /// </summary>
        private string GetMessage(ProcessFile aProcessFile)
        {
            if (!string.IsNullOrEmpty(aProcessFile.ErrorMessage))
            {
                return aProcessFile.ErrorMessage;
            }

            if (!aProcessFile.FoundGPSData)
            {
                return "No GPS data found for automatic calibration";
            }

            return this.GetGoodScaleAndDistanceMessage(aProcessFile.OverallScale, aProcessFile);
        }

        /// <summary>
        /// Example output: "Scale 1.0123, 101.23%, Distance 3.1 Miles". The scale is the filtered
        /// GPS one, while the distance is the unfiltered GPS sum. Without GPS, only the footpod
        /// distance is reported.
        /// </summary>
        private string GetGoodScaleAndDistanceMessage(Scale aScale, ProcessFile aProcessFile)
        {
            if (aProcessFile.FoundGPSData)
            {
                string message = "Scale " 
                    + Math.Round(aScale.ScaleFactorGoodGPS, roundTo) + ", " 
                    + Math.Round(aScale.ScaleFactorGoodGPS * 100, roundTo) // Express as percentage 
                    + "%, Distance " + GetDistanceAsString(aScale.SumRawDistanceMetersGPS);

                return message;
            }
            return "No GPS, Distance " + GetDistanceAsString(aScale.SumRawDistanceMetersFootpod);

        }

        private string GetScaleMessage(double scale)
        {
            return "Scale " + Math.Round(scale, roundTo) + ", " + Math.Round(scale * 100, roundTo) + "%";
        }

        /// <summary>
        /// Uses the unit name currently in UnitsBox, so tree text goes stale when units change
        /// until DisplayFiles runs again.
        /// </summary>
        private string GetDistanceAsString(double DistanceMeters)
        {
            double DistanceInUnits = GetDistanceInUnits(DistanceMeters);

            return Math.Round(DistanceInUnits, 1).ToString() + " " + this.UnitsBox.Text;
        }

        /// <summary>
        /// Compares the combo text exactly. "Meters" and any other text fall through and are
        /// treated as meters. For example, 1609.344 m gives 1 in Miles and 1760 in Yards.
        /// </summary>
        private double GetDistanceInUnits(double DistanceMeters)
        {
            double DistanceInUnits;
            if (this.UnitsBox.Text == "Miles")
            {
                DistanceInUnits = DistanceMeters / 1609.344;
            }
            else if (this.UnitsBox.Text == "Km")
            {
                DistanceInUnits = DistanceMeters / 1000;
            }
            else if (this.UnitsBox.Text == "Yards")
            {
                DistanceInUnits = DistanceMeters / 0.9144;
            }
            else
            {
                DistanceInUnits = DistanceMeters;
            }

            return DistanceInUnits;
        }
        /// <summary>
        /// Inverse of GetDistanceInUnits with the same text matching; for example, 1 Km becomes
        /// 1000 m.
        /// </summary>
        private double GetDistanceFromUnits(double DistanceInUnits)
        {
            double DistanceMeters;
            if (this.UnitsBox.Text == "Miles")
            {
                DistanceMeters = DistanceInUnits * 1609.344;
            }
            else if (this.UnitsBox.Text == "Km")
            {
                DistanceMeters = DistanceInUnits * 1000;
            }
            else if (this.UnitsBox.Text == "Yards")
            {
                DistanceMeters = DistanceInUnits * 0.9144;
            }
            else
            {
                DistanceMeters = DistanceInUnits;
            }

            return DistanceMeters;
        }

        /// <summary>
        /// Every node text carries a distance in the old unit, so the tree is rebuilt before the
        /// detail panel is refreshed.
        /// </summary>
        private void UnitsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisplayFiles();
            this.treeView1_AfterSelect(null, null);
        }

        /// <summary>
        /// Ignores writes made while updateactual is set and ignores the case where no node is
        /// selected. Otherwise it stores the entered distance in meters on the selected Scale. Any
        /// non-zero value makes later refreshes use actual-distance factors, and entering 0 returns
        /// to GPS.
        /// </summary>
        private void ActualDistanceBox_ValueChanged(object sender, EventArgs e)
        {
            if (updateactual)
                return;
            if (this.treeView1.SelectedNode == null)
                return;

            Scale aScale = this.GetSelectedScale();
            aScale.DistanceMetersActual = GetDistanceFromUnits((double)this.ActualDistanceBox.Value);

            this.treeView1_AfterSelect(null, null);
        }

        /// <summary>
        /// Only the suggested new calibration depends on this value, but a full refresh recomputes
        /// it.
        /// </summary>
        private void CurrentCalibrationBox_ValueChanged(object sender, EventArgs e)
        {
            this.treeView1_AfterSelect(null, null);
        }

        private void onlineInstructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowInBrowser("http://footpod-calibration.example/wiki/Garmin_Foot_Pod_Calibration");
        }

        /// <summary>
        /// Process.Start with a URL hands it to the shell, which opens the default browser on the
        /// .NET Framework.
        /// </summary>
        public static void ShowInBrowser(string webURL)
        {
            // specifying the URL directly causes the default browser to open
            Process.Start(webURL);
        }

        /// <summary>
        /// Both lists are replaced together so their indexes stay aligned. The tree is then emptied
        /// and the panel refreshed.
        /// </summary>
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            files = new List<ProcessFile>();
            shortnames = new List<string>();

            DisplayFiles();
            this.treeView1_AfterSelect(null, null);

        }

        /// <summary>
        /// Opens a modal view of every point of the selected file or lap, not just the filtered
        /// ones.
        /// </summary>
        private void DetailsButton_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
                return;

            Scale aScale = this.GetSelectedScale();
            Details dlg = new Details(aScale.Points);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Joins each bad point's Details text, one per line. Copying is done only when the text is
        /// non-empty, because Clipboard.SetText rejects an empty string.
        /// </summary>
        private void BadDataButton_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
                return;

            string badData = "";
            Scale aScale = this.GetSelectedScale();
            foreach (GarminPoint aPoint in aScale.BadPoints)
            {
                badData += aPoint.Details + "\r\n";
            }

            if(string.IsNullOrEmpty(badData))
                MessageBox.Show("No Bad Data found");
            else
            {
                MessageBox.Show(badData);
                Clipboard.SetText(badData);
            }
        }

        private void GraphGoodOnlyCheck_CheckedChanged(object sender, EventArgs e)
        {
            treeView1_AfterSelect(null, null);
        }

        private void ExpertModeCheck_CheckedChanged(object sender, EventArgs e)
        {
            setExpertMode();
        }

        /// <summary>
        /// Every expert-only label, button and checkbox follows the checkbox. Status, current
        /// calibration, new calibration and actual distance stay visible either way.
        /// </summary>
        private void setExpertMode()
        {
            label4.Visible = ExpertModeCheck.Checked;
            label1.Visible = ExpertModeCheck.Checked;
            label7.Visible = ExpertModeCheck.Checked;
            label8.Visible = ExpertModeCheck.Checked;
            StddevLabel.Visible = ExpertModeCheck.Checked;
            CfPlusStddev.Visible = ExpertModeCheck.Checked;
            CfMinusStddev.Visible = ExpertModeCheck.Checked;
            RecalibrationScaleLabel.Visible = ExpertModeCheck.Checked;
            DetailsButton.Visible = ExpertModeCheck.Checked;
            BadDataButton.Visible = ExpertModeCheck.Checked;
            GraphGoodOnlyCheck.Visible = ExpertModeCheck.Checked;
            ShowDebugButton.Visible = ExpertModeCheck.Checked;
        }

        /// <summary>
        /// The recursive scan can be slow, so a wait cursor is shown and the previous cursor is
        /// restored afterwards.
        /// </summary>
        private void openHistoryFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor c = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            this.LookForFiles();
            this.DisplayFiles();
            this.Cursor = c;
        }

        /// <summary>
        /// Copies the log of the most recent file parsed in expert mode; does nothing if no such
        /// file exists.
        /// </summary>
        private void ShowDebugButton_Click(object sender, EventArgs e)
        {
            if (debug == null)
                return;

            Clipboard.SetText(debug.ToString());
        }

        /// <summary>
        /// Checks for the same device folder as LookForFiles and returns silently if it is missing.
        /// Otherwise it starts the TCX dialog there and parses one chosen file.
        /// </summary>
        private void openHistoryDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Don't do this if the directory is not there
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string garminData = applicationDataPath + "\\GARMIN\\Devices";
            if (!Directory.Exists(garminData))
            {
                return;
            }

            DirectoryInfo root = new DirectoryInfo(garminData);
            openFileDialog1.InitialDirectory = root.FullName;
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.ProcessFile(this.openFileDialog1.FileName, new FileInfo(this.openFileDialog1.FileName).Name, new ProcessTCX());

                this.DisplayFiles();
            }
        }

        /// <summary>
        /// Same flow as the TCX menu item, but uses the FIT dialog and a ProcessFIT parser.
        /// </summary>
        private void openFITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                this.ProcessFile(this.openFileDialog2.FileName, new FileInfo(this.openFileDialog2.FileName).Name, new ProcessFIT());

                this.DisplayFiles();
            }
        }
    }
}
