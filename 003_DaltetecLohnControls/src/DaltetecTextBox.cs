/*
 * Highlights the box while it has focus, reads its text as an int, and, for the unsigned integer
 * type, lets only digits and backspace be typed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Daltetec.Lohn.Controls
{
	[System.Serializable]
	public enum TextBoxDatentyp
	{
		String,
		UnsignedInteger,
		/// <summary>
		/// Has the same value as UnsignedInteger, so either name selects the digit-only key filter.
		/// </summary>
		Ganzzahl = UnsignedInteger
	}

	public class DaltetecTextBox : TextBox
	{
		Color _backColorBak = Color.Empty;
		[System.ComponentModel.DefaultValue(0)]
		public int AsInteger
		{
			get
			{
				int result;
				// Text that is no valid int, such as empty, "12a" or a number past int range,
				// yields 0.
				if (int.TryParse(this.Text, out result))
				{
					return result;
				}
				return 0;
			}
			set
			{
				this.Text = value.ToString();
			}
		}
		[System.ComponentModel.Category("Data"), System.ComponentModel.Description("Datentyp der Property Text")]
		public TextBoxDatentyp Datentyp { get; set; }
		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
			this._backColorBak = this.BackColor;
			this.BackColor = SystemColors.Info;
		}
		protected override void OnLeave(System.EventArgs e)
		{
			if (this._backColorBak != Color.Empty)
			{
				this.BackColor = this._backColorBak;
			}
			base.OnLeave(e);
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (this.Datentyp == TextBoxDatentyp.UnsignedInteger)
			{
				// Char 8 is backspace, which is let through so digits can still be deleted.
				if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}
		}
	}
}
