using System;
using System.Drawing;
using System.IO;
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
