using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.UltraGauge.Resources;

namespace Jalvinor.TRM
{
    /// <summary>This is the class for determining the status of zipping a file</summary>
    public class Zip_Progress : Form
    {
        #region Constructors
		/// <summary>Required constructor for Zip_Progress Form</summary>
        public Zip_Progress()
        {
            // Must run first, since ultraGauge1 is created there and the gauge is added to it at
            // the end of this constructor.
            InitializeComponent();
            // Create the mySolidFillBrushElement.
            mySolidFillBrushElement.Color = Color.Black;
            // Set the Dial BrushElement to the solid-filled 
            // BrushElement.
            this.myRadialGauge.Dial.BrushElement = mySolidFillBrushElement;
            // Set the Margin.
            this.myRadialGauge.Margin = new Margin(1, 1, 1, 1, Measure.Pixels);
            // Set the myAxis properties.
            this.numericAxis1.EndValue = 100;
            // Add myAxis to the Axes collection
            myScale.Axes.Add(this.numericAxis1);
            // Set the scale properties.
            myScale.EndAngle = 405;
            // The scale sweeps 405 - 135 = 270 degrees, so each unit of the 0 to 100 axis is 2.7
            // degrees. A value of 50 sits at 135 + 135 = 270.
            myScale.StartAngle = 135;
            mySolidFillBrushElement1.Color = Color.White;
            myScale.Labels.BrushElement = mySolidFillBrushElement1;
            myScale.Labels.Extent = 65;
            myScale.Labels.Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            myScale.Labels.Frequency = 20;
            // Labels every 20 units give six numbers, 0 to 100, drawn level rather than turned
            // along the arc.
            myScale.Labels.Orientation = RadialLabelOrientation.Horizontal;
            myScale.Labels.SpanMaximum = 28;
            // Create the mySolidFillBrushElementMajor.
            mySolidFillBrushElementMajor.Color = Color.FromArgb(189, 189, 189);
            myScale.MajorTickmarks.BrushElement = mySolidFillBrushElementMajor;
            myScale.MajorTickmarks.EndExtent = 95;
            // Major ticks every 10 units give eleven marks, from 0 to 100, reaching from extent 85
            // to 95.
            myScale.MajorTickmarks.EndWidth = 3;
            myScale.MajorTickmarks.Frequency = 10;
            myScale.MajorTickmarks.StartExtent = 85;
            myScale.MajorTickmarks.StartWidth = 3;
            // Set the scale MinorTickmarks appearance.
            // Create the mySolidFillBrushElementMinor.
            mySolidFillBrushElementMinor.Color = Color.FromArgb(240, 240, 240);
            myScale.MinorTickmarks.BrushElement = mySolidFillBrushElementMinor;
            myScale.MinorTickmarks.EndExtent = 90;
            // Minor ticks every 2 units stop at extent 90, so they stay shorter than the major
            // ticks that share the same start of 85.
            myScale.MinorTickmarks.EndWidth = 1;
            myScale.MinorTickmarks.Frequency = 2;
            myScale.MinorTickmarks.StartExtent = 85;
            // Create the mySolidFillBrushElementMinorStroke.
            mySolidFillBrushElementMinorStroke.Color = Color.FromArgb(135, 135, 135);
            // Give the stroke element the solid-filled 
            // BrushElement.
            this.myStrokeElement.BrushElement = mySolidFillBrushElementMinorStroke;
            // Set the stroke element as the element for the MinorTickmark's 
            // StrokeElement.
            myScale.MinorTickmarks.StrokeElement = this.myStrokeElement;
            // Set the myNeedle properties.
            myNeedle.Anchor.BrushElement = mySimpleGradientBrushElement;
            mySimpleGradientBrushElement.EndColor = Color.WhiteSmoke;
            mySimpleGradientBrushElement.GradientStyle = Gradient.Circular;
            mySimpleGradientBrushElement.StartColor = Color.Gray;
            myNeedle.Anchor.RadiusMeasure = Measure.Percent;
            // Create the mySolidFillBrushElement2.
            mySolidFillBrushElement2.Color = Color.Red;

            myNeedle.BrushElement = mySolidFillBrushElement2;
            // Dragging only moves the needle on screen. The next Value assignment puts it back,
            // and Cancel is not affected.
            myNeedle.AllowDrag = true;
            myNeedle.EndExtent = 65;
            myNeedle.EndWidth = 1;
            myNeedle.MidExtent = 0;
            myNeedle.MidWidth = 3;
            myNeedle.Precision = 1;
            myNeedle.StartExtent = -20;
            myNeedle.StartWidth = 3;
            myNeedle.Value = 95;
            myNeedle.WidthMeasure = Measure.Percent;
            // Add the needle to the myMarkers collection
            myScale.Markers.Add(this.myNeedle);
            // Add the scale to the myScales collection
            this.myRadialGauge.Scales.Add(this.myScale);
            // Add the gauge to the myGauges collection
            this.ultraGauge1.Gauges.Add(this.myRadialGauge);
        }

