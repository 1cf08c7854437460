/*
 * Provides a button that, while Active, switches its background between the colour saved at
 * activation and a configurable twinkle colour on a Windows Forms timer. The Active setter saves
 * or restores the background and starts or stops the timer, and each tick flips the colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CECommon.Controls
{
	/// <summary>
	/// Button style
	/// </summary>
	public enum eButtonForm { Rectangle, Square }

	public enum eTextAlign { Bottom, Right, None }

	/// <summary>
	/// Implements a button that could twinkle the specified twinkle color.
	/// </summary>
	public class TwinkleButton : System.Windows.Forms.Button
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;

		#region Public Property
		private Color FTwinkleColor = Color.Red;

		public Color TWinkleColor
		{
			get { return this.FTwinkleColor; }
			set { this.FTwinkleColor = value; }
		}

		private int FTwinkleInterval = 1;

		public int TwinkleInterval
		{
			get { return FTwinkleInterval; }
			set
			{
				FTwinkleInterval = value;
				// The value is in seconds and is multiplied by 1000 for the timer, so 2 gives 2000
				// ms; the Timer rejects results below 1 ms.
				this.timer1.Interval = this.FTwinkleInterval * 1000;
			}
		}
		#endregion

		bool FActive = false;
		public bool Active
		{
			get
			{
				return this.FActive;
			}
			set
			{
				this.FActive = value;
				// The colour saved here is what deactivation puts back.
				if (this.FActive)
				{
					this.FBackColor = this.BackColor;
				}
				else
				{
					this.BackColor = this.FBackColor;
				}
				this.timer1.Enabled = this.FActive;
			}
		}

		Color FBackColor = SystemColors.Control;

		public TwinkleButton()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public TwinkleButton(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}

		#region Twinkle
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// timer1 is never added to components, so it is disposed separately.
				if (this.timer1 != null)
				{
					this.timer1.Dispose();
				}
				if ((this.components != null))
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.timer1 = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = this.FTwinkleInterval * 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.ResumeLayout(false);

		}
		#endregion

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Any colour other than the saved one, including a BackColor set from outside while
			// active, switches back to the saved colour.
			if (this.BackColor == this.FBackColor)
			{
				this.BackColor = this.TWinkleColor;
			}
			else
			{
				this.BackColor = this.FBackColor;
			}

		}
		#endregion
	}
}
