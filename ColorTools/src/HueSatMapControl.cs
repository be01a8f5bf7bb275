using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ColorTools;

namespace DevelopersToolbox.WindowsControls
{
	/// <summary>
	/// Map control of 0..240 hue across and 0..240 saturation upward, with a crosshair marker over
	/// a fixed-size background image.
	/// </summary>
	public class HueSatMapControl : UserControl
	{
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public event EventHandler<HueSatChangeArgs> HueSatChange;

		readonly Image _crossHairsImage;

		private IContainer components = null;

		public HueSatMapControl()
		{
			InitializeComponent();

			_crossHairsImage = new Bitmap(GetType().Assembly.GetManifestResourceStream("ColorTools.CrossHairs.bmp"));
		}

		int _hue;

		public int Hue
		{
			get { return _hue; }
			set
			{
				_hue = value;
				Refresh();
			}
		}

		int _sat;

		public int Sat
		{
			get { return _sat; }
			set
			{
				_sat = value;
				Refresh();
			}
		}

		bool _hueSatMapMouseDown = false;

		private void HueSatMapControl_Paint(object sender, PaintEventArgs e)
		{
			// In the very unlikely event we're being drawn because of a mouse down in here, don't draw anything because
			// we already are drawn there.
			if (!_hueSatMapMouseDown)
			{
				ImageAttributes att = new ImageAttributes();
				// White pixels of the crosshair bitmap are keyed out so the map shows through.
				att.SetColorKey(Color.White, Color.White);

				// Convert HueSat to X/Y on our view.
				int x = Hue * ClientSize.Width / DevColor.HLSMAX;
				// Integer math on a 175x187 client: hue 120 gives x = 120*175/240 = 87, sat 240
				// gives y = 187, flipped to 0 at the top.
				int y = Sat * ClientSize.Height / DevColor.HLSMAX;

				// Flip Y
				y = ClientSize.Height - y;

				// Offset to center crosshairs
				x -= _crossHairsImage.Width / 2;
				y -= _crossHairsImage.Height / 2;

				Rectangle rect = new Rectangle(x, y, _crossHairsImage.Width, _crossHairsImage.Height);

				e.Graphics.DrawImage(_crossHairsImage, rect, 0, 0, _crossHairsImage.Width, _crossHairsImage.Height,
									 GraphicsUnit.Pixel, att);
				att.Dispose();
			}
		}

		/// <summary>
		/// Inverse of the paint mapping; x = 87 gives hue 87*240/175 = 119, so integer truncation
		/// may shift a value by one. A point dragged past an edge is held at 0 or 240.
		/// </summary>
		private void GetHueSatFromHueSatMapXY(int x, int y, out int hue, out int sat)
		{
			// Convert X to Hue
			hue = Math.Max(0, Math.Min(DevColor.HLSMAX, x * DevColor.HLSMAX / ClientSize.Width));

			// Convert Y to Sat
			sat = Math.Max(0, Math.Min(DevColor.HLSMAX, (ClientSize.Height - y) * DevColor.HLSMAX / ClientSize.Height));
		}

		private void ProcessHueSatMapMouseMove(int x, int y)
		{
			// Set while handling a drag so a paint triggered in the middle of it skips drawing;
			// cleared in finally even if a handler throws.
			_hueSatMapMouseDown = true;
			try
			{
				int hue;
				int sat;
				GetHueSatFromHueSatMapXY(x, y, out hue, out sat);
				// Writes the fields directly so the property setters do not refresh before the
				// event is raised.
				_hue = hue;
				_sat = sat;

				EventHandler<HueSatChangeArgs> handler = HueSatChange;
				if (handler != null)
				{
					handler(this, new HueSatChangeArgs(hue,sat));
				}

				Refresh();
			}
			finally
			{
				_hueSatMapMouseDown = false;
			}
		}

		private void HueSatMapControl_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ProcessHueSatMapMouseMove(e.X, e.Y);
			}
		}

		private void HueSatMapControl_MouseDown(object sender, MouseEventArgs e)
		{
			ProcessHueSatMapMouseMove(e.X, e.Y);
		}

		/// <summary>
		/// Repaints once the drag ends so the marker matches the final hue/sat.
		/// </summary>
		private void HueSatMapControl_MouseUp(object sender, MouseEventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// Sets the control's hue/sat without triggering events.
		/// </summary>
		public void SetHueSat(int hue, int sat)
		{
			_hue = hue;
			_sat = sat;

			Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = ColorTools.Properties.Resources.HueSatMap;
			BackgroundImageLayout = ImageLayout.None;
			DoubleBuffered = true;
			MaximumSize = new Size(175, 187);
			MinimumSize = new Size(175, 187);
			Name = "HueSatMapControl";
			Size = new Size(175, 187);
			Paint += new PaintEventHandler(HueSatMapControl_Paint);
			MouseMove += new MouseEventHandler(HueSatMapControl_MouseMove);
			MouseDown += new MouseEventHandler(HueSatMapControl_MouseDown);
			MouseUp += new MouseEventHandler(HueSatMapControl_MouseUp);
			ResumeLayout(false);
		}
	}

	public class HueSatChangeArgs : EventArgs
	{
		private readonly int _hue;
		private readonly int _sat;

		public HueSatChangeArgs(int hue, int sat)
		{
			_hue = hue;
			_sat = sat;
		}

		public int Hue
		{
			get { return _hue; }
		}

		public int Sat
		{
			get { return _sat; }
		}
	}
}
