using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ColorTools
{
	public class ZoomControl : UserControl
	{
		#region Constructors/Destructors

		public ZoomControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#endregion

		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		public event EventHandler<ColorSelectedEventArgs> ColorSelected;

		private Bitmap _capture;

		private IContainer components = null;

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "ZoomControl";
			Size = new Size(226, 192);
			Paint += new PaintEventHandler(ZoomControl_Paint);
			MouseMove += new MouseEventHandler(ZoomControl_MouseMove);
			MouseDown += new MouseEventHandler(ZoomControl_MouseDown);
			ResumeLayout(false);
		}

		#region Private Methods

		private void DrawCapture(Graphics g)
		{
			// The capture carries a one-pixel border on each side that is not shown; a 11x11
			// capture yields 9 cells, 226/9 ≈ 25.1 px wide.
			float cellWidth = (float) Width / (_capture.Width - 2);
			float cellHeight = (float) Height / (_capture.Height - 2);  // Do not want to draw the edge pixels.

			// Shifted by half a cell and enlarged by two cells so the border pixels fall outside
			// the control and each inner pixel lines up with a grid cell.
			Rectangle rect = new Rectangle(
				-(int) (cellWidth/2),
				-(int) (cellHeight/2),
				(int) (Width + cellWidth * 2),
				(int) (Height + cellHeight * 2));

			ImageAttributes att = new ImageAttributes();
			// avoids 'holes' between pixels when rendered stretched.
			g.InterpolationMode = InterpolationMode.NearestNeighbor;
			g.DrawImage(_capture, rect, 0, 0, _capture.Width, _capture.Height, GraphicsUnit.Pixel, att);
			att.Dispose();

			using (Pen p = new Pen(Color.Black))
			{
				// Draw the cell boundaries
				for (float x = -1; x < Width; x += cellWidth)
				{
					g.DrawLine(p, x, 0, x, Height);
				}
				for (float y = -1; y < Height; y += cellHeight)
				{
					g.DrawLine(p, 0, y, Width, y);
				}

				// Draw a square around the center cell.
				// What will be our middle cell is drawn with the edge-pixel offset.
				int middleX = (int)(-1 + (cellWidth * Math.Floor((float)(_capture.Width - 2) / 2)));
				int middleY = (int)(-1 + (cellHeight * Math.Floor((float)(_capture.Height - 2) / 2)));
				Rectangle middleRect = new Rectangle(middleX, middleY, (int)cellWidth, (int)cellHeight);
				// Grown by one pixel each way so the box sits over the grid lines rather than
				// inside the cell.
				middleRect.Inflate(1, 1);

				g.DrawRectangle(p, middleRect);
			}
		}

		private void ZoomControl_Paint(object sender, PaintEventArgs e)
		{
			if (_capture != null)
			{
				DrawCapture(e.Graphics);
			}
		}

		// CaptureX/Y would be 0..CaptureWidth/Height
		// ColorFinder X/Y would be from the upper-left of the ColorFinderControl, which is 1/1 in captures.
		private void ProcessColorFinderClickInCaptureCoords(int captureX, int captureY)
		{
			// Adds one to skip the undrawn border row and column.
			Color color = _capture.GetPixel(captureX + 1, captureY + 1);

			EventHandler<ColorSelectedEventArgs> handler = ColorSelected;
			if (handler != null)
			{
				handler(this, new ColorSelectedEventArgs(color));
			}
		}

		/// <summary>
		/// A click inside cell n (0-based) maps to capture index n + 1 after the border offset.
		/// </summary>
		private void ProcessColorFinderClick(int x, int y)
		{
			// Convert X/Y on the zoom control to a Capture's X/Y coordinates
			float cellWidth = (float) Width / (_capture.Width - 2);
			float cellHeight = (float)Height / (_capture.Height - 2);

			// A drag past the control's edge takes the nearest shown cell.
			x = Math.Max(0, Math.Min(_capture.Width - 3, (int) (x / cellWidth)));
			y = Math.Max(0, Math.Min(_capture.Height - 3, (int) (y / cellHeight)));

			ProcessColorFinderClickInCaptureCoords(x, y);
		}

		#endregion

		private void ZoomControl_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && _capture != null)
			{
				ProcessColorFinderClick(e.X, e.Y);
			}
		}

		private void ZoomControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && _capture != null)
			{
				ProcessColorFinderClick(e.X, e.Y);
			}
		}

		/// <summary>
		/// Stores the caller's bitmap without copying it, then repaints; passing null stops
		/// drawing.
		/// </summary>
		public void SetImage(Bitmap image)
		{
			_capture = image;
			Refresh();
		}

		/// <summary>
		/// Uses the same border offset as clicks, so (0,0) is the first shown pixel.
		/// </summary>
		public Color GetColorAt(int x, int y)
		{
			return _capture.GetPixel(x + 1, y + 1);
		}
	}
}
