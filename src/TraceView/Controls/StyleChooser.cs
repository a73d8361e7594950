/*
 * Builds a modal dialog with one radio button per entry of TraceNetControl.SaveStyles and checks
 * the one at the index stored in the SaveAsConvertDialogStyle setting. Style exposes the checked
 * index, and OK and Cancel set the dialog result for the caller to test.
 */
using System.Drawing;
using System.Windows.Forms;
using Trace_Net.Forms;

namespace Jalvinor.TRM.TraceView.Controls
{
	/// <summary>
	/// Lets the user pick the save style of a trace conversion, one of the styles the trace viewer knows.
	/// </summary>
	public class StyleChooser : Form
	{
		private readonly RadioButton[] mStyles = new RadioButton[TraceNetControl.SaveStyles.Length];

		public StyleChooser()
		{
			Text = "Convert Trace";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			// The height grows by 26 pixels per style, matching the radio spacing, plus 50 for the
			// margin and button row; three styles give 128.
			ClientSize = new Size(360, 50 + 26 * mStyles.Length);

			int selected = Properties.Settings.Default.SaveAsConvertDialogStyle;
			for (int i = 0; i < mStyles.Length; i++)
			{
				// A stored index outside the list, negative or too large, checks the first style
				// instead, so exactly one button starts checked.
				mStyles[i] = new RadioButton
				{
					Text = TraceNetControl.SaveStyles[i],
					Location = new Point(12, 10 + 26 * i),
					Width = 336,
					Checked = i == selected || (i == 0 && (selected < 0 || selected >= mStyles.Length))
				};
			}
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, ClientSize.Height - 34) };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, ClientSize.Height - 34) };
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(mStyles);
			Controls.AddRange(new Control[] { btnOK, btnCancel });
		}

		/// <summary>
		/// The chosen save style.
		/// </summary>
		public int Style
		{
			// The radio buttons share one container, so at most one is checked; FindIndex returns
			// -1 only when none is, as with an empty style list.
			get { return System.Array.FindIndex(mStyles, r => r.Checked); }
		}
	}
}
