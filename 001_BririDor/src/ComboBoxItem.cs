/*
 * Pairs an arbitrary value with an image as one serializable list entry whose shown text is the
 * value's own ToString. The two shorter constructors supply a 1x1 bitmap so they never leave Image
 * null.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace BririDor
{
    [Serializable()]
    public class ComboBoxItem
    {
        private object _value;
        private Image _image;

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }

        public ComboBoxItem()
        {
            _value = string.Empty;
            _image = new Bitmap(1, 1);
        }

        public ComboBoxItem(object value)
        {
            _value = value;
            _image = new Bitmap(1, 1);
        }

        public ComboBoxItem(object value, Image image)
        {
            _value = value;
            _image = image;
        }

        public override string ToString()
        {
            // Throws if Value has been set to null, since ToString is called on it directly; the
            // default constructor's empty string gives empty text.
            return _value.ToString();
        }
    }
}
