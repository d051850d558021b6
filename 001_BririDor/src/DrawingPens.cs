using System.Drawing;
using System.Drawing.Drawing2D;

namespace BririDor
{
	/// <summary>
	/// The line types of the board. Generic is the plain pen: a shape drawn with it takes the
	/// board's LineColor and LineWidth. Every other type brings its own pen.
	/// </summary>
	public class DrawingPens
	{
		// The values follow DashStyle (Solid = 0, Dash = 1, ...).
		public enum PenType
		{
			Generic,
			Dash,
			Dot,
			DashDot,
			DashDotDot
		}

		public static Pen SetCurrentPen(PenType type)
		{
			Pen pen = new Pen(Color.Black, 2);
			pen.DashStyle = (DashStyle)type;
			return pen;
		}
	}

	public class FillBrushes
	{
		public enum BrushType
		{
			Solid
		}
	}

	/// <summary>
	/// The properties shown for the selection; GraphicsList.ShowPropertiesDialog creates one.
	/// </summary>
	public class GraphicsProperties
	{
	}
}