        #endregion Constructors
        #region Members
        /// <summary>
        /// Set only by the Cancel button and never cleared, so once true it stays true for the life
        /// of this form.
        /// </summary>
        private bool mbCancel;
        #endregion Members
        #region Events
        /// <summary>
        /// Only records the request. The form stays open and the caller must read Cancel to stop
        /// the job.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            mbCancel = true;
        }
        #endregion Events
		#region Properties
		/// <summary>Used to determine if the operation has been cancelled</summary>
        public bool Cancel
        {
            get { return mbCancel; }
        }
		/// <summary>Provide a value to the progress bar</summary>
    	public float Value
        {
            set
            {
                myNeedle.Value = value;
                // Pumps pending window messages so the dial repaints and a Cancel click can reach
                // btnCancel_Click while the caller is still busy. If the caller runs on the thread
                // that owns this form, Cancel would otherwise only turn true after the job
                // returns.
                Application.DoEvents();
            }
        }
		#endregion Properties
        #region Components
        private System.ComponentModel.IContainer components = null;
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zip_Progress));
            this.ultraGauge1 = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ultraGauge1
            // 
            resources.ApplyResources(this.ultraGauge1, "ultraGauge1");
            this.ultraGauge1.Name = "ultraGauge1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Zip_Progress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraGauge1);
            this.Name = "Zip_Progress";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion Components

        #region Gauge Components
        private Infragistics.Win.UltraWinGauge.UltraGauge ultraGauge1;
        /// <summary>
        /// The gauge parts below are created by field initializers, which run before the
        /// constructor body, so they already exist when it configures them.
        /// </summary>
        private Button btnCancel;
        // Declare the RadialGauge instance.
        private RadialGauge myRadialGauge = new RadialGauge();
        // Declare the RadialGaugeScale instance.
        private RadialGaugeScale myScale = new RadialGaugeScale();
        // Declare the Axis instance.
        private NumericAxis numericAxis1 = new NumericAxis();
        // Declare the RadialGaugeNeedle instance.
        private RadialGaugeNeedle myNeedle = new RadialGaugeNeedle();
        // Declare the SolidFillBrushElement instances.
        private SolidFillBrushElement mySolidFillBrushElement = new SolidFillBrushElement();
        private SolidFillBrushElement mySolidFillBrushElementMajor = new SolidFillBrushElement();
        private SolidFillBrushElement mySolidFillBrushElementMinor = new SolidFillBrushElement();
        private SolidFillBrushElement mySolidFillBrushElementMinorStroke = new SolidFillBrushElement();
        // Declare the StrokeElement instance.
        private StrokeElement myStrokeElement = new StrokeElement();
        private SolidFillBrushElement mySolidFillBrushElement2 = new SolidFillBrushElement();
        // Declare the SimpleGradientBrushElement instance.
        private SimpleGradientBrushElement mySimpleGradientBrushElement = new SimpleGradientBrushElement();
        private SolidFillBrushElement mySolidFillBrushElement1 = new SolidFillBrushElement();
        #endregion Gauge Components
    }
}
