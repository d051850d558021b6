using System.Drawing;
using System.Resources;

namespace BririDor.Properties
{
	/// <summary>
	/// The program's images (Resources.resx): the toolbox buttons.
	/// </summary>
	internal class Resources
	{
		static ResourceManager resourceManager = new ResourceManager("BririDor.Properties.Resources", typeof(Resources).Assembly);

		static Bitmap Get(string name)
		{
			return (Bitmap)resourceManager.GetObject(name);
		}

		internal static Bitmap imgFormula { get { return Get("imgFormula"); } }
		internal static Bitmap imgLine { get { return Get("imgLine"); } }
		internal static Bitmap imgFreehand { get { return Get("imgFreehand"); } }
		internal static Bitmap imgEllipse { get { return Get("imgEllipse"); } }
		internal static Bitmap imgRectangle { get { return Get("imgRectangle"); } }
		internal static Bitmap imgPolygon { get { return Get("imgPolygon"); } }
		internal static Bitmap imgText { get { return Get("imgText"); } }
		internal static Bitmap imageShape { get { return Get("imageShape"); } }
	}
}
