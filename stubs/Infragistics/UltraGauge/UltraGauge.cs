// Plain stand-in for the gauge control (Infragistics.Win.UltraWinGauge.UltraGauge): a control
// that draws each radial gauge added to Gauges as a dial with its major tick marks and the
// needle at its value (angles in degrees, clockwise from the right, as the scale gives them).
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.Win.UltraWinGauge
{
	public class UltraGauge : Control
	{
		private GaugeCollection mGauges;

		public UltraGauge()
		{
			mGauges = new GaugeCollection(this);
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public GaugeCollection Gauges
		{
			get { return mGauges; }
		}

		/// <summary>
		/// This stub draws only the dial fill, the major tick marks and the needle lines of radial
		/// gauges, plus the rounded value with a percent sign. It ignores labels, minor tick marks,
		/// gradient brushes and the needles' extents and widths, which Infragistics renders.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			float r = Math.Min(ClientSize.Width, ClientSize.Height) / 2f - 2;
			PointF c = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
			foreach (Gauge gauge in mGauges)
			{
				RadialGauge radial = gauge as RadialGauge;
				if (radial == null || r <= 0) continue;
				using (Brush dial = new SolidBrush(ColorOf(radial.Dial.BrushElement, Color.Black)))
					g.FillEllipse(dial, c.X - r, c.Y - r, 2 * r, 2 * r);
				foreach (RadialGaugeScale scale in radial.Scales)
				{
					double end = scale.Axes.Count > 0 ? scale.Axes[0].EndValue : 100;
					if (end <= 0) end = 100;
					double step = scale.MajorTickmarks.Frequency > 0 ? scale.MajorTickmarks.Frequency : end;
					using (Pen tick = new Pen(ColorOf(scale.MajorTickmarks.BrushElement, Color.Gray), 2))
						for (double v = 0; v <= end; v += step)
							g.DrawLine(tick, At(c, r * 0.85f, scale, v / end), At(c, r * 0.95f, scale, v / end));
					foreach (GaugeMarker marker in scale.Markers)
					{
						double value = Convert.ToDouble(marker.Value ?? 0);
						using (Pen needle = new Pen(ColorOf(marker.BrushElement, Color.Red), 3))
							g.DrawLine(needle, c, At(c, r * 0.65f, scale, Math.Max(0, Math.Min(1, value / end))));
						using (Brush text = new SolidBrush(Color.White))
						using (StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center })
							g.DrawString(Math.Round(value) + " %", Font, text, c.X, c.Y + r * 0.4f, sf);
					}
				}
			}
		}

		private static PointF At(PointF c, float radius, RadialGaugeScale scale, double fraction)
		{
			double a = (scale.StartAngle + fraction * (scale.EndAngle - scale.StartAngle)) * Math.PI / 180;
			return new PointF(c.X + radius * (float)Math.Cos(a), c.Y + radius * (float)Math.Sin(a));
		}

		private static Color ColorOf(BrushElement brush, Color fallback)
		{
			SolidFillBrushElement solid = brush as SolidFillBrushElement;
			return solid != null ? solid.Color : fallback;
		}
	}
}
