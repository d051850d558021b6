/*
 * Draws a formula, built from a list of text pieces, as a drawing object derived from
 * DrawPolygons. The constructors set the font, colours and outline options, plus either a plain
 * text string or a formula list with its location and size. Clone copies these fields and then
 * calls FillDrawObjectFields on the copy. Draw places each piece that is not deleted relative to
 * the object's rectangle, puts superscripts and subscripts at fixed vertical offsets, and can
 * outline the rectangle afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BririDor.Equation;
using System.Drawing.Drawing2D;

namespace BririDor
{
    [Serializable()]
    public class DrawEquation : DrawPolygons
    {
        private const string entryRectangle = "Rect"; 
        private const string entryText = "Text";
        private const string entryFontName = "FontName";
        private const string entryFontBold = "FontBold";
        private const string entryFontItalic = "FontItalic";
        private const string entryFontSize = "FontSize";
        private const string entryFontStrikeout = "FontStrikeout";
        private const string entryFontUnderline = "FontUnderline";

        private string _theText;
        private Font _font;
        /// <summary>
        /// When true, and the object is not dialog text, Draw outlines the rectangle using
        /// _lineColor and PenWidth.
        /// </summary>
        private bool _IsStroke = false;
        private Color _lineColor;

        public string TheText
        {
            get { return _theText; }
            set
            {
                _theText = value;
                // Keeping TipText in step means the tooltip always shows the current text.
                TipText = value;
            }
        }

        public Font TheFont
        {
            get { return _font; }
            set { _font = value; }
        }

        public DrawEquation()
        {
            // The rectangle starts at 1x1 and stays that size until something sets a real one.
            SetRectangle(0, 0, 1, 1);
            _theText = "";
            Initialize();
        }

        public override DrawObject Clone()
        {
            DrawEquation ret = new DrawEquation();
            ret.Rectangle = Rectangle;
            ret._font = _font;
            ret._theText = _theText;
            ret._IsStroke = _IsStroke;
            ret._lineColor = _lineColor;
            // The copy is passed to FillDrawObjectFields for any fields not copied above.
            FillDrawObjectFields(ret);
            return ret;
        }

        public DrawEquation(int x, int y, string textToDraw, Font textFont,Color textColor)
        {
            SetRectangle(x, y, 1, 1);
            _theText = textToDraw;
            _font = textFont;
            this.Color = textColor;
          
            Initialize();
        }

        public DrawEquation(int x, int y, string textToDraw, Font textFont, Color textColor,bool isStroke,int lineWidth,Color lineColor)
        {
            SetRectangle(x, y, 1, 1);
            _theText = textToDraw;
            _font = textFont;
            _IsStroke = isStroke;
            this.Color = textColor;
            Initialize();
            this.PenWidth = lineWidth;
            _lineColor = lineColor;
        }
        public DrawEquation(int x, int y, string textToDraw, Font textFont, Color textColor, bool isStroke, int lineWidth, Color lineColor, bool isDialogText)
        {
            SetRectangle(x, y, 1, 1);
            _theText = textToDraw;
            _font = textFont;
            _IsStroke = isStroke;
            this.Color = textColor;
            Initialize();
            this.PenWidth = lineWidth;
            _lineColor = lineColor;
            this.IsDialogText = isDialogText;
            
        }
        public DrawEquation(Font textFont,Color textColor, bool isStroke, int lineWidth, Color lineColor, System.Collections.Generic.List<BririDor.Equation.FormulaObject> formulaObjectList,Point formulaLocation,int width,int height)
        {
            _font = textFont;
            _IsStroke = isStroke;
            this.Color = textColor;
            Initialize();
            this.PenWidth = lineWidth;
            _lineColor = lineColor;
            this.FormulaObjectList = formulaObjectList;
            this.FormulaLocation = formulaLocation;
            this.Width = width;
            this.Height = height;
            // Unlike the other constructors, the rectangle's position and size come straight from
            // the formula location and the given width and height.
            this.Rectangle = new Rectangle(formulaLocation.X, formulaLocation.Y, width, height);
            
        }

        public override void Draw(Graphics g)
        {
            Pen pen = new Pen(this.Color);
            Brush brush = new SolidBrush(this.Color);
            // Holds the measured height of the most recent normal piece, and subscripts use it as
            // their offset. It starts at 0, so a subscript that comes before any normal piece
            // lands 30 below the top.
            int unitHight = 0;
            int x = 0;
            int y = 0;


            x = this.Rectangle.X;
            
            foreach(var fo in this.FormulaObjectList)
            {
                if (!fo.IsDeleted)
                {
                    Point pt = fo.Location;
                    // A normal piece keeps its own Location.Y, counted from the rectangle's top.
                    y = pt.Y + Rectangle.Y;
                    if (fo.IsSuperscript == true)
                        y = this.Rectangle.Y + 30;

                    if (fo.IsSubscript == true)
                    {
                        // This works out to top + 30 + unitHight. For example, with a top of 100
                        // and a preceding piece 20 high, the subscript is drawn at y = 150.
                        y = this.Rectangle.Y + 40 + unitHight - 10;
                    }

                    // The horizontal position comes from DrawLocation.X, not Location.X.
                    x = this.Rectangle.X + fo.DrawLocation.X;
                    g.DrawString(fo.Text, fo.Font, brush, x, y);
                    // Only normal pieces update unitHight, so a subscript that follows a
                    // superscript still lines up with the base text's height.
                    if (!fo.IsSubscript && !fo.IsSuperscript)
                        unitHight = (int)g.MeasureString(fo.Text, fo.Font).Height;
                }
            }
            {
                Rectangle r = DrawPolygons.GetNormalizedRectangle(Rectangle);
            
                
                // The outline is drawn only when stroking is on, the object is not dialog text,
                // and the formula list has at least one entry.
                if (_IsStroke && !IsDialogText)
                {
                    if (FormulaObjectList.Count > 0)
                    {
                        Pen p = new Pen(_lineColor, PenWidth);
                        g.DrawRectangle(p, r);
                    }
                }
            }

        }

    }
}
