/*
 * Maps each data set's points from the chosen X and Y bounds into client pixels and joins them
 * with lines on every paint. The bounds and sets are plain properties whose setters don't call
 * Invalidate, so changes appear at the next paint; resizing repaints on its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevelopersToolbox
{
    /// <summary>
    /// Draws each data set's points as a line in its colour, scaled from MinX..MaxX and
    /// MinY..MaxY onto the control, with Y growing upward.
    /// </summary>
    public class LineGraphControl : UserControl
    {
        private DataSet[] _dataSets = new DataSet[0];

        public LineGraphControl()
        {
            // Drawing into an off-screen buffer stops the graph flickering on each repaint.
            DoubleBuffered = true;
            // Repaints on every resize, because the scale depends on the client size.
            ResizeRedraw = true;
        }

        public DataSet[] DataSets
        {
            get { return _dataSets; }
            set { _dataSets = value; }
        }

        public double MinX { get; set; }

        public double MaxX { get; set; }

        public double MinY { get; set; }

        public double MaxY { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Bounds that enclose nothing leave the graph empty.
            if (MaxX <= MinX || MaxY <= MinY)
            {
                return;
            }

            foreach (DataSet dataSet in _dataSets)
            {
                // DrawLines needs at least two points, so shorter sets are skipped.
                if (dataSet.DataPoints == null || dataSet.DataPoints.Length < 2)
                {
                    continue;
                }

                PointF[] points = new PointF[dataSet.DataPoints.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = ToClient(dataSet.DataPoints[i]);
                }

                using (Pen pen = new Pen(dataSet.Color))
                {
                    e.Graphics.DrawLines(pen, points);
                }
            }
        }

        private PointF ToClient(DataPoint point)
        {
            // Example: width 101, bounds 0..10, X 5 gives 5 * 100 / 10 = 50, the middle pixel
            // column; points outside the bounds land off the control.
            float x = (float)((point.X - MinX) * (ClientSize.Width - 1) / (MaxX - MinX));
            float y = (float)((point.Y - MinY) * (ClientSize.Height - 1) / (MaxY - MinY));
            // Screen Y grows downward, so the value is flipped: MinY maps to the bottom row and
            // MaxY to row 0.
            return new PointF(x, ClientSize.Height - 1 - y);
        }
    }
}
