/*
 * Draws a push button with a rounded border, a two-band vertical gradient face and centred text,
 * building each frame in a cached bitmap and copying it to the screen. Mouse, key and focus
 * handlers update the bPressed, bGetFocus and bGotKeyDown flags and the last cursor point. They
 * then either paint the pressed look at once through DrawButton(true) or invalidate so that
 * OnPaint redraws. OnPaint draws the pressed look only while the mouse is captured and the last
 * known cursor point lies inside the client area. The buffer bitmap is created on first use and
 * replaced on each resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CECommon.Controls {
	public class GradientButton : Control {
		/// <summary>
		/// Setting the text calls Refresh, so the new caption is painted at once instead of on a
		/// later paint cycle.
		/// </summary>
		public override string Text {
			set {
				base.Text = value;
				Refresh();
			}
			get {
				return base.Text;
			}
		}

		#region Double Buffering

		private Bitmap bmDoubleBuffer = null;
		/// <summary>
		/// Created on first use at the current client size; assigning a new bitmap disposes the
		/// previous one, so only one buffer is held at a time.
		/// </summary>
		private Bitmap DoubleBufferImage {
			get {
				if (bmDoubleBuffer == null) {
					bmDoubleBuffer = new Bitmap(base.ClientSize.Width, base.ClientSize.Height);
				}
				return bmDoubleBuffer;
			}
			set {
				if (bmDoubleBuffer != null) {
					bmDoubleBuffer.Dispose();
				}
				bmDoubleBuffer = value;
			}
		}

		protected override void OnResize(EventArgs e) {
			// Gives the buffer the new client size; the property setter disposes the old bitmap.
			DoubleBufferImage = new Bitmap(base.ClientSize.Width, base.ClientSize.Height);
			base.OnResize(e);
		}

		#endregion

		#region Custmized events

		protected override void OnGotFocus(EventArgs e) {
			// DrawButton reads this flag to draw the dashed focus box, and Invalidate makes the
			// box appear or disappear.
			bGetFocus = true;
			base.OnGotFocus(e);
			this.Invalidate();
		}


		protected override void OnLostFocus(EventArgs e) {
			bGetFocus = false;
			base.OnLostFocus(e);
			this.Invalidate();
		}


		protected override void OnMouseMove(MouseEventArgs e) {
			// While captured, the control repaints only when the cursor crosses the client edge.
			// Dragging from inside to outside gives the released look, and dragging back draws it
			// pressed again.
			if (Capture == true) {
				Point point = new Point(e.X, e.Y);
				if (ClientRectangle.Contains(point) != ClientRectangle.Contains(lastCursorCoordinates)) {
					DrawButton(ClientRectangle.Contains(point));
				}

				lastCursorCoordinates = point;
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			// Only the left button presses the button; capture keeps mouse moves arriving after
			// the cursor leaves, and Focus brings up the focus box.
			if (e.Button == MouseButtons.Left) {
				bPressed = true;
				Capture = true;
				Focus();
				DrawButton(true);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			bPressed = false;
			Capture = false;
			DrawButton(false);
			base.OnMouseUp(e);
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			bGotKeyDown = true;
			// Space and Return mark a keyboard press and draw the pressed look. Arrows move focus
			// among sibling controls, backward for Left/Up and forward for Right/Down, wrapping at
			// the ends. None of these keys reach base.OnKeyDown, so KeyDown handlers never see
			// them.
			switch (e.KeyCode) {
				case Keys.Space:
				case Keys.Return:
					DrawButton(true);
					break;
				case Keys.Left:
				case Keys.Up:
					Parent.SelectNextControl(this, false, false, true, true);
					break;
				case Keys.Right:
				case Keys.Down:
					Parent.SelectNextControl(this, true, false, true, true);
					break;
				default:
					bGotKeyDown = false;
					base.OnKeyDown(e);
					break;
			}
		}


		protected override void OnKeyUp(KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Space:
				case Keys.Return:
					// A click is raised only if the matching key-down reached this control, so
					// releasing a key that was pressed before focus arrived does not click.
					if (bGotKeyDown == true) {
						DrawButton(false);
						OnClick(EventArgs.Empty);
						bGotKeyDown = false;
					}
					break;
				default:
					base.OnKeyUp(e);
					break;
			}
		}

		#endregion

		#region Drawing

		protected override void OnPaintBackground(PaintEventArgs e) {
			//protected OnPaintBackground() empty so it won't be painted

		}

		protected override void OnPaint(PaintEventArgs e) {
			DrawButton(e.Graphics, Capture && ClientRectangle.Contains(lastCursorCoordinates));
		}

		bool bGetFocus = false;
		bool bPressed = false;

		//Draw only
		void DrawButton(bool pressed) {
			// A false argument invalidates the control; the released look comes back from the next
			// OnPaint.
			if(pressed == true) {
				// The pressed look goes straight to the screen without waiting for a paint
				// message.
				Graphics gr = this.CreateGraphics();
				DrawButton(gr, pressed);
				gr.Dispose();
			}
			else {
				Invalidate();
			}
		}




		void DrawButton(Graphics gr, bool pressed) {
			// Each frame is composed in the buffer bitmap and copied to gr at the end, so the
			// screen never shows a half-drawn frame.
			Graphics g = Graphics.FromImage(DoubleBufferImage);
			using (SolidBrush brush = new SolidBrush(SystemColors.Control)) {
				g.FillRectangle(brush, ClientRectangle);
			}

			#region Background Patterns

			// The GDI calls below need a raw device context; no Graphics drawing on g may run
			// until ReleaseHdc.
			IntPtr deviceContext = g.GetHdc();

			//Draw rectangle
			if (Enabled == false) {
				IntPtr pen = Win32.CreatePen(Win32.PS_SOLID, 1, Win32.RGB(160, 160, 160));
				IntPtr penOld = Win32.SelectObject(deviceContext, pen);
				IntPtr brushOld = Win32.SelectObject(deviceContext, Win32.GetStockObject(0));
				Win32.RoundRect(deviceContext,
					0, 0,
					Width, Height,
					6, 6);
				// The previous pen and brush are selected back before DeleteObject, because a GDI
				// object still selected into a DC must not be deleted.
				Win32.SelectObject(deviceContext, penOld);
				Win32.SelectObject(deviceContext, brushOld);
				Win32.DeleteObject(pen);

				// The disabled face is a flat light fill inset 2 pixels inside the grey border.
				IntPtr brushInner = Win32.CreateSolidBrush(Win32.RGB(236, 236, 236));
				Win32.RECT rectInner = new Win32.RECT(2, 2,
					Width - 2, Height - 2);
				Win32.FillRect(deviceContext, rectInner, brushInner);
				Win32.DeleteObject(brushInner);
			}
			else {
				//Draw rectangle
				IntPtr pen = Win32.CreatePen(Win32.PS_SOLID, 1, Win32.RGB(112, 112, 112));
				IntPtr penOld = Win32.SelectObject(deviceContext, pen);
				IntPtr brushOld = Win32.SelectObject(deviceContext, Win32.GetStockObject(0));
				Win32.RoundRect(deviceContext,
					0, 0,
					Width, Height,
					6, 6);
				Win32.SelectObject(deviceContext, penOld);
				Win32.SelectObject(deviceContext, brushOld);
				Win32.DeleteObject(pen);

				//Fill the rectangle
				Win32.GRADIENT_RECT[] mesh = new Win32.GRADIENT_RECT[]{
					new Win32.GRADIENT_RECT(
						0,
						1
					)
				};
				// The enabled face is two vertical gradients, a lighter top half (242 to 235) and
				// a darker bottom half (221 to 207). For Height 30 the first spans y 2 to 15 and
				// the second y 15 to 28, both from x 2 to Width-2.
				Win32.TRIVERTEX[] vertexs = new Win32.TRIVERTEX[]{
					new Win32.TRIVERTEX(
						2,2,
						242, 242, 242,
						0),
					new Win32.TRIVERTEX(
						Width - 2,Height / 2,
						235, 235, 235,
						0)
				};
				Win32.GradientFill(
					deviceContext,
					vertexs, (uint)vertexs.Length,
					mesh, (uint)mesh.Length,
					Win32.GRADIENT_FILL_RECT_V);
				// The same vertex array and one-rectangle mesh are reused for the lower band.
				vertexs[0] = new Win32.TRIVERTEX(
						2, Height / 2,
						221, 221, 221,
						0);
				vertexs[1] = new Win32.TRIVERTEX(
						Width - 2, Height - 2,
						207, 207, 207,
						0);
				Win32.GradientFill(
					deviceContext,
					vertexs, (uint)vertexs.Length,
					mesh, (uint)mesh.Length,
					Win32.GRADIENT_FILL_RECT_V);
			}
			g.ReleaseHdc(deviceContext);

			//Draw Focus
			if (bGetFocus == true) {
				using (Pen penFocus = new Pen(Color.FromArgb(112, 112, 112))) {
					penFocus.DashStyle = DashStyle.Dash;
					// The dashed focus box sits 3 pixels in from each edge, inside the rounded
					// border.
					Rectangle rectFocus = new Rectangle(3, 3,
						Width - 7, Height - 7);
					g.DrawRectangle(penFocus, rectFocus);
				}
			}
			#endregion

			Rectangle rect = ClientRectangle;
			// While pressed, the caption shifts one pixel right and down.
			if (bPressed == true) {

				rect.Offset(1, 1);
			}

			#region Output Text
			SolidBrush TextBrush;
			if (Enabled == true) {
				TextBrush = new SolidBrush(Color.Black);
			}
			else {
				TextBrush = new SolidBrush(Color.FromArgb(170, 170, 170));
			}
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;


			g.DrawString(Text, Font, TextBrush, rect, sf);
			TextBrush.Dispose();
			#endregion

			gr.DrawImage(DoubleBufferImage, 0, 0);
			g.Dispose();
		}


		private Point lastCursorCoordinates = new Point();

		#endregion

		#region  Member Variable

		private bool bGotKeyDown = false;
		#endregion

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}
	}
}
