using System;
using System.Drawing;

namespace DevelopersToolbox
{
    /// <summary>
    /// One line of a LineGraphControl: its points, drawn in its colour.
    /// </summary>
    public class DataSet
    {
        public Color Color { get; set; }

        public DataPoint[] DataPoints { get; set; }
    }

    public struct DataPoint
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}
