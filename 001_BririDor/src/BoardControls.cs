using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Combo box whose items (ComboBoxItem) show their picture before their text.
	/// </summary>
	public class ImagedComboBox : ComboBox
	{
		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			e.ItemHeight = ItemHeight;
			base.OnMeasureItem(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				object item = Items[e.Index];
				ComboBoxItem imaged = item as ComboBoxItem;
				int x = e.Bounds.X + 2;
				if (imaged != null && imaged.Image != null)
				{
					e.Graphics.DrawImage(imaged.Image, x, e.Bounds.Y + (e.Bounds.Height - imaged.Image.Height) / 2);
					x += imaged.Image.Width + 4;
				}
				using (Brush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(item.ToString(), e.Font, brush, x, e.Bounds.Y + (e.Bounds.Height - e.Font.Height) / 2);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	/// <summary>
	/// List of GListBoxItem entries, each with a picture from its own ImageList (the board's
	/// page thumbnails).
	/// </summary>
	public class ImageListBox : GListBox
	{
		public ImageListBox()
		{
			ImageList = new ImageList();
			ImageList.ImageSize = new Size(80, 60);
			ImageList.ColorDepth = ColorDepth.Depth24Bit;
		}
	}

	/// <summary>
	/// Run-time handles for a control put on the board (a text box, a formula editor): the
	/// top-left square moves it, the bottom-right square resizes it.
	/// </summary>
	public class BririDorBox
	{
		Control control;
		Label moveHandle;
		Label sizeHandle;
		Point pressed;

		public void WireControl(Control c)
		{
			control = c;
			moveHandle = CreateHandle(Cursors.SizeAll);
			sizeHandle = CreateHandle(Cursors.SizeNWSE);
			moveHandle.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
					control.Location = new Point(control.Left + e.X - pressed.X, control.Top + e.Y - pressed.Y);
			};
			sizeHandle.MouseMove += delegate(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
					control.Size = new Size(Math.Max(control.Width + e.X - pressed.X, 10), Math.Max(control.Height + e.Y - pressed.Y, 10));
			};
			control.LocationChanged += Place;
			control.SizeChanged += Place;
			Place(null, EventArgs.Empty);
		}

		Label CreateHandle(Cursor cursor)
		{
			Label handle = new Label();
			handle.Size = new Size(7, 7);
			handle.BackColor = Color.Black;
			handle.Cursor = cursor;
			handle.MouseDown += delegate(object sender, MouseEventArgs e) { pressed = e.Location; };
			control.Parent.Controls.Add(handle);
			handle.BringToFront();
			return handle;
		}

		void Place(object sender, EventArgs e)
		{
			moveHandle.Location = new Point(control.Left - 7, control.Top - 7);
			sizeHandle.Location = new Point(control.Right, control.Bottom);
		}

		public void Remove()
		{
			if (control == null)
				return;
			control.LocationChanged -= Place;
			control.SizeChanged -= Place;
			moveHandle.Parent.Controls.Remove(moveHandle);
			sizeHandle.Parent.Controls.Remove(sizeHandle);
			control = null;
		}
	}

	/// <summary>
	/// The name tag of the peer who is drawing (DrawArea.SetUserInfo).
	/// </summary>
	public class DUserInfo : Label
	{
		public DUserInfo()
		{
			AutoSize = true;
			BackColor = Color.LightYellow;
			BorderStyle = BorderStyle.FixedSingle;
		}

		public void SetName(string name)
		{
			Text = name;
		}
	}

	/// <summary>
	/// The text box of the text tool; the toolbox's bold, italic and underline buttons switch its
	/// font style.
	/// </summary>
	public class TextEditor : TextBox
	{
		void Toggle(FontStyle style)
		{
			Font = new Font(Font, Font.Style ^ style);
		}

		public void SetFontBold()
		{
			Toggle(FontStyle.Bold);
		}

		public void SetFontItalic()
		{
			Toggle(FontStyle.Italic);
		}

		public void SetFontIsUnderline()
		{
			Toggle(FontStyle.Underline);
		}
	}
}
