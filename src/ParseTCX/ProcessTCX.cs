/*
 * Loads the TCX XML and turns every Lap element under any Activity, in document order, into one
 * list of trackpoints. Each trackpoint needs Time and DistanceMeters; Position is optional and
 * sets HasPosition. Load and parse errors are not caught here; ProcessFile.Process turns them into
 * its ErrorMessage.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ParseTCX
{
    /// <summary>
    /// Reads a Training Center Database (TCX v2) file: each Activity's Laps and their Trackpoints.
    /// </summary>
    public class ProcessTCX : ProcessFile
    {
        private const string TcxNamespace = "http://www.garmin.com/xmlschemas/TrainingCenterDatabase/v2";

        protected override List<List<Trackpoint>> ReadLaps(string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // The elements sit in this default namespace, so XPath must name them with a prefix
            // bound to it, or it matches nothing.
            ns.AddNamespace("tcx", TcxNamespace);

            List<List<Trackpoint>> laps = new List<List<Trackpoint>>();
            foreach (XmlNode lapNode in doc.SelectNodes("/tcx:TrainingCenterDatabase/tcx:Activities/tcx:Activity/tcx:Lap", ns))
            {
                List<Trackpoint> lap = new List<Trackpoint>();
                foreach (XmlNode point in lapNode.SelectNodes("tcx:Track/tcx:Trackpoint", ns))
                {
                    XmlNode time = point.SelectSingleNode("tcx:Time", ns);
                    XmlNode distance = point.SelectSingleNode("tcx:DistanceMeters", ns);
                    // A trackpoint without Time or DistanceMeters is skipped
                    if (time == null || distance == null)
                    {
                        continue;
                    }

                    Trackpoint aTrackpoint = new Trackpoint();
                    // Times are read as UTC, matching the UTC epoch that ProcessFIT adds its
                    // timestamps to.
                    aTrackpoint.Time = XmlConvert.ToDateTime(time.InnerText, XmlDateTimeSerializationMode.Utc);
                    // The invariant culture keeps the decimal separator a dot whatever the
                    // machine's locale.
                    aTrackpoint.DistanceMeters = double.Parse(distance.InnerText, CultureInfo.InvariantCulture);
                    XmlNode latitude = point.SelectSingleNode("tcx:Position/tcx:LatitudeDegrees", ns);
                    XmlNode longitude = point.SelectSingleNode("tcx:Position/tcx:LongitudeDegrees", ns);
                    if (latitude != null && longitude != null)
                    {
                        aTrackpoint.HasPosition = true;
                        aTrackpoint.Latitude = double.Parse(latitude.InnerText, CultureInfo.InvariantCulture);
                        aTrackpoint.Longitude = double.Parse(longitude.InnerText, CultureInfo.InvariantCulture);
                    }
                    lap.Add(aTrackpoint);
                }
                // A Lap with no usable trackpoint still adds an empty lap, and so an empty Scale
                // in Lapscale.
                laps.Add(lap);
            }
            return laps;
        }
    }
}
