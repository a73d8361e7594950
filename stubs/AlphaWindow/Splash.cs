// Working replacement for the AlphaWindow splash library (outside library): a borderless,
// centered window that shows the image until Close() is called.
using System.Drawing;
using System.Windows.Forms;

namespace AlphaWindow
{
	public class Splash : Form
	{
		public Splash(Bitmap image)
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			BackgroundImage = image;
			ClientSize = image.Size;
			Show();
			Refresh();
		}
	}
}
