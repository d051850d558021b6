using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BririDor.Tests
{
    public class DrawingTests
    {
        public DrawingTests() { TestDatabase.Fresh(); }

        internal static void Drag(DrawArea board, int x1, int y1, int x2, int y2)
        {
            board.DrawArea_MouseDown(board, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            board.DrawArea_MouseMove(board, new MouseEventArgs(MouseButtons.Left, 0, (x1 + x2) / 2, (y1 + y2) / 2, 0));
            board.DrawArea_MouseMove(board, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            board.DrawArea_MouseUp(board, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }

        static GraphicsList Page(DrawArea board)
        {
            return board.TheLayers[board.TheLayers.ActiveLayerIndex].Graphics;
        }

        static void WithBoard(Action<MainForm, DrawArea> body)
        {
            UiThread.Run(() =>
            {
                using (var form = new MainForm())
                    body(form, form.drawArea);
            });
        }

        [Fact]
        public void EachShapeToolDrawsItsObjectFromADrag()
        {
            var tools = new[] {
                Tuple.Create(DrawArea.DrawToolType.Rectangle, typeof(DrawRectangle)),
                Tuple.Create(DrawArea.DrawToolType.Ellipse, typeof(DrawEllipse)),
                Tuple.Create(DrawArea.DrawToolType.Line, typeof(DrawLine)),
                Tuple.Create(DrawArea.DrawToolType.PolyLine, typeof(DrawPolyLine)),
                Tuple.Create(DrawArea.DrawToolType.Polygon, typeof(DrawPolygon)),
                Tuple.Create(DrawArea.DrawToolType.Bezier, typeof(DrawBezier)),
                Tuple.Create(DrawArea.DrawToolType.Connector, typeof(DrawPolyLine)),
                Tuple.Create(DrawArea.DrawToolType.Triangle, typeof(DrawTriangle)),
                Tuple.Create(DrawArea.DrawToolType.Pentagon, typeof(DrawPentagon)),
                Tuple.Create(DrawArea.DrawToolType.Hexagon, typeof(DrawHexagon)),
                Tuple.Create(DrawArea.DrawToolType.Octagon, typeof(DrawOctagon)),
                Tuple.Create(DrawArea.DrawToolType.Star, typeof(DrawStar)),
                Tuple.Create(DrawArea.DrawToolType.Heart, typeof(DrawHeart)),
                Tuple.Create(DrawArea.DrawToolType.Cylinder, typeof(DrawCylinder)),
                Tuple.Create(DrawArea.DrawToolType.Cube, typeof(DrawCube)),
                Tuple.Create(DrawArea.DrawToolType.Star1, typeof(DrawStar1)),
                Tuple.Create(DrawArea.DrawToolType.Diamond, typeof(DrawDiamond)),
                Tuple.Create(DrawArea.DrawToolType.RightArrow, typeof(DrawRightArrow)),
                Tuple.Create(DrawArea.DrawToolType.LeftArrow, typeof(DrawLeftArrow)),
                Tuple.Create(DrawArea.DrawToolType.UpArrow, typeof(DrawUpArrow)),
                Tuple.Create(DrawArea.DrawToolType.DownArrow, typeof(DrawDownArrow)),
                Tuple.Create(DrawArea.DrawToolType.AsciiCode, typeof(DrawAsciiCode)),
                Tuple.Create(DrawArea.DrawToolType.RectangularCallout, typeof(DrawRecCallOut)),
                Tuple.Create(DrawArea.DrawToolType.CircularCallout, typeof(DrawCirCallout)),
                Tuple.Create(DrawArea.DrawToolType.Dialog, typeof(DrawDialog)),
            };
            WithBoard((form, board) =>
            {
                foreach (var tool in tools)
                {
                    board.ActiveTool = tool.Item1;
                    board.IsNewCommand = true;
                    int before = Page(board).Count;
                    Drag(board, 100, 100, 200, 180);
                    DrawObject drawn = Page(board)[0];
                    Assert.True(tool.Item2 == drawn.GetType(), tool.Item1 + " drew " + drawn.GetType().Name);
                    Assert.Equal(before + 1, Page(board).Count);
                    // The drag's end point lies on the object or on its outline.
                    Assert.True(drawn.IntersectsWith(new Rectangle(195, 175, 10, 10)), tool.Item1 + " does not reach the drag's end");
                    Assert.True(board.CheckLastCommandID(drawn.ID), tool.Item1 + " left no undo step");
                }
            });
        }

        [Fact]
        public void PointerSelectsAndMovesAndTheMoveUndoesAndRedoes()
        {
            WithBoard((form, board) =>
            {
                board.ActiveTool = DrawArea.DrawToolType.RightArrow;
                Drag(board, 100, 100, 200, 160);
                var arrow = (DrawRightArrow)Page(board)[0];
                board.ActiveTool = DrawArea.DrawToolType.Pointer;
                Drag(board, 150, 130, 180, 150);
                Assert.True(Page(board)[0].Selected);
                Assert.Equal(new Rectangle(130, 120, 100, 60), ((DrawRightArrow)Page(board)[0]).Rectangle);
                // A click on empty board adds no undo step, so Undo below acts on the move.
                Drag(board, 500, 500, 500, 500);

                board.Undo();
                Assert.Equal(new Rectangle(100, 100, 100, 60), ((DrawRightArrow)Page(board)[0]).Rectangle);
                board.Redo();
                Assert.Equal(new Rectangle(130, 120, 100, 60), ((DrawRightArrow)Page(board)[0]).Rectangle);
                Assert.Equal(1, Page(board).Count);
            });
        }

        [Fact]
        public void UndoAndRedoTakeBackAddingAndDeleting()
        {
            WithBoard((form, board) =>
            {
                board.ActiveTool = DrawArea.DrawToolType.Rectangle;
                Drag(board, 10, 10, 60, 60);
                board.ActiveTool = DrawArea.DrawToolType.Ellipse;
                Drag(board, 100, 100, 160, 160);
                board.Undo();
                Assert.Equal(1, Page(board).Count);
                Assert.IsType<DrawRectangle>(Page(board)[0]);
                board.Redo();
                Assert.Equal(2, Page(board).Count);
                Assert.IsType<DrawEllipse>(Page(board)[0]);
                Assert.False(board.CanRedo);

                form.ctxtMenu.Items[4].PerformClick();  // Select All
                form.ctxtMenu.Items[3].PerformClick();  // Delete
                Assert.Equal(0, Page(board).Count);
                board.Undo();
                Assert.Equal(2, Page(board).Count);
                // The undone delete put both back in another order; the next undo still takes the ellipse.
                board.Undo();
                Assert.Equal(1, Page(board).Count);
                Assert.IsType<DrawRectangle>(Page(board)[0]);
            });
        }

        static Button Symbol(MainForm form, string name)
        {
            Form pickers = form.OwnedForms.Single(f => f.Text == "Symbols");
            return (Button)pickers.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AFormulaTypedAndPickedIntoThePlacedEditorIsWrittenWhereItWasShown()
        {
            WithBoard((form, board) =>
            {
                form.Show();
                form.toolBoxLeft.shapeComboBox.SelectedItem = DrawArea.DrawToolType.Equation;
                Drag(board, 217, 20, 217, 20);
                var editor = board.Controls.OfType<FormulaEditor.UCFormulaEditor>().Single();
                foreach (char c in "x+12")
                    Press(form, new KeyPressEventArgs(c));
                Press(form, new KeyEventArgs(Keys.Back));
                Symbol(form, "btn163").PerformClick();
                // A key typed into the chat message box stays there.
                form.toolBoxRight.textBoxMessage.Focus();
                var chat = new KeyPressEventArgs('h');
                Press(form, chat);
                Assert.False(chat.Handled);
                // Scrolled to reach write, the editor moves; the formula goes where it was shown.
                board.AutoScrollPosition = new Point(240, 0);
                Assert.True(editor.Left < 0);
                ((Button)editor.Controls.Find("btnWrite", false)[0]).PerformClick();

                var formula = (DrawEquation)Page(board)[0];
                Assert.Equal("x+1" + (char)163, string.Concat(formula.FormulaObjectList.Select(o => o.Text)));
                Assert.Equal(new Point(217, 20), formula.FormulaLocation);
                Assert.Empty(board.Controls.OfType<FormulaEditor.UCFormulaEditor>());
                Drag(board, 20, 300, 20, 300);
                Assert.Single(board.Controls.OfType<FormulaEditor.UCFormulaEditor>());
            });
        }

        internal static void Press(Form form, EventArgs key)
        {
            typeof(Control).GetMethod(key is KeyEventArgs ? "OnKeyDown" : "OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { key });
        }

        [Fact]
        public void TheSymbolPickedIsWhatTheAsciiCodeToolDraws()
        {
            WithBoard((form, board) =>
            {
                form.Show();
                form.toolBoxLeft.shapeComboBox.SelectedItem = DrawArea.DrawToolType.AsciiCode;
                Symbol(form, "btn185").PerformClick();
                Drag(board, 100, 100, 200, 180);
                Assert.Equal(185, Private.Field<int>(Page(board)[0], "_AsciiCode"));
                // Redo puts back the copy the history kept, character and all.
                board.Undo();
                board.Redo();
                Assert.Equal(185, Private.Field<int>(Page(board)[0], "_AsciiCode"));
            });
        }

        // The first pixel drawn on the board, row by row.
        static Point FirstInk(DrawArea board)
        {
            using (var shot = new Bitmap(board.Width, board.Height))
            {
                board.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                for (int y = 0; y < shot.Height; y++)
                    for (int x = 0; x < shot.Width; x++)
                        if (shot.GetPixel(x, y).R < 128)
                            return new Point(x, y);
            }
            return Point.Empty;
        }

        [Fact]
        public void PanAndRotateInTheViewMenuMoveTheZoomedDrawing()
        {
            WithBoard((form, board) =>
            {
                form.Show();
                board.ActiveTool = DrawArea.DrawToolType.Rectangle;
                Drag(board, 150, 150, 250, 200);
                var view = (ToolStripMenuItem)form.MainMenuStrip.Items[2];
                view.DropDownItems[0].PerformClick();  // Zoom In
                Point zoomed = FirstInk(board);
                view.DropDownItems[3].PerformClick();  // Pan
                board.AutoScrollPosition = new Point(40, 30);
                Point panned = FirstInk(board);
                Assert.True(panned.X < zoomed.X && panned.Y < zoomed.Y, zoomed + " panned to " + panned);
                view.DropDownItems[4].PerformClick();  // Rotate
                Assert.NotEqual(panned, FirstInk(board));
            });
        }

        [Fact]
        public void ANewPageIsDrawnOnAloneWithItsOwnIDs()
        {
            WithBoard((form, board) =>
            {
                board.ActiveTool = DrawArea.DrawToolType.Rectangle;
                Drag(board, 10, 10, 60, 60);
                form.buttonAddLayer_Click(null, EventArgs.Empty);
                Assert.Equal(2, board.TheLayers.Count);
                Assert.Equal(1, board.TheLayers.ActiveLayerIndex);
                Assert.False(board.TheLayers[0].IsVisible);
                Drag(board, 100, 100, 160, 160);
                Assert.Equal(1, board.TheLayers[1].Graphics.Count);
                Assert.NotEqual(board.TheLayers[0].Graphics[0].ID, board.TheLayers[1].Graphics[0].ID);
            });
        }

        [Fact]
        public void ASavedDrawingOpensWithItsPagesAndObjects()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".brd");
            WithBoard((form, board) =>
            {
                board.ActiveTool = DrawArea.DrawToolType.Polygon;
                Drag(board, 10, 10, 60, 60);
                form.buttonAddLayer_Click(null, EventArgs.Empty);
                board.ActiveTool = DrawArea.DrawToolType.Star1;
                Drag(board, 100, 100, 160, 170);
                form.docManager.SaveDocument(file);

                form.buttonDeletePage_Click(null, EventArgs.Empty);
                Assert.Equal(1, board.TheLayers.Count);
                form.docManager.OpenDocument(file);

                Assert.Equal(2, board.TheLayers.Count);
                var stroke = (DrawPolygon)board.TheLayers[0].Graphics[0];
                Assert.Equal(stroke.pointArray.Count, stroke.LineWidthArray.Count);
                Assert.Equal(new Point(60, 60), (Point)stroke.pointArray[stroke.pointArray.Count - 1]);
                Assert.Equal(new Rectangle(100, 100, 60, 70), ((DrawStar1)board.TheLayers[1].Graphics[0]).Rectangle);
            });
            File.Delete(file);
        }
    }
}
