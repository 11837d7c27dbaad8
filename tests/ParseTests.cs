/*
 * Checks the parsing and scale rules against data files beside the tests and against small TCX
 * files written to the temp folder. Each file goes through Process with no debug log. The asserts
 * trace the known sums, factors, bad points and error messages through ProcessFile, GarminPoint
 * and Scale.
 */
using ParseTCX;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GarminFootpodCalibration.Tests
{
    /// <summary>The rules that the jobs rest on: reading, points, scales and bad data.</summary>
    public class ParseTests
    {
        private static T Read<T>(string file) where T : ProcessFile, new()
        {
            T parsed = new T();
            parsed.Process(file, Path.GetFileName(file), null);
            return parsed;
        }

        private static string Tcx(string trackpoints)
        {
            // Writes one Activity with one Lap in the TCX default namespace, which ProcessTCX's
            // XPath needs; the Guid keeps each file's name unique.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tcx");
            File.WriteAllText(file, "<TrainingCenterDatabase xmlns=\"http://www.garmin.com/xmlschemas/TrainingCenterDatabase/v2\">"
                + "<Activities><Activity><Lap><Track>" + trackpoints + "</Track></Lap></Activity></Activities></TrainingCenterDatabase>");
            return file;
        }

        [Fact]
        public void SumsAndFactorsOfAKnownRun()
        {
            // 20 points of 5 s: the footpod 9.6 m and 9.4 m in turn, GPS 10.00995 m, but for one
            // 40.0398 m jump in lap 1
            Scale run = Read<ProcessTCX>(Driver.Data("run.tcx")).OverallScale;
            Assert.Equal(20, run.Points.Count);
            // Ten points of 9.6 m and ten of 9.4 m give 96 + 94 = 190.
            Assert.Equal(190, run.SumRawDistanceMetersFootpod, 6);
            Assert.Equal(230.22884, run.SumRawDistanceMetersGPS, 4);
            // Dropping the bad jump gives 230.22884 − 40.0398 = 190.18904. Its footpod 9.6 m
            // leaves 190 − 9.6 = 180.4 for the good factor.
            Assert.Equal(190.18904, run.SumGoodDistanceMetersGPS, 4);
            Assert.Equal(230.22884 / 190, run.ScaleFactorRawGPS, 6);
            Assert.Equal(190.18904 / 180.4, run.ScaleFactorGoodGPS, 6);
            Assert.Equal(0.011077, run.GoodStdDev, 5);
            Assert.Equal(0.679298, run.RawStdDev, 5);

            run.DistanceMetersActual = 200;
            Assert.Equal(200 / 190.0, run.ScaleFactorActualRaw, 9);
            Assert.Equal(200 / 180.4, run.ScaleFactorActualGood, 9);
        }

        [Fact]
        public void APointIsBadBeyondTwoStandardDeviationsAndTheLapsAgree()
        {
            ProcessFile run = Read<ProcessTCX>(Driver.Data("run.tcx"));
            // The jump's scale is about 40.0398 / 9.6 ≈ 4.17, which is 2.96 from the raw factor
            // 1.2117 and beyond 2 × 0.6793 ≈ 1.36. The other points, near 1.04 and 1.06, stay
            // within the limit.
            GarminPoint jump = Assert.Single(run.OverallScale.BadPoints);
            Assert.Equal(40.0398, jump.DistanceMetersGPS, 4);
            // The lap scales hold the same point objects as the overall scale.
            Assert.Same(jump, Assert.Single(run.Lapscale[0].BadPoints));
            Assert.Empty(run.Lapscale[1].BadPoints);
            Assert.Equal(9, run.Lapscale[0].GoodPoints.Count);
        }

        [Fact]
        public void PairsThatDoNotAdvanceAndIncompleteTrackpointsMakeNoPoint()
        {
            string file = Tcx(
                "<Trackpoint><Time>2026-05-01T07:00:00Z</Time><DistanceMeters>0</DistanceMeters></Trackpoint>"
                + "<Trackpoint><Time>2026-05-01T07:00:05Z</Time><DistanceMeters>0</DistanceMeters></Trackpoint>"
                + "<Trackpoint><Time>2026-05-01T07:00:05Z</Time><DistanceMeters>10</DistanceMeters></Trackpoint>"
                + "<Trackpoint><DistanceMeters>15</DistanceMeters></Trackpoint>"
                + "<Trackpoint><Time>2026-05-01T07:00:10Z</Time><DistanceMeters>20</DistanceMeters></Trackpoint>"
                + "<Trackpoint><Time>2026-05-01T07:00:12Z</Time></Trackpoint>");
            // Only the pair (5 s, 10 m) to (10 s, 20 m) advances in both time and distance. The
            // first pair keeps distance 0, the second keeps 5 s, and the trackpoints without Time
            // or DistanceMeters are skipped.
            GarminPoint point = Assert.Single(Read<ProcessTCX>(file).OverallScale.Points);
            Assert.Equal(5, point.Seconds);
            Assert.Equal(10, point.DistanceMetersFootpod);
        }

        [Fact]
        public void AFileWithoutPositionsHasNoGpsAndNoBadPoints()
        {
            ProcessFile run = Read<ProcessTCX>(Driver.Data("nogps.tcx"));
            Assert.False(run.FoundGPSData);
            Assert.Equal("", run.ErrorMessage);
            Assert.Equal(95, run.OverallScale.SumRawDistanceMetersFootpod, 6);
            Assert.Equal(0, run.OverallScale.SumRawDistanceMetersGPS);
            // With no positions, every GPS distance and scale is 0. The raw standard deviation and
            // the bad-point limit are then 0, and |0 − 0| > 0 marks nothing.
            Assert.Empty(run.OverallScale.BadPoints);
        }

        [Fact]
        public void AnUnreadableFileGivesItsErrorAndNoLaps()
        {
            // A missing file, an unclosed XML element and a TCX file read as FIT all throw inside
            // ReadLaps. Process then keeps the message and returns before any lap is added.
            ProcessFile[] broken =
            {
                Read<ProcessTCX>(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tcx")),
                Read<ProcessTCX>(Tcx("<Trackpoint>")),
                Read<ProcessFIT>(Driver.Data("run.tcx")),
            };
            foreach (ProcessFile file in broken)
            {
                Assert.NotEmpty(file.ErrorMessage);
                Assert.Empty(file.Lapscale);
                Assert.Empty(file.OverallScale.Points);
                Assert.False(file.FoundGPSData);
            }
            Assert.Equal("Not a FIT file", broken[2].ErrorMessage);
        }

        [Fact]
        public void AFitFileGivesTheSamePointsAsTheSameRunInTcx()
        {
            // run.fit holds a big-endian lap definition and a record with a compressed timestamp
            // whose offset rolls over
            ProcessFile tcx = Read<ProcessTCX>(Driver.Data("run.tcx"));
            ProcessFile fit = Read<ProcessFIT>(Driver.Data("run.fit"));
            Assert.Equal("", fit.ErrorMessage);
            // The lap-by-lap point counts must agree, so the loop below can index both files
            // alike.
            Assert.Equal(tcx.Lapscale.Select(l => l.Points.Count), fit.Lapscale.Select(l => l.Points.Count));
            for (int i = 0; i < tcx.OverallScale.Points.Count; i++)
            {
                GarminPoint expected = tcx.OverallScale.Points[i], actual = fit.OverallScale.Points[i];
                Assert.Equal(expected.Time, actual.Time);
                Assert.Equal(expected.Seconds, actual.Seconds);
                Assert.Equal(expected.DistanceMetersFootpod, actual.DistanceMetersFootpod, 9);
                // GPS distances come from FIT positions converted from semicircles and are
                // compared to 6 places.
                Assert.Equal(expected.DistanceMetersGPS, actual.DistanceMetersGPS, 6);
                Assert.Equal(expected.BadData, actual.BadData);
            }
        }
    }
}
