// Stand-in for the NPlot charting library (no registry serves it): the plots, marker and axis
// that the footpod calibration form builds, each able to draw itself on a PlotSurface2D.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A series of points: y from the ordinate data, x from the abscissa data or, where there is
    /// none, the point's index.
    /// </summary>
    public abstract class Plot
    {
        public IList<double> AbscissaData { get; set; }
        public IList<double> OrdinateData { get; set; }

        internal int Count
        {
            get { return OrdinateData == null ? 0 : OrdinateData.Count; }
        }

        internal PointF World(int i)
        {
            return new PointF((float)(AbscissaData == null ? i : AbscissaData[i]), (float)OrdinateData[i]);
        }

        internal abstract void Draw(Graphics g, Func<PointF, PointF> toScreen);
    }

    public class LinePlot : Plot
    {
        public Pen Pen { get; set; }

        public LinePlot(IList<double> ordinate) : this(ordinate, null)
        {
        }

        public LinePlot(IList<double> ordinate, IList<double> abscissa)
        {
            OrdinateData = ordinate;
            AbscissaData = abscissa;
        }

        internal override void Draw(Graphics g, Func<PointF, PointF> toScreen)
        {
            for (int i = 1; i < Count; i++)
            {
                g.DrawLine(Pen, toScreen(World(i - 1)), toScreen(World(i)));
            }
        }
    }

    public class PointPlot : Plot
    {
        public Marker Marker { get; set; }

        internal override void Draw(Graphics g, Func<PointF, PointF> toScreen)
        {
            for (int i = 0; i < Count; i++)
            {
                Marker.Draw(g, toScreen(World(i)));
            }
        }
    }

    public class Marker
    {
        public enum MarkerType
        {
            /// <summary>A diagonal cross, like an x.</summary>
            Cross1
        }

        private readonly int size;
        private readonly Pen pen;

        public Marker(MarkerType type, int size, Pen pen)
        {
            this.size = size;
            this.pen = pen;
        }

        internal void Draw(Graphics g, PointF at)
        {
            float half = size / 2f;
            g.DrawLine(pen, at.X - half, at.Y - half, at.X + half, at.Y + half);
            g.DrawLine(pen, at.X - half, at.Y + half, at.X + half, at.Y - half);
        }
    }

    /// <summary>A linear axis from WorldMin to WorldMax.</summary>
    public class LinearAxis
    {
        public double WorldMin { get; set; }
        public double WorldMax { get; set; }

        public LinearAxis(double worldMin, double worldMax)
        {
            WorldMin = worldMin;
            WorldMax = worldMax;
        }
    }
}
