using System.Windows.Forms;
namespace Daltetec.Lohn.Controls
{
	public class DaltetecTabControl : TabControl
	{
		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);
			// A control with no pages has no selected tab.
			if (this.SelectedTab != null)
			{
				// Focus is passed to the first tab stop in the page, wrapping around and including
				// nested containers.
				this.SelectedTab.SelectNextControl(this.SelectedTab, true, true, true, true);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Mono focuses the control (and so the page shown before) before a click on a page's
			// header switches pages: the focus goes on to the page clicked.
			if (this.SelectedTab != null)
			{
				this.SelectedTab.SelectNextControl(this.SelectedTab, true, true, true, true);
			}
		}
	}
}
