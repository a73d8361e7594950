/*
 * A resizable form holding one PreviewControl that fills its client area; callers reach that
 * control through the PreviewControl property to show a report.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalvinor.TRM.TRMPreview
{
	/// <summary>
	/// A window showing a report's preview.
	/// </summary>
	public class Preview : Form
	{
		public Preview()
		{
			Text = "Report Preview";
			Size = new Size(800, 900);
			StartPosition = FormStartPosition.CenterParent;
			PreviewControl = new PreviewControl();
			PreviewControl.Dock = DockStyle.Fill;
			Controls.Add(PreviewControl);
		}

		public PreviewControl PreviewControl { get; private set; }
	}
}
