// Plain stand-in for the gauge component's object model (Infragistics.UltraGauge.Resources):
// only the members that the progress dial (src/Zip_Progress.cs) sets. They only hold values;
// UltraGauge draws the needle's value from them.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	public enum Measure { Pixels, Percent }

	public enum Gradient { Circular }

	public enum RadialLabelOrientation { Horizontal }

	public abstract class BrushElement
	{
	}

	public class SolidFillBrushElement : BrushElement
	{
		public Color Color { get; set; }
	}

	public class SimpleGradientBrushElement : BrushElement
	{
		public Color StartColor { get; set; }
		public Color EndColor { get; set; }
		public Gradient GradientStyle { get; set; }
	}

	public class StrokeElement
	{
		public BrushElement BrushElement { get; set; }
	}

	public class Margin
	{
		/// <summary>
		/// This stub drops the four values and the measure, unlike Infragistics, where a Margin
		/// keeps them and they inset the gauge.
		/// </summary>
		public Margin(double left, double top, double right, double bottom, Measure measure)
		{
		}
	}

	public class Gauge
	{
		public Margin Margin { get; set; }
	}

	public class GaugeCollection : List<Gauge>
	{
		private System.Windows.Forms.Control mOwner;

		internal GaugeCollection(System.Windows.Forms.Control owner)
		{
			mOwner = owner;
		}

		/// <summary>
		/// Only needles already on the gauge's scales at this call get the control as Owner, so in
		/// this stub a needle added later does not repaint when its Value changes, unlike
		/// Infragistics, whose gauge redraws on any marker value change.
		/// </summary>
		public new void Add(Gauge gauge)
		{
			base.Add(gauge);
			RadialGauge radial = gauge as RadialGauge;
			if (radial != null)
				foreach (RadialGaugeScale scale in radial.Scales)
					foreach (GaugeMarker marker in scale.Markers)
						marker.Owner = mOwner;
			mOwner.Invalidate();
		}
	}

	public class RadialGaugeDial
	{
		public BrushElement BrushElement { get; set; }
	}

	public class RadialGauge : Gauge
	{
		private RadialGaugeDial mDial = new RadialGaugeDial();
		private RadialGaugeScaleCollection mScales = new RadialGaugeScaleCollection();

		public RadialGaugeDial Dial { get { return mDial; } }

		public RadialGaugeScaleCollection Scales { get { return mScales; } }
	}

	public class RadialGaugeScaleCollection : List<RadialGaugeScale>
	{
	}

	public class NumericAxis
	{
		public double EndValue { get; set; }
	}

	public class GaugeAxisCollection : List<NumericAxis>
	{
	}

	public class GaugeScale
	{
		private GaugeAxisCollection mAxes = new GaugeAxisCollection();

		public GaugeAxisCollection Axes { get { return mAxes; } }
	}

	public class LabelAppearance
	{
		public BrushElement BrushElement { get; set; }
		public Font Font { get; set; }
	}

	public class GaugeScaleLabelsAppearance : LabelAppearance
	{
		public double Extent { get; set; }
		public double Frequency { get; set; }
	}

	public class RadialGaugeScaleLabelsAppearance : GaugeScaleLabelsAppearance
	{
		public RadialLabelOrientation Orientation { get; set; }
		public double SpanMaximum { get; set; }
	}

	public class GaugeScaleTickmarkAppearance
	{
		public BrushElement BrushElement { get; set; }
		public StrokeElement StrokeElement { get; set; }
		public double StartExtent { get; set; }
		public double EndExtent { get; set; }
		public double Frequency { get; set; }
	}

	public class RadialGaugeScaleTickmarkAppearance : GaugeScaleTickmarkAppearance
	{
		public double StartWidth { get; set; }
		public double EndWidth { get; set; }
	}

	public class RadialGaugeScale : GaugeScale
	{
		private RadialGaugeScaleLabelsAppearance mLabels = new RadialGaugeScaleLabelsAppearance();
		private RadialGaugeScaleTickmarkAppearance mMajor = new RadialGaugeScaleTickmarkAppearance();
		private RadialGaugeScaleTickmarkAppearance mMinor = new RadialGaugeScaleTickmarkAppearance();
		private RadialGaugeMarkerCollection mMarkers = new RadialGaugeMarkerCollection();

		public double StartAngle { get; set; }
		public double EndAngle { get; set; }
		public RadialGaugeScaleLabelsAppearance Labels { get { return mLabels; } }
		public RadialGaugeScaleTickmarkAppearance MajorTickmarks { get { return mMajor; } }
		public RadialGaugeScaleTickmarkAppearance MinorTickmarks { get { return mMinor; } }
		public RadialGaugeMarkerCollection Markers { get { return mMarkers; } }
	}

	public class RadialGaugeMarkerCollection : List<RadialGaugeNeedle>
	{
	}

	public class GaugeMarker
	{
		private object mValue;

		/// <summary>Set by UltraGauge when its gauge is added, to repaint on a new value.</summary>
		internal System.Windows.Forms.Control Owner;

		public BrushElement BrushElement { get; set; }
		public object Precision { get; set; }

		public object Value
		{
			get { return mValue; }
			set
			{
				mValue = value;
				if (Owner != null) Owner.Invalidate();
			}
		}
	}

	public class RadialGaugeNeedleAnchor
	{
		public BrushElement BrushElement { get; set; }
		public Measure RadiusMeasure { get; set; }
	}

	public class RadialGaugeNeedle : GaugeMarker
	{
		private RadialGaugeNeedleAnchor mAnchor = new RadialGaugeNeedleAnchor();

		public RadialGaugeNeedleAnchor Anchor { get { return mAnchor; } }
		public bool AllowDrag { get; set; }
		public double StartExtent { get; set; }
		public double MidExtent { get; set; }
		public double EndExtent { get; set; }
		public double StartWidth { get; set; }
		public double MidWidth { get; set; }
		public double EndWidth { get; set; }
		public Measure WidthMeasure { get; set; }
	}
}
