/*
 * Highlights the spinner with the system info color while it has focus, saving its prior color on
 * enter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Daltetec.Lohn.Controls
{
	public class DaltetecNumericUpDown : NumericUpDown
	{
		Color _backColorBak = Color.Empty;
		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
			this._backColorBak = this.BackColor;
			this.BackColor = SystemColors.Info;
		}
		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
			// Empty means no color was saved on enter, so the current color stays.
			if (this._backColorBak != Color.Empty)
			{
				this.BackColor = this._backColorBak;
			}
		}
	}
}
