using System;
using System.Collections.Generic;
using System.Linq;

namespace ParseTCX
{
    /// <summary>
    /// The points of one lap, or of a whole file, and the scale factors and spreads over them.
    /// Good and bad follow each point's BadData, which the file's ProcessFile sets.
    /// </summary>
    public class Scale
    {
        public Scale(List<GarminPoint> points)
        {
            Points = points;
        }

        public List<GarminPoint> Points { get; private set; }

        public List<GarminPoint> GoodPoints
        {
            get { return Points.FindAll(p => !p.BadData); }
        }

        public List<GarminPoint> BadPoints
        {
            get { return Points.FindAll(p => p.BadData); }
        }

        /// <summary>The distance that the user typed, in metres; 0 until one is typed.</summary>
        public double DistanceMetersActual { get; set; }

        public double SumRawDistanceMetersFootpod
        {
            get { return Points.Sum(p => p.DistanceMetersFootpod); }
        }

        public double SumRawDistanceMetersGPS
        {
            get { return Points.Sum(p => p.DistanceMetersGPS); }
        }

        public double SumGoodDistanceMetersGPS
        {
            get { return GoodPoints.Sum(p => p.DistanceMetersGPS); }
        }

        private double SumGoodDistanceMetersFootpod
        {
            get { return GoodPoints.Sum(p => p.DistanceMetersFootpod); }
        }

        public double ScaleFactorRawGPS
        {
            get { return SumRawDistanceMetersGPS / SumRawDistanceMetersFootpod; }
        }

        public double ScaleFactorGoodGPS
        {
            get { return SumGoodDistanceMetersGPS / SumGoodDistanceMetersFootpod; }
        }

        public double ScaleFactorActualRaw
        {
            get { return DistanceMetersActual / SumRawDistanceMetersFootpod; }
        }

        public double ScaleFactorActualGood
        {
            get { return DistanceMetersActual / SumGoodDistanceMetersFootpod; }
        }

        public double RawStdDev
        {
            get { return StdDev(Points); }
        }

        public double GoodStdDev
        {
            get { return StdDev(GoodPoints); }
        }

        // Population standard deviation of the points' scale
        private static double StdDev(List<GarminPoint> points)
        {
            double mean = points.Sum(p => p.Scale) / points.Count;
            return Math.Sqrt(points.Sum(p => (p.Scale - mean) * (p.Scale - mean)) / points.Count);
        }
    }
}
