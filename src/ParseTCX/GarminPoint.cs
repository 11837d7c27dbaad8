/*
 * Builds one point from two consecutive trackpoints: the elapsed seconds and footpod distance come
 * from their differences, and the GPS distance from the haversine formula when both carry a
 * position. Scale divides the GPS distance by the footpod distance. ProcessFile makes points only
 * from pairs whose distance and time both advance, and later sets BadData from that scale.
 */
using System;

namespace ParseTCX
{
    /// <summary>
    /// The stretch between two consecutive trackpoints of one lap: how far the footpod and GPS say
    /// it was, and how long it took.
    /// </summary>
    public class GarminPoint
    {
        // Mean radius of the earth for the great-circle distance
        private const double EarthRadiusMeters = 6371000;

        public GarminPoint(ProcessFile.Trackpoint from, ProcessFile.Trackpoint to)
        {
            Time = to.Time;
            Seconds = (to.Time - from.Time).TotalSeconds;
            DistanceMetersFootpod = to.DistanceMeters - from.DistanceMeters;
            // Without a position at either end, DistanceMetersGPS keeps 0, so Scale is 0 too.
            if (from.HasPosition && to.HasPosition)
            {
                DistanceMetersGPS = Haversine(from.Latitude, from.Longitude, to.Latitude, to.Longitude);
            }
        }

        public DateTime Time { get; private set; }
        public double Seconds { get; private set; }
        public double DistanceMetersFootpod { get; private set; }
        public double DistanceMetersGPS { get; private set; }

        public double Scale
        {
            get { return DistanceMetersGPS / DistanceMetersFootpod; }
        }

        public bool BadData { get; set; }

        public string Details
        {
            get
            {
                return Time.ToString("yyyy-MM-dd HH:mm:ss") + ", " + Seconds + " s, footpod " + Math.Round(DistanceMetersFootpod, 2)
                    + " m, GPS " + Math.Round(DistanceMetersGPS, 2) + " m, scale " + Math.Round(Scale, 4) + (BadData ? ", bad" : ", good");
            }
        }

        /// <summary>
        /// Great-circle distance in metres. For example, 0.0001° of latitude at the same longitude
        /// gives dLat ≈ 1.745e-6 rad and a ≈ 7.6e-13, so the result is 6371000 × 1.745e-6 ≈ 11.1 m.
        /// </summary>
        private static double Haversine(double lat1, double lon1, double lat2, double lon2)
        {
            double dLat = ToRadians(lat2 - lat1);
            double dLon = ToRadians(lon2 - lon1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return EarthRadiusMeters * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
