using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Text placed on the board (ToolText, ToolDialog); Rectangle holds its place and size.
	/// </summary>
	[Serializable]
	public class DrawText : DrawPolygons
	{
		private const string entryText = "Text";
		private const string entryFontName = "FontName";
		private const string entryFontSize = "FontSize";
		private const string entryFontStyle = "FontStyle";
		private const string entryBorder = "Border";
		private const string entryBorderColor = "BorderColor";

		private string _theText = "";
		private Font _font = new Font("Arial", 12);
		private bool _border;
		private Color _borderColor = Color.Black;

		public string TheText
		{
			get { return _theText; }
			set { _theText = value; TipText = value; }
		}

		public Font TheFont
		{
			get { return _font; }
			set { _font = value; }
		}

		public DrawText()
		{
			Initialize();
		}

		public DrawText(int x, int y, string textToDraw, Font textFont, Color textColor, bool border, int borderSize, Color borderColor)
		{
			_font = textFont;
			TheText = textToDraw;
			Color = textColor;
			_border = border;
			PenWidth = borderSize;
			_borderColor = borderColor;
			Size size = TextRenderer.MeasureText(textToDraw, textFont);
			SetRectangle(x, y, Math.Max(size.Width, 1), Math.Max(size.Height, 1));
			Initialize();
		}

		public DrawText(int x, int y, string textToDraw, Font textFont, Color textColor, bool border, int borderSize, Color borderColor, bool isDialogText)
			: this(x, y, textToDraw, textFont, textColor, border, borderSize, borderColor)
		{
			IsDialogText = isDialogText;
		}

		public override DrawObject Clone()
		{
			DrawText text = new DrawText();
			text.Rectangle = Rectangle;
			text._theText = _theText;
			text._font = _font;
			text._border = _border;
			text._borderColor = _borderColor;
			FillDrawObjectFields(text);
			return text;
		}

		public override void Draw(Graphics g)
		{
			Rectangle r = GetNormalizedRectangle(Rectangle);
			using (Brush brush = new SolidBrush(Color))
				g.DrawString(_theText, _font, brush, r.X, r.Y);
			if (_border && !IsDialogText && PenWidth > 0)
			{
				using (Pen pen = new Pen(_borderColor, PenWidth))
					g.DrawRectangle(pen, r);
			}
		}

		public override void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			info.AddValue(Key(entryText, orderNumber, objectIndex), _theText);
			info.AddValue(Key(entryFontName, orderNumber, objectIndex), _font.FontFamily.Name);
			info.AddValue(Key(entryFontSize, orderNumber, objectIndex), _font.Size);
			info.AddValue(Key(entryFontStyle, orderNumber, objectIndex), (int)_font.Style);
			info.AddValue(Key(entryBorder, orderNumber, objectIndex), _border);
			info.AddValue(Key(entryBorderColor, orderNumber, objectIndex), _borderColor.ToArgb());
			base.SaveToStream(info, orderNumber, objectIndex);
		}

		public override void LoadFromStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			TheText = info.GetString(Key(entryText, orderNumber, objectIndex));
			_font = new Font(info.GetString(Key(entryFontName, orderNumber, objectIndex)),
				info.GetSingle(Key(entryFontSize, orderNumber, objectIndex)),
				(FontStyle)info.GetInt32(Key(entryFontStyle, orderNumber, objectIndex)));
			_border = info.GetBoolean(Key(entryBorder, orderNumber, objectIndex));
			_borderColor = Color.FromArgb(info.GetInt32(Key(entryBorderColor, orderNumber, objectIndex)));
			base.LoadFromStream(info, orderNumber, objectIndex);
		}
	}

	/// <summary>
	/// A picture on the board (ToolImage): dragged out as a rectangle, then filled with the chosen
	/// file.
	/// </summary>
	[Serializable]
	public class DrawImage : DrawPolygons
	{
		private const string entryImage = "Image";
		private const string entryStroke = "Stroke";

		private Bitmap _image;
		private bool _isStroke;

		// A picture put on a rectangle that was only clicked, not dragged, keeps its own size.
		public Bitmap TheImage
		{
			get { return _image; }
			set
			{
				_image = value;
				if (value != null && Math.Abs(Rectangle.Width) <= 1 && Math.Abs(Rectangle.Height) <= 1)
					SetRectangle(Rectangle.X, Rectangle.Y, value.Width, value.Height);
			}
		}

		public DrawImage()
		{
			Initialize();
		}

		public DrawImage(int x, int y, bool isStroke, Color lineColor, int lineWidth)
		{
			SetRectangle(x, y, 1, 1);
			_isStroke = isStroke;
			Color = lineColor;
			PenWidth = lineWidth;
			Initialize();
		}

		public DrawImage(int x, int y, bool isStroke, Color lineColor, int lineWidth, DrawingPens.PenType pType)
			: this(x, y, isStroke, lineColor, lineWidth)
		{
			PenType = pType;
			if (pType != DrawingPens.PenType.Generic)
				DrawPen = DrawingPens.SetCurrentPen(pType);
		}

		public override DrawObject Clone()
		{
			DrawImage image = new DrawImage();
			image.Rectangle = Rectangle;
			image._image = _image;
			image._isStroke = _isStroke;
			FillDrawObjectFields(image);
			return image;
		}

		public override void Draw(Graphics g)
		{
			Rectangle r = GetNormalizedRectangle(Rectangle);
			if (_image != null)
				g.DrawImage(_image, r);
			if (_isStroke || _image == null)
			{
				using (Pen pen = CreatePen())
					g.DrawRectangle(pen, r);
			}
		}

		public override void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			byte[] bytes = new byte[0];
			if (_image != null)
			{
				using (MemoryStream stream = new MemoryStream())
				{
					_image.Save(stream, ImageFormat.Png);
					bytes = stream.ToArray();
				}
			}
			info.AddValue(Key(entryImage, orderNumber, objectIndex), bytes);
			info.AddValue(Key(entryStroke, orderNumber, objectIndex), _isStroke);
			base.SaveToStream(info, orderNumber, objectIndex);
		}

		public override void LoadFromStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			byte[] bytes = (byte[])info.GetValue(Key(entryImage, orderNumber, objectIndex), typeof(byte[]));
			if (bytes.Length > 0)
				_image = new Bitmap(new MemoryStream(bytes));
			_isStroke = info.GetBoolean(Key(entryStroke, orderNumber, objectIndex));
			base.LoadFromStream(info, orderNumber, objectIndex);
		}
	}
}
