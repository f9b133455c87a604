/*
 * Draws a button from images, swapping to the pressed image while the pointer is held down. When
 * the button is not pressed, or has no pressed image, it draws the background image and can add a
 * white triangle pointing toward the edge named by Arrow. Any text is centred on top in the fore
 * colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alnenex.Ikey
{
	public class PictureButton : Control
	{
		private Image backgroundImage;
		public Image BackgroundImage
		{
			get{ return backgroundImage; }
			set{ backgroundImage = value; }
		}

		private Image pressedImage;
		public Image PressedImage
		{
			get{ return pressedImage; }
			set{ pressedImage = value; }
		}

		private string _arrow;
		public string Arrow
		{
			get{ return _arrow; }
			set{ _arrow = value; }
		}

		/// <summary>
		/// Set by mouse down and cleared by mouse up, with Invalidate each time so the new look is
		/// repainted.
		/// </summary>
		private bool pressed = false;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = true;
			Invalidate();
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			Invalidate();
			base.OnMouseUp (e);
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			// BackgroundImage must be set before painting, because the unpressed branch reads its size.
			if (pressed && pressedImage != null)
				e.Graphics.DrawImage(pressedImage, new Rectangle(0, 0, Width, Height), new Rectangle(0, 0, pressedImage.Width, pressedImage.Height), GraphicsUnit.Pixel);
			else
			{
				e.Graphics.DrawImage(backgroundImage, new Rectangle(0, 0, Width, Height), new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height), GraphicsUnit.Pixel);

				// Triangle size scales with width: for Width 60, middle is 30 and arrowSize 10, so
				// "UP" fills from an apex at (30,4) to a base at y 14 running from x 20 to x 40.
				int middle = (Width/2);
				int arrowSize = (Width/6);
				int arrowLen = 4;
				switch(_arrow)
				{
					case "UP":
						e.Graphics.FillPolygon(Brushes.White, new Point[] { new Point(middle, arrowLen), new Point(middle-arrowSize, arrowLen+arrowSize), new Point(middle+arrowSize, arrowLen+arrowSize), new Point(middle, arrowLen)});
						break;
					case "DOWN":
						// DOWN and RIGHT reuse arrowLen as a distance from the far edge, mirroring
						// UP and LEFT; any other Arrow value, including null, draws no triangle.
						arrowLen = Height-arrowLen;
						e.Graphics.FillPolygon(Brushes.White, new Point[] { new Point(middle, arrowLen), new Point(middle-arrowSize, arrowLen-arrowSize), new Point(middle+arrowSize, arrowLen-arrowSize), new Point(middle, arrowLen)});
						break;
					case "LEFT":
						e.Graphics.FillPolygon(Brushes.White, new Point[] { new Point(arrowLen, Height/2), new Point(arrowLen+arrowSize, Height/2-arrowSize), new Point(arrowLen+arrowSize, Height/2+arrowSize), new Point(arrowLen, Height/2)});
						break;
					case "RIGHT":
						arrowLen = Width-arrowLen;
						e.Graphics.FillPolygon(Brushes.White, new Point[] { new Point(arrowLen, Height/2), new Point(arrowLen-arrowSize, Height/2-arrowSize), new Point(arrowLen-arrowSize, Height/2+arrowSize), new Point(arrowLen, Height/2)});
						break;
				}
			}
			
			if (Text.Length>0)
			{
				// Text is centred by subtracting its measured size from the client area and
				// halving each side.
				SizeF  size = e.Graphics.MeasureString(Text, Font);
				using (Brush brush = new SolidBrush(ForeColor))
					e.Graphics.DrawString(Text, Font, brush, (ClientSize.Width-size.Width)/2, (ClientSize.Height-size.Height)/2);
			}

			
			base.OnPaint (e);

		}
	}
}
