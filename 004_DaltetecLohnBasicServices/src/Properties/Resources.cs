using System.Drawing;

namespace Daltetec.Lohn.BasicServices.Properties
{
	/// <summary>
	/// The images of the duplex preview. The art is not in the repository: each is a blank
	/// placeholder of the preview's size.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap DuplexAus => Leer();
		internal static Bitmap DuplexLang => Leer();
		internal static Bitmap DuplexKurz => Leer();

		static Bitmap Leer()
		{
			var bmp = new Bitmap(77, 105);
			using (var g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
			}
			return bmp;
		}
	}
}
