using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Jalvinor.TRM.Properties;

namespace Jalvinor.TRM
{
	/// <summary>
	/// The About box: product, version, copyright and the splash image.
	/// </summary>
	public class TRM_About : Form
	{
		public TRM_About()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)assembly.GetCustomAttribute(typeof(AssemblyCopyrightAttribute));

			Text = Resources.Splash_About;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(420, 330);

			PictureBox picSplash = new PictureBox
			{
				Image = Resources.Splash,
				SizeMode = PictureBoxSizeMode.Zoom,
				Location = new Point(10, 10),
				Size = new Size(400, 220)
			};
			Label lblInfo = new Label
			{
				Text = string.Format("{0}\n{1} {2}\n{3}", Application.ProductName, Resources.Version,
					Application.ProductVersion, copyright == null ? string.Empty : copyright.Copyright),
				Location = new Point(10, 240),
				Size = new Size(320, 60)
			};
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(335, 295) };
			AcceptButton = btnOK;
			Controls.AddRange(new Control[] { picSplash, lblInfo, btnOK });
		}
	}
}
