using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Jalvinor.TRM.TRMPreview
{
	/// <summary>
	/// The pages of a Document and a Print button.
	/// </summary>
	public class PreviewControl : UserControl
	{
		/// <summary>
		/// A PrintPreviewControl that, when no printer is installed (the print system then has no page
		/// size to preview with), draws the document's pages itself on Letter pages.
		/// </summary>
		private class PageView : PrintPreviewControl
		{
			public static readonly Size PageSize = new Size(850, 1100);

			protected override void OnPaint(PaintEventArgs e)
			{
				Document document = (Document)Document;
				if (document == null || document.PrinterSettings.IsValid)
				{
					base.OnPaint(e);
					return;
				}
				e.Graphics.Clear(BackColor);
				int count = document.BuildPages(new Rectangle(100, 100, PageSize.Width - 200, PageSize.Height - 200));
				float scale = Math.Min((Width - 20f) / (count * (PageSize.Width + 20)), (Height - 20f) / PageSize.Height);
				for (int i = 0; i < count; i++)
				{
					System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
					e.Graphics.TranslateTransform(10 + i * (PageSize.Width + 20) * scale, 10);
					e.Graphics.ScaleTransform(scale, scale);
					e.Graphics.FillRectangle(Brushes.White, 0, 0, PageSize.Width, PageSize.Height);
					document.DrawPage(e.Graphics, i);
					e.Graphics.Restore(state);
				}
			}
		}

		private readonly PageView mView = new PageView();
		private readonly Button mPrint = new Button();

		public PreviewControl()
		{
			Document = new Document();
			mView.Dock = DockStyle.Fill;
			mView.Document = Document;
			mPrint.Text = "Print";
			mPrint.Dock = DockStyle.Top;
			mPrint.Click += Print_Click;
			Controls.Add(mView);
			Controls.Add(mPrint);
		}

		public Document Document { get; private set; }

		/// <summary>Sends the document to the printer chosen in the print dialog.</summary>
		private void Print_Click(object sender, EventArgs e)
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = Document;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// The preview leaves its own controller on the document.
					Document.PrintController = new StandardPrintController();
					Document.Print();
				}
			}
		}
	}
}
