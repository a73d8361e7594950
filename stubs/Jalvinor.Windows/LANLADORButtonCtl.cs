// Stands in for Jalvinor.Windows.Controls.LANLADORButtonCtl, the home screen's launcher button.
// Working replacement: a picture (Graphic) above a caption; a click on either raises the control's
// Click; the background shows the image of the current button state.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvinor.Windows.Controls
{
	public class LANLADORButtonCtl : UserControl
	{
		public enum ButtonState { Inactive, Active, Up, Down }

		private readonly PictureBox mPictureBox = new PictureBox();
		private readonly Label mCaption = new Label();
		private ButtonState mState;
		private StringAlignment mTextAlignment;
		private StringAlignment mTextLineAlignment;

		public LANLADORButtonCtl()
		{
			mPictureBox.Dock = DockStyle.Fill;
			mPictureBox.BackColor = Color.Transparent;
			mCaption.Dock = DockStyle.Bottom;
			mCaption.BackColor = Color.Transparent;
			mCaption.Height = 40;
			Controls.Add(mPictureBox);
			Controls.Add(mCaption);
			BackgroundImageLayout = ImageLayout.Stretch;
			mPictureBox.Click += Part_Click;
			mCaption.Click += Part_Click;
		}

		/// <summary>The picture part (the main window gives it the button's tooltip).</summary>
		public PictureBox PictureBox
		{
			get { return mPictureBox; }
		}

		public string Caption
		{
			get { return mCaption.Text; }
			set { mCaption.Text = value; }
		}

		public Image Graphic
		{
			get { return mPictureBox.Image; }
			set { mPictureBox.Image = value; }
		}

		public PictureBoxSizeMode GraphicSizing
		{
			get { return mPictureBox.SizeMode; }
			set { mPictureBox.SizeMode = value; }
		}

		public bool Active { get; set; }

		public Image ImageActive { get; set; }

		public Image ImageDown { get; set; }

		public Image ImageInactive { get; set; }

		public Image ImageUp { get; set; }

		/// <summary>The state whose image is drawn behind the picture and caption.</summary>
		public ButtonState CurrentButtonState
		{
			get { return mState; }
			set
			{
				mState = value;
				BackgroundImage = value == ButtonState.Active ? ImageActive : value == ButtonState.Down ? ImageDown
					: value == ButtonState.Up ? ImageUp : ImageInactive;
			}
		}

		public StringAlignment TextAlignment
		{
			get { return mTextAlignment; }
			set { mTextAlignment = value; AlignCaption(); }
		}

		public StringAlignment TextLineAlignment
		{
			get { return mTextLineAlignment; }
			set { mTextLineAlignment = value; AlignCaption(); }
		}

		private void AlignCaption()
		{
			int column = (int)mTextAlignment;
			int row = (int)mTextLineAlignment;
			// ContentAlignment: one bit per cell, rows of three (Near = top/left, Far = bottom/right).
			mCaption.TextAlign = (ContentAlignment)(1 << (row * 4 + column));
		}

		private void Part_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}
	}
}
