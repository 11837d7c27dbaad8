using ParseTCX;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace GarminFootpodCalibration.Tests
{
    /// <summary>One test a job of the program, through the form as Program.cs creates it.</summary>
    public class JobTests
    {
        // run.tcx: two laps of 10 points; footpod 190 m, GPS 230.2 m with one 40 m GPS jump,
        // 190.2 m without it
        private const string RunScale = "Scale 1.0543, 105.4263%";

        private static string TempDir()
        {
            // A new folder for each call, so no two tests share files.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Copy(string name, string dir, string newName)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, newName);
            File.Copy(Driver.Data(name), file);
            return file;
        }

        [Fact]
        public void StartOpensWithAnEmptyList()
        {
            using (Driver d = new Driver())
            {
                Assert.Empty(d.Tree.Nodes);
                Assert.Equal("N/A", d.Text("StatusLabel"));
            }
        }

        [Fact]
        public void OneArgumentIsListedAndTwoShowTheUsage()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                // Opened from the command line, the text has nothing before the dash. 0.1 Miles is
                // the raw GPS distance, 230.2 m.
                Assert.StartsWith(" - " + RunScale + ", Distance 0.1 Miles", d.Tree.Nodes[0].Text);
                Assert.Equal(2, d.Tree.Nodes[0].Nodes.Count);
            }

            Driver two = null;
            // The Driver is assigned inside the action, since the usage dialog blocks its
            // constructor until the timer closes it.
            var dialogs = Driver.ClosingDialogs(() => two = new Driver("a.tcx", "b.tcx"));
            Assert.Contains("Usage: GarminFootpodCalibration", dialogs.Single().Value);
            Assert.Empty(two.Tree.Nodes);
            two.Dispose();
        }

        [Fact]
        public void OpenTcxListsTheFileUnderItsName()
        {
            using (Driver d = new Driver())
            {
                d.Open(Driver.Data("run.tcx"), new ProcessTCX());
                Assert.Equal("run.tcx - " + RunScale + ", Distance 0.1 Miles", d.Tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void OpenFitListsTheSameFiguresAsTheSameRunInTcx()
        {
            using (Driver d = new Driver())
            {
                d.Open(Driver.Data("run.tcx"), new ProcessTCX());
                d.Open(Driver.Data("run.fit"), new ProcessFIT());
                // The newest file is listed first
                TreeNode fit = d.Tree.Nodes[0], tcx = d.Tree.Nodes[1];
                Assert.Equal("run.fit - " + RunScale + ", Distance 0.1 Miles", fit.Text);
                // Lap texts must match exactly, so both formats give the same points and figures.
                Assert.Equal(tcx.Nodes.Cast<TreeNode>().Select(n => n.Text), fit.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        /// <summary>Runs test with ApplicationData in a new empty folder, given its Devices path.</summary>
        private static void WithHistoryFolder(Action<string> test)
        {
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Where ApplicationData follows XDG_CONFIG_HOME, as on Unix, this points it at an
            // empty folder. The variable is process-wide, which is one reason tests run one at a
            // time.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempDir());
            try
            {
                test(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARMIN", "Devices"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }

        [Fact]
        public void OpenHistoryFilesListsEveryTcxUnderTheDevicesFolder()
        {
            WithHistoryFolder(devices =>
            {
                using (Driver d = new Driver())
                {
                    // No folder: nothing happens
                    d.Click("openHistoryFilesToolStripMenuItem_Click");
                    Assert.Empty(d.Tree.Nodes);

                    Copy("run.tcx", Path.Combine(devices, "3801", "History"), "run.tcx");
                    Copy("nogps.tcx", Path.Combine(devices, "3802"), "nogps.tcx");
                    // The expected list leaves out UserProfile.tcx beside the device folders but
                    // finds .tcx files at any depth below them.
                    Copy("run.tcx", devices, "UserProfile.tcx");
                    d.Click("openHistoryFilesToolStripMenuItem_Click");
                    Assert.Equal(new[] { "nogps.tcx", "run.tcx" },
                        d.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text.Substring(0, n.Text.IndexOf(' '))).OrderBy(n => n));
                }
            });
        }

        [Fact]
        public void OpenHistoryDirectoryStartsTheDialogInTheDevicesFolder()
        {
            WithHistoryFolder(devices =>
            {
                Directory.CreateDirectory(devices);
                using (Driver d = new Driver())
                {
                    var dialogs = Driver.ClosingDialogs(() => d.Click("openHistoryDirectoryToolStripMenuItem_Click"));
                    Assert.Single(dialogs);
                    Assert.Equal(devices, d.Field<OpenFileDialog>("openFileDialog1").InitialDirectory);
                }
            });
        }

        [Fact]
        public void FilesOfOneShortNameKeepTheirOwnLaps()
        {
            string dir = TempDir();
            using (Driver d = new Driver())
            {
                d.Open(Copy("run.tcx", Path.Combine(dir, "a"), "run.tcx"), new ProcessTCX());
                d.Open(Copy("run.tcx", Path.Combine(dir, "b"), "run.tcx"), new ProcessTCX());
                foreach (TreeNode file in d.Tree.Nodes)
                {
                    // Both files share the short name run.tcx, yet each keeps only its own two
                    // laps and their scales.
                    Assert.Equal(new[] { "Lap 1 - Scale 1.0549", "Lap 2 - Scale 1.0537" },
                        file.Nodes.Cast<TreeNode>().Select(n => n.Text.Substring(0, 20)));
                }
            }
        }

        [Fact]
        public void SelectingAFileOrLapFillsTheFiguresAndDrawsBothCharts()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                Assert.Equal("Parsed Successfully", d.Text("StatusLabel"));
                Assert.Equal(RunScale, d.Text("RecalibrationScaleLabel"));
                // With good points only, the stddev is 0.0111; the two bands lie about that far
                // either side of 1.0543.
                Assert.StartsWith("0.0111, 1.1", d.Text("StddevLabel"));
                Assert.StartsWith("1.0653, 106.5", d.Text("CfPlusStddev"));
                Assert.StartsWith("1.0432, 104.3", d.Text("CfMinusStddev"));
                // The scale times the starting calibration of 1000: 1054.3 rounds to 1054.
                Assert.Equal("1054", d.Text("NewCalibrationLabel"));
                // Starts at the good GPS distance, 190.189 m, shown in miles.
                Assert.Equal(190.189 / 1609.344, (double)d.Field<NumericUpDown>("ActualDistanceBox").Value, 4);
                Assert.NotEqual(0, d.Pixels("plotSurface2D1", System.Drawing.Color.DarkBlue));
                Assert.NotEqual(0, d.Pixels("plotSurface2D1", System.Drawing.Color.DarkRed));
                Assert.NotEqual(0, d.Pixels("plotSurface2D2", System.Drawing.Color.DarkGreen));
                Assert.NotEqual(0, d.Pixels("plotSurface2D2", System.Drawing.Color.DarkKhaki));

                d.Tree.SelectedNode = d.Tree.Nodes[0].Nodes[1];
                Assert.Equal("Scale 1.0537, 105.3679%", d.Text("RecalibrationScaleLabel"));
            }
        }

        [Fact]
        public void AFileWithoutGpsTakesATypedDistance()
        {
            using (Driver d = new Driver())
            {
                d.Field<ComboBox>("UnitsBox").SelectedItem = "Meters";
                d.Open(Driver.Data("nogps.tcx"), new ProcessTCX());
                Assert.Equal("nogps.tcx - No GPS data found for automatic calibration", d.Tree.Nodes[0].Text);

                d.Tree.SelectedNode = d.Tree.Nodes[0];
                Assert.Equal("No GPS data found for automatic calibration", d.Text("StatusLabel"));
                // Without GPS the box starts at the footpod distance, 95 m, so the scale is 1.
                Assert.Equal(95m, d.Field<NumericUpDown>("ActualDistanceBox").Value);
                Assert.Equal("Scale 1, 100%", d.Text("RecalibrationScaleLabel"));

                d.Field<NumericUpDown>("ActualDistanceBox").Value = 104.5m;
                // 104.5 / 95 = 1.1, and 1.1 × 1000 gives 1100.
                Assert.Equal("Scale 1.1, 110%", d.Text("RecalibrationScaleLabel"));
                Assert.Equal("1100", d.Text("NewCalibrationLabel"));
                Assert.Equal("N/A", d.Text("StddevLabel"));
            }
        }

        [Fact]
        public void AFileThatCannotBeReadShowsItsError()
        {
            string file = Path.Combine(TempDir(), "broken.tcx");
            // Cut off before its closing tags, so loading throws.
            File.WriteAllText(file, "<TrainingCenterDatabase><Activities>");
            using (Driver d = new Driver())
            {
                d.Open(file, new ProcessTCX());
                string error = ((ProcessFile)d.Tree.Nodes[0].Tag).ErrorMessage;
                Assert.NotEmpty(error);
                Assert.Equal("broken.tcx - " + error, d.Tree.Nodes[0].Text);

                d.Tree.SelectedNode = d.Tree.Nodes[0];
                Assert.Equal(error, d.Text("StatusLabel"));
                Assert.Equal("N/A", d.Text("StddevLabel"));
                Assert.False(d.Field<NumericUpDown>("ActualDistanceBox").Enabled);
            }
        }

        [Fact]
        public void ANewCurrentCalibrationRecomputesTheNewCalibration()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                d.Field<NumericUpDown>("CurrentCalibrationBox").Value = 900;
                // 900 × 1.0543 = 948.9, rounded to 949.
                Assert.Equal("949", d.Text("NewCalibrationLabel"));
            }
        }

        [Fact]
        public void AnActualDistanceReplacesGpsInTheScale()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Field<ComboBox>("UnitsBox").SelectedItem = "Meters";
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                // 180.4 m of footpod over the good points
                d.Field<NumericUpDown>("ActualDistanceBox").Value = 198.44m;
                // 198.44 / 180.4 = 1.1.
                Assert.Equal("Scale 1.1, 110%", d.Text("RecalibrationScaleLabel"));
                Assert.Equal("1100", d.Text("NewCalibrationLabel"));
            }
        }

        [Fact]
        public void DistancesFollowTheUnits()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Field<ComboBox>("UnitsBox").SelectedItem = "Yards";
                // 230.2 m of raw GPS is 251.8 yards, and 0.2 km.
                Assert.EndsWith("Distance 251.8 Yards", d.Tree.Nodes[0].Text);
                // Nothing is selected yet, so the scale stays N/A.
                Assert.Equal("N/A", d.Text("RecalibrationScaleLabel"));

                d.Field<ComboBox>("UnitsBox").SelectedItem = "Km";
                Assert.EndsWith("Distance 0.2 Km", d.Tree.Nodes[0].Text);
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                // 190.19 m of good GPS is 0.19019 km.
                Assert.Equal(0.19019, (double)d.Field<NumericUpDown>("ActualDistanceBox").Value, 5);
            }
        }

        [Fact]
        public void GraphGoodOnlyOffShowsTheBadPointsAndRawFigures()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                // Red marks bad points, which are hidden while only good points are graphed.
                Assert.Equal(0, d.Pixels("plotSurface2D2", System.Drawing.Color.Red));

                d.Field<CheckBox>("GraphGoodOnlyCheck").Checked = false;
                // About 230.2 / 190, with the 40 m GPS jump kept in.
                Assert.Equal("Scale 1.2117, 121.1731%", d.Text("RecalibrationScaleLabel"));
                Assert.StartsWith("0.6793", d.Text("StddevLabel"));
                Assert.NotEqual(0, d.Pixels("plotSurface2D1", System.Drawing.Color.Red));
                Assert.NotEqual(0, d.Pixels("plotSurface2D2", System.Drawing.Color.Red));
            }
        }

        [Fact]
        public void ExpertModeShowsItsControlsDrawsRawBandsAndKeepsADebugBuffer()
        {
            using (Driver d = new Driver())
            {
                Assert.False(d.Field<Button>("DetailsButton").Visible);
                d.Field<CheckBox>("ExpertModeCheck").Checked = true;
                Assert.True(d.Field<Button>("DetailsButton").Visible);
                Assert.True(d.Field<Label>("StddevLabel").Visible);

                d.Open(Driver.Data("run.tcx"), new ProcessTCX());
                StringBuilder first = d.Field<StringBuilder>("debug");
                // One line for each of the 20 points, then the file summary.
                Assert.Equal(21, first.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
                d.Open(Driver.Data("nogps.tcx"), new ProcessTCX());
                // Opening a file starts a new buffer, so only the last file's text is kept.
                Assert.NotSame(first, d.Field<StringBuilder>("debug"));
                Assert.Contains("nogps.tcx", d.Field<StringBuilder>("debug").ToString());

                d.Field<CheckBox>("GraphGoodOnlyCheck").Checked = false;
                d.Tree.SelectedNode = d.Tree.Nodes[1];
                Assert.NotEqual(0, d.Pixels("plotSurface2D2", System.Drawing.Color.Blue));
                d.Field<CheckBox>("ExpertModeCheck").Checked = false;
                // Toggled on and off again to redraw with expert mode off; the blue raw bands must
                // then be gone.
                d.Field<CheckBox>("GraphGoodOnlyCheck").Checked = true;
                d.Field<CheckBox>("GraphGoodOnlyCheck").Checked = false;
                Assert.Equal(0, d.Pixels("plotSurface2D2", System.Drawing.Color.Blue));
            }
        }

        [Fact]
        public void ShowDetailsListsEveryPointOfTheSelection()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Tree.SelectedNode = d.Tree.Nodes[0].Nodes[0];
                var dialogs = Driver.ClosingDialogs(() => d.Click("DetailsButton_Click"));
                DataGridView grid = dialogs.Single().Key.Controls.OfType<DataGridView>().Single();
                // Lap 1 has 10 points, one row each.
                Assert.Equal(10, grid.Rows.Count);
                Assert.Contains(grid.Columns.Cast<DataGridViewColumn>(), c => c.DataPropertyName == "DistanceMetersGPS");
            }
        }

        [Fact]
        public void ShowBadDataGivesTheBadPointsOrSaysThereAreNone()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                var dialogs = Driver.ClosingDialogs(() => d.Click("BadDataButton_Click"));
                Assert.Contains("GPS 40.04 m", dialogs.Single().Value);
                // The file's one bad point is the 40 m GPS jump, and it alone goes to the
                // clipboard.
                Assert.Single(Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Contains("GPS 40.04 m", Clipboard.GetText());

                d.Tree.SelectedNode = d.Tree.Nodes[0].Nodes[1];
                dialogs = Driver.ClosingDialogs(() => d.Click("BadDataButton_Click"));
                // Lap 2 holds no bad point.
                Assert.Contains("No Bad Data found", dialogs.Single().Value);
            }
        }

        [Fact]
        public void DebugCopiesTheLastFilesDebugText()
        {
            using (Driver d = new Driver())
            {
                d.Field<CheckBox>("ExpertModeCheck").Checked = true;
                d.Open(Driver.Data("run.tcx"), new ProcessTCX());
                d.Click("ShowDebugButton_Click");
                Assert.Equal(d.Field<StringBuilder>("debug").ToString(), Clipboard.GetText());
                Assert.Contains("run.tcx", Clipboard.GetText());
            }
        }

        [Fact]
        public void ClearListEmptiesTheListAndResetsTheFigures()
        {
            using (Driver d = new Driver(Driver.Data("run.tcx")))
            {
                d.Tree.SelectedNode = d.Tree.Nodes[0];
                d.Click("clearListToolStripMenuItem_Click");
                Assert.Empty(d.Tree.Nodes);
                // Every figure goes back to N/A, as at start.
                foreach (string label in new[] { "RecalibrationScaleLabel", "StddevLabel", "CfPlusStddev", "CfMinusStddev", "NewCalibrationLabel" })
                {
                    Assert.Equal("N/A", d.Text(label));
                }
            }
        }
    }
}
