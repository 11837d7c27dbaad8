using System;
using System.Collections.Generic;
using System.Text;

namespace ParseTCX
{
    /// <summary>
    /// One activity file: its laps of trackpoints, read by a subclass for its format, turned into
    /// points and the scales over each lap and over the whole file.
    /// </summary>
    public abstract class ProcessFile
    {
        /// <summary>One recorded sample: when, the distance recorded so far and, if any, where.</summary>
        public class Trackpoint
        {
            public DateTime Time;
            public double DistanceMeters;
            public bool HasPosition;
            public double Latitude;
            public double Longitude;
        }

        public List<Scale> Lapscale { get; private set; } = new List<Scale>();
        public Scale OverallScale { get; private set; } = new Scale(new List<GarminPoint>());
        public bool FoundGPSData { get; private set; }

        /// <summary>Empty when the file was read; else why it could not be.</summary>
        public string ErrorMessage { get; private set; } = "";

        /// <summary>Reads the file into its laps of trackpoints, in file order.</summary>
        protected abstract List<List<Trackpoint>> ReadLaps(string filename);

        public void Process(string filename, string shortname, StringBuilder debug)
        {
            List<List<Trackpoint>> laps;
            try
            {
                laps = ReadLaps(filename);
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return;
            }

            List<GarminPoint> allPoints = new List<GarminPoint>();
            foreach (List<Trackpoint> lap in laps)
            {
                List<GarminPoint> lapPoints = new List<GarminPoint>();
                for (int i = 0; i < lap.Count; i++)
                {
                    FoundGPSData |= lap[i].HasPosition;
                    // A pair whose distance or time did not advance makes no point
                    if (i > 0 && lap[i].DistanceMeters > lap[i - 1].DistanceMeters && lap[i].Time > lap[i - 1].Time)
                    {
                        lapPoints.Add(new GarminPoint(lap[i - 1], lap[i]));
                    }
                }
                Lapscale.Add(new Scale(lapPoints));
                allPoints.AddRange(lapPoints);
            }
            OverallScale = new Scale(allPoints);

            // A point is bad when its scale lies more than two standard deviations from the
            // file's raw scale factor. The lap scales hold the same points, so they agree.
            double scaleFactor = OverallScale.ScaleFactorRawGPS;
            double limit = 2 * OverallScale.RawStdDev;
            foreach (GarminPoint aPoint in allPoints)
            {
                aPoint.BadData = Math.Abs(aPoint.Scale - scaleFactor) > limit;
            }

            if (debug != null)
            {
                foreach (GarminPoint aPoint in allPoints)
                {
                    debug.AppendLine(aPoint.Details);
                }
                debug.AppendLine(filename + ": " + Lapscale.Count + " laps, " + allPoints.Count + " points, "
                    + OverallScale.BadPoints.Count + " bad, footpod " + OverallScale.SumRawDistanceMetersFootpod
                    + " m, GPS " + OverallScale.SumRawDistanceMetersGPS + " m, raw scale " + scaleFactor
                    + ", good scale " + OverallScale.ScaleFactorGoodGPS + ", raw stddev " + OverallScale.RawStdDev
                    + ", good stddev " + OverallScale.GoodStdDev);
            }
        }
    }
}
