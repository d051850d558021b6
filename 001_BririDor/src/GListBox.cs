/*
 * Draws each list box row itself, with an optional image from the attached ImageList at the left
 * and the text after it. Rows that hold a GListBoxItem use its text and image index, where -1
 * means no image. Any other row is drawn as plain text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor {
    /// <summary>
    /// Holds one row's text and image index; ToString returns the text, so the fallback drawing
    /// path shows it.
    /// </summary>
    public class GListBoxItem {
        private string _myText;
        private int _myImageIndex;

        public string Text {
            get {
                return _myText;
            }
            set {
                _myText = value;
            }
        }

        public int ImageIndex {
            get {
                return _myImageIndex;
            }
            set {
                _myImageIndex = value;
            }
        }

        public GListBoxItem(string text, int index) {
            _myText = text;
            _myImageIndex = index;
        }

        /// <summary>
        /// Leaves ImageIndex at -1, which OnDrawItem treats as no image.
        /// </summary>
        public GListBoxItem(string text)
            : this(text, -1) {
        }

        public GListBoxItem()
            : this(string.Empty) {
        }

        public override string ToString() {
            return _myText;
        }
    }

    public class GListBox : ListBox {
        private ImageList _myImageList;

        public ImageList ImageList {
            get {
                return _myImageList;
            }
            set {
                _myImageList = value;
            }
        }

        public GListBox()
            : base() {
            // Owner drawing makes the list box call OnDrawItem for each row instead of painting
            // the text itself.
            this.DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            e.DrawBackground();
            e.DrawFocusRectangle();

            GListBoxItem TheItem;
            Rectangle ItemBounds = e.Bounds;
            Size imageSize = _myImageList.ImageSize;

            try {
                TheItem = (GListBoxItem)Items[e.Index];
                // With an image, the text moves right by the image list's image width; a 16-pixel
                // image in a row at Left 0 puts the text at x 16.
                if (TheItem.ImageIndex != -1) {

                    ImageList.Draw(e.Graphics, ItemBounds.Left, ItemBounds.Top, TheItem.ImageIndex);
                    e.Graphics.DrawString(TheItem.Text, e.Font, new SolidBrush(e.ForeColor), ItemBounds.Left + imageSize.Width, ItemBounds.Top);
                }
                else {
                    e.Graphics.DrawString(TheItem.Text, e.Font, new SolidBrush(e.ForeColor), ItemBounds.Left, ItemBounds.Top);
                }
            }
            catch {

                // Reached when the cast or index lookup throws; a valid index is drawn through the
                // item's ToString, and index -1 draws the control's Text.
                if (e.Index != -1) {
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), ItemBounds.Left, ItemBounds.Top);
                }
                else {
                    e.Graphics.DrawString(this.Text, e.Font, new SolidBrush(e.ForeColor), ItemBounds.Left, ItemBounds.Top);
                }
            }
            // Raises the DrawItem event so handlers attached to the control still run.
            base.OnDrawItem(e);
        }

    }

}
