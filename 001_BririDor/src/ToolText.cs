/*
 * Places text objects on the draw area, either typed by the local user or rebuilt from
 * synchronised properties. A mouse-down opens a multiline editing box at the back-tracked point,
 * and the box grows to fit while the user types. When the box loses focus, its text becomes a
 * DrawText added to the layer and history, the box is removed, and the new object's ID is raised
 * as a string through OnTextBoxLostFocus. SyncText flattens text properties into a ';'-separated
 * string and PlaceText builds a DrawText from such properties. ProcessRemoteDrawMsg only stamps an
 * ID onto the last text object. SetBold, SetItalic and SetUnderline act on the editing box found
 * by its name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BririDor
{
	class ToolText : ToolObject
	{
		public ToolText()
		{
			Cursor = new Cursor(GetType(), "Rectangle.cur");
		}
		/// <summary>
		/// Last DrawText created by this tool, from either the focus-loss handler or PlaceText;
		/// ProcessRemoteDrawMsg writes the remote ID onto it.
		/// </summary>
		public DrawText o;
		/// <summary>
		/// Empty until the first mouse-down, which keeps the font-style setters from searching
		/// before any box exists.
		/// </summary>
		string ActiveControlName = "";
		
		protected override void OnChanged(TextEventArgs e)
		{
			base.OnChanged(e);
		}
		protected override void OnTextBoxLostFocus(FormulaEditor.StringEventArgs1 e)
		{
			base.OnTextBoxLostFocus(e);
			
		}
		public override void OnMouseDown(BririDor.DrawArea drawArea, MouseEventArgs e)
		{
			Point P = drawArea.BackTrackMouse(new Point(e.X, e.Y));						
			TextBox textBox = new TextEditor();
			// Every box shares this name, so the Find on focus loss checks for this exact box
			// before removing.
			textBox.Name = "textBox1";
			ActiveControlName = textBox.Name;
			textBox.Multiline = true;
			BririDorBox box = new BririDorBox();
			textBox.Size = new System.Drawing.Size(100, 50);
			textBox.Font = drawArea.TextFont;
			textBox.ForeColor = drawArea.TextColor;
			textBox.WordWrap = false;
			textBox.Location = P;      
			textBox.BorderStyle = BorderStyle.FixedSingle;  
			drawArea.Controls.Add(textBox);
			box.WireControl(textBox);			
			textBox.Focus();
				textBox.TextChanged +=  delegate(object sender , EventArgs f) 
				{ 
					TextEventArgs e1 = new TextEventArgs(); 
					e1.Text = textBox.Text; 
					Size newSize = TextRenderer.MeasureText(textBox.Text, textBox.Font); 
					// Grows but never shrinks: a 100-wide box whose text measures 130 becomes 150
					// wide, and a 50-high box measuring 60 becomes 70 high.
					if (newSize.Width > textBox.Width)
					{
						textBox.Width = newSize.Width + 20;
					}
					if (newSize.Height > textBox.Height)
					{
						textBox.Height = newSize.Height + 10;
					}
					 OnChanged(e1); 
				} ;
				// Captured now so the history entry made on focus loss reads the layer that was
				// active when the box opened.
				int localLayerIndex = drawArea.TheLayers.ActiveLayerIndex;
				textBox.LostFocus += delegate(object sender, EventArgs f)
				{
					// Colour and font are read when focus is lost, not at mouse-down, so changes
					// made while typing apply to the object.
					string text = textBox.Text; Color TxtColor = drawArea.TextColor; Font txtFont = drawArea.TextFont;
					 o = new DrawText(P.X, P.Y, text, txtFont,TxtColor, drawArea.IsTextBorderStrock , drawArea.TextBorderSize, drawArea.TextBorderColor);
					// The ID returned by AddNewObject1 becomes the object's RemoteID and is the
					// value later passed on as a string.
					int remoteObjectID = AddNewObject1(drawArea, o);
					o.RemoteID = remoteObjectID; 
					drawArea.AddCommandToHistory(new CommandAdd(drawArea.TheLayers[localLayerIndex].Graphics[0]));
					box.Remove();
					Control[] controls = drawArea.Controls.Find("textBox1", false); //Get control on editor panel			
					foreach (Control control in controls)
					{
						TextBox TB = (TextBox)control;
						if (TB == textBox)
							drawArea.Controls.Remove(TB);
					}

					string xx = remoteObjectID.ToString();
					FormulaEditor.StringEventArgs1 e1 = new FormulaEditor.StringEventArgs1(xx);  
					OnTextBoxLostFocus(e1);
				};                      
			
		}
		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = Cursor;
			int activeLayerIndex = drawArea.TheLayers.ActiveLayerIndex;			
			if (e.Button == MouseButtons.Left)
			{
				drawArea.Refresh();
			}
		}
		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));			
			base.OnMouseUp(drawArea, e);			
		}

		public void SetBold(DrawArea drawArea)
		{
			if (ActiveControlName != null && ActiveControlName != string.Empty)
			{
				Control[] controls = drawArea.Controls.Find(ActiveControlName, false); //Get control on editor panel			
				foreach (Control control in controls)
				{
					TextEditor TB = (TextEditor)control;
					TB.SetFontBold();
				}
			}
		}
		public void SetItalic(DrawArea drawArea)
		{
			if (ActiveControlName != null && ActiveControlName != string.Empty)
			{
				Control[] controls = drawArea.Controls.Find(ActiveControlName, false); //Get control on editor panel			
				foreach (Control control in controls)
				{
					TextEditor TB = (TextEditor)control;
					TB.SetFontItalic();
				}
			}
		}
		public void SetUnderline(DrawArea drawArea)
		{
			if (ActiveControlName != null && ActiveControlName != string.Empty)
			{
				Control[] controls = drawArea.Controls.Find(ActiveControlName, false); //Get control on editor panel
				foreach (Control control in controls)
				{
					TextEditor TB = (TextEditor)control;
					TB.SetFontIsUnderline();
				}
			}
		}
		public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
		{
			string[] coordinates = msg.Split(';');            
			// Does nothing until this tool has created a text object.
			if (o != null)
			{
				o.RemoteID = ObjectID; //since symchronization of text object is not pass through general processRemoteDrawMsg
			}
		}

		public static void SyncText(DrawArea drawArea, string text, string fontName, int fontSize, bool bold, bool italic, bool underline, int x, int y, bool IsBorder, Color textColor, Color BorderColor, int BorderWidth, int ObjectID)
		{
			// Seventeen ';'-separated fields; colours go as R, G, B without alpha, and booleans go
			// as their ToString text.
			string data = text + ";" + fontName + ";" + fontSize + ";" + bold + ";" + italic + ";" + underline + ";"
							  + x + ";" + y + ";" + IsBorder + ";" + textColor.R + ";" + textColor.G + ";" + textColor.B +
							  ";" + BorderColor.R + ";" + BorderColor.G + ";" + BorderColor.B + ";" + BorderWidth + ";" + ObjectID;

			drawArea.skypeWrapper.SyncText(data);
		}

		public void PlaceText(DrawArea drawArea, string text, string fontName, int fontSize, bool IsBold, bool IsItalic, bool IsUnderline, int x, int y, bool IsBorder,
			 Color textColor, Color BorderColor, int BorderSize, int ObjectID)
		{
			// Later checks overwrite earlier ones, so combinations win: with bold and underline
			// set, Bold is replaced by Underline and then by Bold | Underline, and the later
			// checks leave it unchanged.
			FontStyle fontstyle = FontStyle.Regular;
			int localLayerIndex = drawArea.TheLayers.ActiveLayerIndex;
			if (IsBold)
			{
				fontstyle = FontStyle.Bold;
			}
			if (IsItalic)
			{
				fontstyle = FontStyle.Italic;
			}
			if (IsUnderline)
			{
				fontstyle = FontStyle.Underline;
			}
			if (IsBold)
			{
				if (IsItalic)
				{
					fontstyle = FontStyle.Bold | FontStyle.Italic;
				}
			}
			if (IsBold)
			{
				if (IsUnderline)
				{
					fontstyle = FontStyle.Bold | FontStyle.Underline;
				}
			}
			if (IsItalic)
			{
				if (IsUnderline)
				{
					fontstyle = FontStyle.Italic | FontStyle.Underline;
				}
			}
			if (IsBold)
			{
				if (IsItalic)
				{
					if (IsUnderline)
					{
						fontstyle = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
					}
				}
			}
			Font font = new Font(new FontFamily(fontName), fontSize, fontstyle);
			o = new DrawText(x, y, text, font, textColor, IsBorder, BorderSize, BorderColor);
			AddNewObject1(drawArea, o);
			o.RemoteID = ObjectID;
			drawArea.AddCommandToHistory(new CommandAdd(drawArea.TheLayers[localLayerIndex].Graphics[0]));
			drawArea.Refresh();
		}
	}
}
