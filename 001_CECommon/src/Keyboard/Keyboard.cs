/*
 * Declares a delegate type that takes a single Keys value.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CECommon.Keyboard
{
	public delegate void Delegate_OnSoftKeyBoard_KeyDown(Keys key);

}
