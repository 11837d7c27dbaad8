using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ParseTCX
{
    /// <summary>
    /// Reads a FIT activity file: its record messages as trackpoints, grouped by its lap messages'
    /// start times. Only as much of the format as that needs is read; the CRC is not checked.
    /// </summary>
    public class ProcessFIT : ProcessFile
    {
        private const int LapMessage = 19;
        private const int RecordMessage = 20;
        private const int TimestampField = 253;
        private const uint NoPosition = 0x7FFFFFFF;
        private const uint NoDistance = 0xFFFFFFFF;

        // FIT times are seconds since this moment
        private static readonly DateTime FitEpoch = new DateTime(1989, 12, 31, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>A definition message: how the data messages of one local type are laid out.</summary>
        private class Definition
        {
            public bool BigEndian;
            public int GlobalMessage;
            public List<int[]> Fields = new List<int[]>();  // field number, size in bytes
            public int DeveloperBytes;
        }

        protected override List<List<Trackpoint>> ReadLaps(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            if (data.Length < 12 || (data[0] != 12 && data[0] != 14) || Encoding.ASCII.GetString(data, 8, 4) != ".FIT")
            {
                throw new InvalidDataException("Not a FIT file");
            }

            int pos = data[0];
            long end = pos + Read(data, 4, 4, false);
            Definition[] definitions = new Definition[16];
            uint lastTimestamp = 0;
            List<Trackpoint> records = new List<Trackpoint>();
            List<DateTime> lapStarts = new List<DateTime>();

            while (pos < end)
            {
                byte header = data[pos++];
                if ((header & 0x80) != 0)
                {
                    // Compressed timestamp header: the offset replaces the low 5 bits of the last
                    // timestamp, rolling over when it is below them
                    uint offset = header & 0x1Fu;
                    uint timestamp = (lastTimestamp & ~0x1Fu) + offset;
                    if (offset < (lastTimestamp & 0x1Fu))
                    {
                        timestamp += 32;
                    }
                    pos = ReadData(data, pos, definitions[(header >> 5) & 0x03], timestamp, ref lastTimestamp, records, lapStarts);
                }
                else if ((header & 0x40) != 0)
                {
                    Definition definition = new Definition();
                    definition.BigEndian = data[pos + 1] == 1;
                    definition.GlobalMessage = (int)Read(data, pos + 2, 2, definition.BigEndian);
                    int fieldCount = data[pos + 4];
                    pos += 5;
                    for (int i = 0; i < fieldCount; i++, pos += 3)
                    {
                        definition.Fields.Add(new int[] { data[pos], data[pos + 1] });
                    }
                    if ((header & 0x20) != 0)
                    {
                        int developerCount = data[pos++];
                        for (int i = 0; i < developerCount; i++, pos += 3)
                        {
                            definition.DeveloperBytes += data[pos + 1];
                        }
                    }
                    definitions[header & 0x0F] = definition;
                }
                else
                {
                    pos = ReadData(data, pos, definitions[header & 0x0F], null, ref lastTimestamp, records, lapStarts);
                }
            }

            // A record belongs to the lap with the latest start time not after it; a file with no
            // lap message is one lap
            if (lapStarts.Count == 0)
            {
                lapStarts.Add(DateTime.MinValue);
            }
            List<List<Trackpoint>> laps = new List<List<Trackpoint>>();
            foreach (DateTime start in lapStarts)
            {
                laps.Add(new List<Trackpoint>());
            }
            foreach (Trackpoint record in records)
            {
                int lap = 0;
                for (int i = 0; i < lapStarts.Count; i++)
                {
                    if (lapStarts[i] <= record.Time)
                    {
                        lap = i;
                    }
                }
                laps[lap].Add(record);
            }
            return laps;
        }

        /// <summary>
        /// Reads one data message at pos, keeping records and lap start times; returns the position
        /// after it.
        /// </summary>
        private static int ReadData(byte[] data, int pos, Definition definition, uint? compressedTimestamp,
            ref uint lastTimestamp, List<Trackpoint> records, List<DateTime> lapStarts)
        {
            Dictionary<int, uint> values = new Dictionary<int, uint>();
            foreach (int[] field in definition.Fields)
            {
                if (field[1] <= 4)
                {
                    values[field[0]] = (uint)Read(data, pos, field[1], definition.BigEndian);
                }
                pos += field[1];
            }
            pos += definition.DeveloperBytes;

            uint stamp;
            uint? timestamp = values.TryGetValue(TimestampField, out stamp) ? stamp : compressedTimestamp;
            if (timestamp.HasValue)
            {
                lastTimestamp = timestamp.Value;
            }

            uint value;
            if (definition.GlobalMessage == LapMessage && values.TryGetValue(2, out value))
            {
                lapStarts.Add(FitEpoch.AddSeconds(value));
            }
            else if (definition.GlobalMessage == RecordMessage && timestamp.HasValue
                && values.TryGetValue(5, out value) && value != NoDistance)
            {
                Trackpoint record = new Trackpoint();
                record.Time = FitEpoch.AddSeconds(timestamp.Value);
                record.DistanceMeters = value / 100.0;
                uint latitude, longitude;
                if (values.TryGetValue(0, out latitude) && values.TryGetValue(1, out longitude)
                    && latitude != NoPosition && longitude != NoPosition)
                {
                    // Semicircles to degrees
                    record.HasPosition = true;
                    record.Latitude = (int)latitude * 180.0 / 2147483648.0;
                    record.Longitude = (int)longitude * 180.0 / 2147483648.0;
                }
                records.Add(record);
            }
            return pos;
        }

        /// <summary>An unsigned value of size bytes at pos, in the given byte order.</summary>
        private static long Read(byte[] data, int pos, int size, bool bigEndian)
        {
            long value = 0;
            for (int i = 0; i < size; i++)
            {
                value |= (long)data[pos + (bigEndian ? size - 1 - i : i)] << (8 * i);
            }
            return value;
        }
    }
}
