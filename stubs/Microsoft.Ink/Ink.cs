// Plain stand-in for Microsoft.Ink, the Tablet PC pen device and handwriting recognizer, which
// cannot be had off Windows. InkOverlay collects and draws the strokes made with the mouse on the
// control it is attached to; the recognizer has no handwriting engine behind it and reads nothing
// (an empty TopString), which lets the callers run. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Ink
{
    public class Stroke
    {
        public readonly List<Point> Points = new List<Point>();
    }

    public class Strokes
    {
        internal readonly List<Stroke> Items = new List<Stroke>();
        public int Count { get { return Items.Count; } }
    }

    public class Ink
    {
        readonly Strokes strokes = new Strokes();
        public Strokes Strokes { get { return strokes; } }
    }

    public class InkOverlay
    {
        readonly Ink ink = new Ink();
        Control control;
        Stroke current;

        public Ink Ink { get { return ink; } }
        public bool Enabled { get; set; }

        /// <summary>The window that takes the ink.</summary>
        public IntPtr Handle
        {
            get { return control == null ? IntPtr.Zero : control.Handle; }
            set
            {
                control = Control.FromHandle(value);
                control.MouseDown += (s, e) => { if (Enabled) current = new Stroke(); AddPoint(e.Location); };
                control.MouseMove += (s, e) => AddPoint(e.Location);
                control.MouseUp += (s, e) =>
                {
                    if (current != null && current.Points.Count > 0) ink.Strokes.Items.Add(current);
                    current = null;
                };
                control.Paint += (s, e) =>
                {
                    foreach (Stroke st in ink.Strokes.Items) DrawStroke(e.Graphics, st);
                    if (current != null) DrawStroke(e.Graphics, current);
                };
            }
        }

        void AddPoint(Point p)
        {
            if (current == null) return;
            current.Points.Add(p);
            control.Invalidate();
        }

        static void DrawStroke(Graphics g, Stroke st)
        {
            if (st.Points.Count > 1) g.DrawLines(Pens.Black, st.Points.ToArray());
        }
    }

    [Flags]
    public enum RecognitionModes { None = 0, Coerce = 2 }

    public enum RecognitionStatus { NoError = 0 }

    public class RecognitionResult
    {
        public string TopString { get; internal set; }
    }

    public class Recognizers
    {
        public Recognizer GetDefaultRecognizer() { return new Recognizer(); }
    }

    public class Recognizer
    {
        public RecognizerContext CreateRecognizerContext() { return new RecognizerContext(); }
    }

    public class RecognizerContext
    {
        public string Factoid { get; set; }
        public RecognitionModes RecognitionFlags { get; set; }
        public Strokes Strokes { get; set; }

        public void EndInkInput() { }

        /// <summary>No recognizer engine stands behind this: the ink reads as nothing.</summary>
        public RecognitionResult Recognize(out RecognitionStatus status)
        {
            status = RecognitionStatus.NoError;
            return new RecognitionResult { TopString = "" };
        }
    }
}
