/*
 * Provides the whiteboard's drawing surface: a scrollable control that owns the page layers, one
 * tool object per DrawToolType and an undo manager, and routes mouse input to whichever tool is
 * active. Paint composes rotation about the view centre, zoom about an anchor point and an
 * optional pan offset, draws each visible layer, then overlays the selection rectangle;
 * BackTrackMouse rebuilds the same matrix and inverts it to turn screen points into drawing
 * coordinates. Local mouse events pass an XMPP validation gate, are recorded in undo history on
 * release and are re-raised as BoardDown, BoardMove and BoardUp, while events with IsLocalEvent
 * false skip all three. Initialize must run before any mouse input, because it creates the tool
 * array and the undo manager. The many *Call methods wrap a message in StringEventArgs1 and raise
 * the matching event only when it has subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using BririDorToolkit;
using FormulaEditor;
using BririDor.XMPPLogic;
using BririDor.CMS;


namespace BririDor
{
	// handles general user interface and user input for drawing
	internal class DrawArea : ScrollableControl 
    {

        #region Members
         /// <summary>
         /// Holds the text "true" or "false" rather than a bool; Initialize sets it from the image
         /// transfer parameters and leaves the current value when those come back null.
         /// </summary>
         public string FileTransferByFTP = "false";
        



		private System.ComponentModel.IContainer components;
        
     
		// Event Handlers for all tools
		public delegate void ToolTextChangedEventHandler(object sender, TextEventArgs e);
		/// <summary>
		/// Each event below is raised by a method of this class that checks for null first, so an
		/// event without subscribers is skipped without error.
		/// </summary>
		public event ToolTextChangedEventHandler TextToolTextChanged;

		public delegate void ToolTextLostFocusEventHandler(object sender, StringEventArgs1 e);
		public event ToolTextLostFocusEventHandler TextToolLostFocus;

		public delegate void FormulaEditedEventHandler(object sender, EventArgs e);
		public event FormulaEditedEventHandler FormulaEdited;


        public delegate void FormulaWriteEventHandler(object sender, EventArgs e);
		public event FormulaWriteEventHandler FormulaWrite;

        public delegate void FormulaUndoEventHandler(object sender, EventArgs e);
        public event FormulaUndoEventHandler FormulaUnDo;

        public bool IsImageRecevedFromRemotePc = false;


        public delegate void FormulaLocationChanged(object sender, StringEventArgs1 e);
        public event FormulaLocationChanged FormulaLocation;

        public delegate void FormulaSizeChanged(object sender, StringEventArgs1 e);
        public event FormulaSizeChanged FormulaSizeCall;


        public bool CRTL = false;

        public delegate void FontScript(object sender, StringEventArgs1 e);
        public event FontScript FontScriptChange;

        public delegate void FormulaForcusChanged(object sender, StringEventArgs1 e);
        public event FormulaForcusChanged FormulaForcusChangedEvent;

       

        public int FreeHandPointCount = 0;

        public delegate void FreeHandDrawSendFeedback(object sender, StringEventArgs1 e);
        public event FreeHandDrawSendFeedback FreeHandDrawSendFeedbackEvent;

        public delegate void FreeHandDrawSendFeedbackResend(object sender, StringEventArgs1 e);
        public event FreeHandDrawSendFeedbackResend FreeHandDrawSendFeedbackResendEvent;

        public delegate void FormulaWindowIDSet(object sender, StringEventArgs1 e);
        public event FormulaWindowIDSet FormulaWindowIDSetEvent;

        public delegate void FormulaWindowSelectForEdit(object sender, StringEventArgs1 e); 
        public event FormulaWindowSelectForEdit FormulaWindowSelectForEditEvent;

        public delegate void FormulaWindowSelectForEditRemote(object sender, StringEventArgs1 e);
        public event FormulaWindowSelectForEditRemote FormulaWindowSelectForEditRemoteEvent;

        public delegate void FormulaWindowPosition(object sender, MouseEventArgs e);
        public event FormulaWindowPosition NewFormulaWindowEvent;

        public delegate void FreeHandPointsSend(object sender, StringEventArgs1 e);
        public event FreeHandPointsSend FreeHandPointsSendEvent;

        public delegate void CropSelectionDone(object sender, StringEventArgs1 e);
        public event CropSelectionDone CropSelectionDoneEvent;

        public delegate void RectangleSend(object sender, StringEventArgs1 e);
        public event RectangleSend DrawObjectInRemotePCEvent;

        public delegate void ImageIDSend(object sender, StringEventArgs1 e);
        public event ImageIDSend ImageIDSendEvent;

        public delegate void ObjectMove(object sender, StringEventArgs1 e);
        public event ObjectMove ObjectMoveEvent;

		// Some mouse-tracking related containers
		private Point _LastMouseWheelPoint;
		private DrawingPens.PenType _penType;
		private FillBrushes.BrushType _brushType;
		public Color EquationBorderColor = Color.Black;
		public Color EquationTextColor = Color.Black;

		public string FreeHandPoints = "";
		/// <summary>
		/// FreeHandObjectList holds whole freehand objects and FreeHandObjectSegmentsList their
		/// segments; the queue methods further down find segments by ObjectID, group them by
		/// MainObjectID and remove entries under lock(this).
		/// </summary>
		public List<FreeHandDraw> FreeHandObjectSegmentsList = new List<FreeHandDraw>();
		public List<FreeHandDraw> FreeHandObjectList = new List<FreeHandDraw>();

		// various drawing tool members
		private DrawArea.DrawToolType activeTool;


		/// <summary>
		/// Zoom factor used by both Paint and BackTrackMouse; 1.0 means no scaling.
		/// </summary>
		private float _zoom = 1.0f;
		/// <summary>
		/// Rotation in degrees about the view centre, applied before zoom.
		/// </summary>
		private float _rotation = 0.0f;
		/// <summary>
		/// The pan offsets are applied only while _panning is true; a left-button drag in panning
		/// mode adds the mouse movement, measured in drawing coordinates, to them.
		/// </summary>
		private int _panX = 0;
		private int _panY = 0;
		private int _originalPanY;
		private bool _panning = false;
		private bool _newCommand=false;

		private Color _lineColor = Color.Black;
		private Color _fillColor = Color.White;
		private Color _textColor = Color.Black;
		/// <summary>
		/// Last mouse position in drawing coordinates, refreshed on every down, move and up;
		/// panning measures its delta from it. It starts at (0,0), and BackTrackMouse replaces any
		/// negative component with the incoming point's.
		/// </summary>
		private Point lastPoint;
		private FontFamily _textFontFamily = new FontFamily("Arial");
		private FontStyle _textFontStyle;
		private int _textSize = 8;
		private Font _font = new Font(new FontFamily("Arial"), 12, FontStyle.Regular);
		/// <summary>
		/// Stays -1 until Initialize sets it to 2.
		/// </summary>
		private int _lineWidth = -1;
		private bool _drawFilled;
		private Pen _currentPen;
		private Brush _currentBrush;

		public Color FormulaBorderColor = Color.Black;
		private bool isStrock = true;
		private bool isTextBorderStrock = true;
		private bool isEquationBorderStrock = true;

		private int textBorderSize = 2;
		/// <summary>
		/// Created in Initialize over _layers. AddCommandToHistory, CanUndo and CanRedo tolerate
		/// null; the other history methods call it directly and therefore need Initialize to have
		/// run.
		/// </summary>
		private UndoManager undoManager;
		private Layers _layers;
		/// <summary>
		/// A second, separately created layer set that Paint never draws; it is reachable only
		/// through TheStoreLayers.
		/// </summary>
		private Layers _Storelayers; 
		/// <summary>
		/// Indexed by (int)DrawToolType and null until Initialize.
		/// </summary>
		private Tool[] tools;
		private MainForm owner;
		private BririDorToolkit.DocManager docManager;
		/// <summary>
		/// DrawNetSelection draws NetRectangle when either flag is set: black for the net outline,
		/// blue and brown for the rectangle selection.
		/// </summary>
		private Rectangle netRectangle;
		private bool drawNetRectangle;
		private bool drawRecSelRectangle;
		private TextBox bririDorTextBox;
		private BririDorBox bririDor2Box;
		private int _functionAsciiCode;

		/// <summary>
		/// True for input from the local user. When false, the XMPP validation is skipped, mouse up
		/// records no undo history, and BoardDown, BoardMove and BoardUp are not raised.
		/// </summary>
		public bool IsLocalEvent = true;
		public Color TextBorderColor = Color.Black;
		public string ActiveDialogToolText = "";
		#endregion

		public XMPPManager skypeManager;
		public XMPPCommunication skypeWrapper;


		/// <summary>
		/// Zooming and ZoomingUsingTrackBar choose the zoom anchor for painting and backtracking:
		/// the last mouse wheel point, or the view centre for the track bar. Mouse down clears both
		/// flags, after which the anchor stored in LastZoomX and LastZoomY is used.
		/// </summary>
		public bool Zooming;
		public bool ZoomingUsingTrackBar;
		/// <summary>
		/// Anchor of the last wheel zoom, written by BackTrackMouse while a wheel zoom is active
		/// and read whenever Zooming is false.
		/// </summary>
		private int LastZoomX;
		private int LastZoomY;
		private Form myparent;

		/// <summary>
		/// Copied from ClientRectangle on every Resize and 0 until the first resize; the Zoom
		/// setter scales them to size the scroll area.
		/// </summary>
		public int ClientWidth;
		public int ClientHeight;

        public int FormulaObjectID;
        public int ImageBorderWidth;

        public Bitmap CartoonImag;
        public string FTPFileName;

        public bool IsDialogAdded = false;

       
		/// <summary>
		/// Creates both layer collections with one initial page layer and enables auto-scrolling;
		/// the tools and the undo manager are created later, in Initialize.
		/// </summary>
		public DrawArea()
		{


			_layers = new Layers();
			_Storelayers = new Layers();

			
			// initial layer
			_layers.CreateNewLayer("Page ");

			_panning = false;
			_panX = 0;
			_panY = 0;
		
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseWheel);
			InitializeComponent();

			//handle scroll events   
            AutoScroll = true;
            HScroll = true;
            VScroll = true;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = Color.White;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawArea_Paint);
			this.DoubleClick += new System.EventHandler(this.DrawArea_DoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseUp);
			this.Resize += new System.EventHandler(this.DrawArea_Resize);
			this.ResumeLayout(false);
		}

		// sets the point used for mouse-based zooming
		public Point LastMouseWheelPoint 
		{
			set 
			{
				_LastMouseWheelPoint = value;
			}
		}

		public bool DrawRecSelRectangle
		{
			set 
			{
				drawRecSelRectangle = value;
			}
			get 
			{
				return drawRecSelRectangle;
			}
		}

		public int FunctionAsciiCode
		{
			set 
			{
				_functionAsciiCode = value;
			}
			get 
			{
				return _functionAsciiCode;
			}
		}

		public Color TextColor
		{
			set 
			{
				_textColor = value;
				
			}
			get 
			{
				return _textColor;
			}
		}

		public FontFamily TextFontFamily
		{
			get 
			{
				return _textFontFamily;
			}
			set 
			{
				_textFontFamily = value;
			}
		}

		public FontStyle TextFontStyle
		{
			get 
			{
				return _textFontStyle;
			}
			set 
			{
				_textFontStyle = value;
			}
		}

		public int TextSize
		{
			get 
			{
				return _textSize;
			}
			set 
			{
				_textSize = value;
			}
		}

		public Font TextFont
		{
			get 
			{
				return _font;
			}
			set 
			{
				_font = value;
			}
		}

		public TextBox BririDor2TextBox
		{
			set 
			{
				 bririDorTextBox = value;

			}
			get 
			{
				return  bririDorTextBox;
			}
		}

		public BririDorBox BririDor2Box
		{
			set 
			{
				 bririDor2Box = value;

			}
			get 
			{
				return  bririDor2Box;
			}
		}

		public Form MyParent
		{
			get
			{
				return myparent;
			}
			set 
			{
				myparent = value;
			}
		}

		public bool IsNewCommand
		{
			get
			{
				return _newCommand;
			}
			set 
			{
				_newCommand = value;
			}
		}



		public bool IsStrock
		{
			get
			{
				return isStrock;
			}
			set
			{
				isStrock = value;
			}
		}

		public int TextBorderSize
		{
			get
			{
				return textBorderSize;
			}
			set
			{
				textBorderSize = value;
			}

		}


		public bool IsTextBorderStrock
		{
			get
			{
				return isTextBorderStrock;
			}
			set
			{
				isTextBorderStrock = value;
			}

		}

		public bool IsEquationBorderStrock
		{
			get
			{
				return isEquationBorderStrock;
			}
			set
			{
				isEquationBorderStrock = value;
			}

		}

		public FillBrushes.BrushType BrushType 
		{
			get { return _brushType; }
			set { _brushType = value; }
		}
		public Brush CurrentBrush 
		{
			set 
			{
				_currentBrush = value;
			}     
			get { return _currentBrush; }
		}

		public DrawingPens.PenType PenType 
		{
			get { return _penType; }
			set { _penType = value; }
		}
		public Pen CurrentPen 
		{
			set 
			{
				_currentPen = value;
			}
			get { return _currentPen; }
		}

		// gets or sets the width for tools like polyLins and connectors
		public int LineWidth 
		{
			get { return _lineWidth; }
			set { _lineWidth = value; }
		}

		public bool DrawFilled 
		{
			get { return _drawFilled; }
			set { _drawFilled = value; }
		}

		public Color FillColor 
		{
			get { return _fillColor; }
			set { _fillColor = value; }
		}

		public Color LineColor 
		{
			get { return _lineColor; }
			set { _lineColor = value; }
		}


		public int OriginalPanY 
		{
			get { return _originalPanY; }
			set { _originalPanY = value; }
		}

		public bool Panning 
		{
			get { return _panning; }
			set { _panning = value; }
		}

		public int PanX 
		{
			get { return _panX; }
			set { _panX = value; }
		}

		public int PanY 
		{
			get { return _panY; }
			set { _panY = value; }
		}

		public float Rotation 
		{
			get { return _rotation; }
			set { _rotation = value; }
		}

		public float Zoom 
		{
            
         get 
			{
				return _zoom;
				}
         set
         {
             // Setting the zoom also resizes the scrollable area. With ClientWidth 800,
             // ClientHeight 600 and zoom 1.5, the minimum scroll size becomes 1200 x 900, so
             // scroll bars appear once the zoomed page exceeds the view.
             _zoom = value;
             AutoScrollMinSize = new Size((int)(ClientWidth*_zoom),
                 (int)(ClientHeight *_zoom));
         }
        }

        /// <summary>
        /// Forces a repaint on scroll, because the content is custom painted and AutoScrollPosition
        /// is added to the pan offset while panning.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            Invalidate();
            base.OnScroll(se);
        }

		public System.Drawing.Rectangle NetRectangle
		{
			get 
			{
				return netRectangle;
			}
			set 
			{
				netRectangle = value;
			}
		}

		public bool DrawNetRectangle
		{
			set 
			{
				drawNetRectangle = value;
			}
			get 
			{
				return drawNetRectangle;
			}
		}

		
		// gets a reference to the application main class which contains 
		// references to the main menu, toolbar and file menu commands
		public MainForm Owner 
		{
			get { return owner; }
			set { owner = value; }
		}

		public BririDorToolkit.DocManager DocManager
		{
			get { return docManager; }
			set { docManager = value; }
		}


		// gets or sets the active drawing tool
		public DrawArea.DrawToolType ActiveTool 
		{
			get { return activeTool; }
			set { activeTool = value; }
		}

		public Layers TheLayers 
		{
			get { return _layers; }
			set { _layers = value; }
		}
		// gets or sets store layers
		public Layers TheStoreLayers 
		{
			get { return _Storelayers; }
			set { _Storelayers = value; }
		}



		/// <summary>
		/// False before Initialize, because undoManager is still null.
		/// </summary>
		public bool CanUndo 
		{
			get { return (undoManager!=null) && (undoManager.CanUndo); }
		}

		public bool CanRedo 
		{
			get { return (undoManager!=null) && (undoManager.CanRedo); }
		}

		/// <summary>
		/// Raised only for local events, with the original screen coordinates: BoardDown before the
		/// tool handles the press, BoardMove and BoardUp after the tool has run.
		/// </summary>
		public event System.EventHandler<MouseEventArgs> BoardUp;
		public event System.EventHandler<MouseEventArgs> BoardDown;
		public event System.EventHandler<MouseEventArgs> BoardMove;

		#region Event Handler Methods

		// Called when the control needs to redraw itself
		private void DrawArea_Paint(object sender, PaintEventArgs e)
		{
			// rotation
			e.Graphics.TranslateTransform(-ClientRectangle.Width / 2, -ClientRectangle.Height / 2, MatrixOrder.Append);
			// All transforms are appended, so points pass through them in the order written:
			// rotation about the view centre, then a move of the zoom anchor to the origin,
			// scaling, and a move back so that the anchor stays fixed on screen. The pan offset is
			// prepended and therefore applies to drawing coordinates before any of these.
			// BackTrackMouse builds the same sequence, so both methods must change together.
			e.Graphics.RotateTransform(_rotation, MatrixOrder.Append);
			e.Graphics.TranslateTransform(ClientRectangle.Width / 2, ClientRectangle.Height / 2, MatrixOrder.Append);

			// zooming related transforms
			if(Zooming) 
			{
				// A wheel zoom anchors on the last wheel point; a track bar zoom anchors on the
				// view centre.
				if(!ZoomingUsingTrackBar) 
				{
					e.Graphics.TranslateTransform(-1*_LastMouseWheelPoint.X, -1*_LastMouseWheelPoint.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				else 
				{
					e.Graphics.TranslateTransform(-ClientRectangle.Width/2, -ClientRectangle.Height/2, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
			}
			else 
			{
				// Outside an active zoom, the anchor saved by BackTrackMouse is reused, so the
				// mapping stays the same after the zoom gesture ends.
				e.Graphics.TranslateTransform(-LastZoomX, -LastZoomY, System.Drawing.Drawing2D.MatrixOrder.Append);
			}

			// Example with zoom 2, anchor (100,100) and no rotation: a point at (150,100) moves to
			// (50,0), scales to (100,0) and returns to (200,100), while the anchor itself stays at
			// (100,100).
			e.Graphics.ScaleTransform(_zoom, _zoom, System.Drawing.Drawing2D.MatrixOrder.Append);

			// zooming related transforms
			if(Zooming) 
			{
				if(!ZoomingUsingTrackBar) 
				{
					e.Graphics.TranslateTransform(_LastMouseWheelPoint.X, _LastMouseWheelPoint.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				else 
				{
					e.Graphics.TranslateTransform(ClientRectangle.Width / 2, ClientRectangle.Height / 2, MatrixOrder.Append);
				}
			}
			else 
			{
				e.Graphics.TranslateTransform(LastZoomX, LastZoomY, MatrixOrder.Append);
			}

			// panning is local to the form
			if (_panning)
				e.Graphics.TranslateTransform(_panX + this.AutoScrollPosition.X, _panY + this.AutoScrollPosition.Y, System.Drawing.Drawing2D.MatrixOrder.Prepend);

			// backtracked mouse point, taking current rotation, panning and zoom factors into account
			Point mouseLoc;
            mouseLoc = new Point();

			// mouse position
			mouseLoc.X = ClientRectangle.Left + ClientRectangle.Width / 2;
			mouseLoc.Y = ClientRectangle.Top + ClientRectangle.Height / 2;
			// Besides computing the view centre in drawing coordinates, this call stores the wheel
			// anchor into LastZoomX and LastZoomY whenever a wheel zoom is active during the
			// paint.
			mouseLoc = BackTrackMouse(mouseLoc);

			// white brush for clip region
			System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255));

            if (_layers!=null)
            { 
			int nLayers = _layers.Count;
			// Layers are drawn in index order, so higher layers paint over lower ones; hidden
			// layers and layers without a graphics list are skipped. Each layer's visibility is
			// written to the console on every paint.
			for (int I = 0; I < nLayers; I++)
			{
                Console.WriteLine(string.Format("Layer {0} is Visible: {1}", I.ToString(), _layers[I].IsVisible.ToString()));

                if(_layers[I].IsVisible && _layers[I].Graphics != null){
                    _layers[I].Graphics.Draw(e.Graphics);
                }
                    
               
			}
            }
		
        // The selection rectangle is drawn after all layers, so it lies on top of them.
        DrawNetSelection(e.Graphics);

			// Clip and transform are reset so that anything else painting on this Graphics
			// afterwards starts untransformed.
			e.Graphics.ResetClip();
			e.Graphics.ResetTransform();
			whiteBrush.Dispose();
		}

		// takes a point in mouse coordinates, backtracks using the current rotation, panning and zoom settings 
		// and returns a point in world coordinates
		public Point BackTrackMouse(Point p) 
		{
           
			// These two lines only adjust the stored lastPoint; the returned value does not depend
			// on them.
			if(lastPoint.X<0) lastPoint.X=p.X;
			if(lastPoint.Y<0) lastPoint.Y=p.Y;

			// point to be backtracked
            Point[] points = new Point[] {p};

			// composite matrix from rotation, panning and zoom
			System.Drawing.Drawing2D.Matrix mx = new System.Drawing.Drawing2D.Matrix();

			// composite order must be opposite of Graphics Transform methods that were called in DrawArea_Paint

			// rotation about view port center
			mx.Translate(-ClientSize.Width/2f, -ClientSize.Height/2f, System.Drawing.Drawing2D.MatrixOrder.Append);
			// Builds the forward screen mapping in the same order as Paint, then inverts it to map
			// screen to drawing coordinates. Example with zoom 2, no rotation, no pan and anchor
			// (0,0): a click at (200,100) backtracks to (100,50).
			mx.Rotate(_rotation, System.Drawing.Drawing2D.MatrixOrder.Append);
			mx.Translate(ClientSize.Width/2f, ClientSize.Height/2f, System.Drawing.Drawing2D.MatrixOrder.Append);

			// zooming related transforms
			if(Zooming) 
			{
				if(!ZoomingUsingTrackBar) 
				{
					mx.Translate(-1*_LastMouseWheelPoint.X, -1*_LastMouseWheelPoint.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
					// The wheel anchor is remembered here, so Paint and later backtracking keep
					// using it after mouse down clears Zooming.
					LastZoomX = _LastMouseWheelPoint.X;
					LastZoomY = _LastMouseWheelPoint.Y;
				}
				else 
				{
					mx.Translate(-ClientSize.Width/2f, -ClientSize.Height/2f, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
			}
			else 
			{
				mx.Translate(-LastZoomX, -LastZoomY, System.Drawing.Drawing2D.MatrixOrder.Append);
			}

			mx.Scale(_zoom, _zoom, System.Drawing.Drawing2D.MatrixOrder.Append);

			// zooming related transforms
			if(Zooming) 
			{
				if(!ZoomingUsingTrackBar) 
				{
					mx.Translate(_LastMouseWheelPoint.X, _LastMouseWheelPoint.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
				else 
				{
					mx.Translate(ClientSize.Width/2f, ClientSize.Height/2f, System.Drawing.Drawing2D.MatrixOrder.Append);
				}
			}
			else 
			{
				mx.Translate(LastZoomX, LastZoomY, System.Drawing.Drawing2D.MatrixOrder.Append);
			}

			// panning
			if (_panning)
				mx.Translate(_panX + this.AutoScrollPosition.X, _panY + this.AutoScrollPosition.Y, System.Drawing.Drawing2D.MatrixOrder.Prepend);

			// Matrix required is opposite of above
			mx.Invert();

			// apply matrix to point
			mx.TransformPoints(points);

			// return inverted and transformed mouse coordinates
			return points[0]; 
		}



		// DrawArea_MouseDown
		public void DrawArea_MouseDown(object sender, MouseEventArgs e)
		{
            // When an XMPP manager is attached, local presses are dropped while Validate returns
            // false; events with IsLocalEvent false always pass.
            if (skypeManager!=null)
            { 
			if (!skypeManager.Validate() && IsLocalEvent)
				return;
            }
			//Event Handling
			if( IsLocalEvent && BoardDown != null)
			{ 
				BoardDown(this, e);
			}

			// raise the event
			RaiseMouseDown(e);

			// all zooming is done it
			Zooming = false;
			// Clearing these after the press makes Paint and BackTrackMouse use the stored
			// LastZoomX and LastZoomY anchor from here on.
			ZoomingUsingTrackBar = false;
		}

		// raises the MouseDown events on currently active tool
		private void RaiseMouseDown(MouseEventArgs e)
		{
			Point MousePoint = new Point(e.X, e.Y);
			// lastPoint is refreshed before the tool runs, so the first pan delta in MouseMove
			// starts from the press point.
			lastPoint = BackTrackMouse(MousePoint);

			if(e.Button == MouseButtons.Left) 
			{
				// Throws a NullReferenceException before Initialize, and for any tool value whose
				// slot was left null.
				tools[(int)activeTool].OnMouseDown(this, e);
			}
			else if(e.Button == MouseButtons.Right)
			{
				// A right click always ends panning and switches back to the Pointer tool;
				// PolyLine and Connector still receive the right click before the switch, and the
				// context menu then opens.
				if(_panning) _panning = false;
				if(activeTool==DrawToolType.PolyLine || activeTool==DrawToolType.Connector) 
				{
					tools[(int)activeTool].OnMouseDown(this, e);
				}
				ActiveTool = DrawToolType.Pointer;
				OnContextMenu(e);
			}
		}

		// handles MouseMove for DrawArea control
		public void DrawArea_MouseMove(object sender, MouseEventArgs e)
		{
            if (skypeManager!=null)
            { 
			if (!skypeManager.Validate() && IsLocalEvent)
            {
				return;
            }
			}

			// Converted once up front, so the pan delta is measured in drawing coordinates.
			Point MousePoint = BackTrackMouse(new Point(e.X, e.Y));

			if (e.Button == MouseButtons.Left || e.Button==MouseButtons.None) 
			{
				// A left drag in panning mode shifts the view. Example: with lastPoint (100,50)
				// and a current point of (110,45), 10 is added to _panX and -5 to _panY.
				if (e.Button == MouseButtons.Left && _panning ) 
				{
					this.Cursor = Cursors.SizeAll;
					if (MousePoint.X != lastPoint.X)
						_panX += MousePoint.X - lastPoint.X;
					if (MousePoint.Y != lastPoint.Y)
						_panY += MousePoint.Y - lastPoint.Y;
					this.Invalidate();
				}
				else 
				{
					// Moves with no button pressed reach the tool just like left-button drags;
					// moves with any other button only reset the cursor.
					tools[(int)activeTool].OnMouseMove(this, e);
				}
			}
			else
				this.Cursor = Cursors.Default;

			// Recomputed after panning has changed _panX and _panY, so the next delta is measured
			// against the updated view.
			lastPoint = BackTrackMouse(new Point(e.X, e.Y));

			//Event Handling
			if( IsLocalEvent && activeTool!=DrawToolType.Polygon)
			{ 
				// BoardMove is not raised while the Polygon tool is active.
				if(BoardMove != null)
				{ 
					BoardMove(this, e);
				} 
			}


		}

		// handles MouseUp
		public void DrawArea_MouseUp(object sender, MouseEventArgs e)
		{
            // Same validation gate as mouse down and mouse move.
            if (skypeManager != null)
            {
                if (!skypeManager.Validate() && IsLocalEvent)
                    return;
            }
			// History entries record Graphics[0] of the active layer, and they are added before
			// the tool's OnMouseUp runs.
			int index = _layers.ActiveLayerIndex;
			// lastPoint is refreshed for every button, but only a left release is recorded and
			// forwarded to the tool.
			lastPoint = BackTrackMouse(new Point(e.X, e.Y));
			if (e.Button == MouseButtons.Left) 
			{
				// Text and equation objects are not recorded on mouse up, nor the tools that add no
				// object. Every other tool except Bezier, PolyLine and Image adds one history entry
				// per left-button release.
				bool addsNoObject = ActiveTool == DrawToolType.Pointer || ActiveTool == DrawToolType.RecSelection || ActiveTool == DrawToolType.Content;
				if(!addsNoObject && ActiveTool != DrawArea.DrawToolType.EquationNew  && ActiveTool != DrawArea.DrawToolType.Equation && ActiveTool !=DrawToolType.Text && ActiveTool!=DrawToolType.Bezier && ActiveTool!=DrawToolType.PolyLine && ActiveTool!=DrawToolType.Image && IsLocalEvent)
				{
					AddCommandToHistory(new CommandAdd(_layers[index].Graphics[0]));
				}
				else if(ActiveTool == DrawToolType.Bezier && IsLocalEvent && _layers[index].Graphics[0] != null)
				{
					int CurrentID = _layers[index].Graphics[0].ID;

					// When CheckLastCommandID accepts this object's ID, UpdateCommandHistory
					// replaces the entry instead of adding another one; the same pattern is
					// repeated for PolyLine and Image.
					if(CheckLastCommandID(CurrentID))
						UpdateCommandHistory(new CommandAdd(_layers[index].Graphics[0]));
					else
						AddCommandToHistory(new CommandAdd(_layers[index].Graphics[0]));
				}
				else if(ActiveTool == DrawToolType.PolyLine && IsLocalEvent && _layers[index].Graphics[0] != null)
				{
					int CurrentID = _layers[index].Graphics[0].ID;

					if(CheckLastCommandID(CurrentID))
						UpdateCommandHistory(new CommandAdd(_layers[index].Graphics[0]));
					else
						AddCommandToHistory(new CommandAdd(_layers[index].Graphics[0]));
				}

				else if(ActiveTool == DrawToolType.Image && IsLocalEvent && _layers[index].Graphics[0] != null)
				{
					int CurrentID = _layers[index].Graphics[0].ID;

					if(CheckLastCommandID(CurrentID))
						UpdateCommandHistory(new CommandAdd(_layers[index].Graphics[0]));
					else
						AddCommandToHistory(new CommandAdd(_layers[index].Graphics[0]));
				}

				// The tool receives a new MouseEventArgs carrying identical values.
				MouseEventArgs MouseUpNewArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y,  e.Delta);
				tools[(int)activeTool].OnMouseUp(this, MouseUpNewArgs);

				//Event Handling
				if(IsLocalEvent && BoardUp != null)
				{ 
					BoardUp(this, e);
				}
			}
		}

		//Default Tool Boxes Initialization
		public void Initialize(MainForm owner, BririDorToolkit.DocManager docManager)
		{
			//Double buffer for less flicker
			this.SetStyle(ControlStyles.UserPaint | 
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);

			// UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control paint
			// everything itself into an off-screen buffer, avoiding the flicker of a separate
			// background erase; the invalidate then repaints with these styles in effect.
			Invalidate();

			Owner = owner;
			DocManager = docManager;

			// Pointer is the starting tool, and the undo manager receives the _layers instance
			// that is current at this moment.
			activeTool = DrawToolType.Pointer;

			//Initialise undoManager
			undoManager = new UndoManager(_layers);

			// The array has one slot per DrawToolType value below NumberOfBririDor. A value left
			// without a tool here makes its slot null.
			tools = new Tool[(int)DrawToolType.NumberOfBririDor];

			// Only Pointer, Text and Dialog forward their Changed and TextBoxLostFocus events to
			// TextToolTextChanged and TextToolLostFocus; only Pointer forwards FormulaEditing, as
			// FormulaEdited.
			tools[(int)BririDor.DrawArea.DrawToolType.Pointer] = new ToolPointer();
			tools[(int)BririDor.DrawArea.DrawToolType.Pointer].Changed += new System.EventHandler<TextEventArgs>(this.TextTool_Changed);
			tools[(int)BririDor.DrawArea.DrawToolType.Pointer].TextBoxLostFocus += new System.EventHandler<FormulaEditor.StringEventArgs1>(this.DrawArea_TextBoxLostFocus);
			tools[(int)BririDor.DrawArea.DrawToolType.Pointer].FormulaEditing += new System.EventHandler<System.EventArgs>(this.DrawArea_FormulaEditing);

			tools[(int)BririDor.DrawArea.DrawToolType.Rectangle] = new ToolRectangle();

			tools[(int)BririDor.DrawArea.DrawToolType.Triangle] = new ToolTriangle();

			tools[(int)BririDor.DrawArea.DrawToolType.Pentagon] = new ToolPentagon();

			tools[(int)BririDor.DrawArea.DrawToolType.Hexagon] = new ToolHexagon();

			tools[(int)BririDor.DrawArea.DrawToolType.Octagon] = new ToolOctagon();

			tools[(int)BririDor.DrawArea.DrawToolType.Star] = new ToolStar();

			tools[(int)BririDor.DrawArea.DrawToolType.Heart] = new ToolHeart();

			tools[(int)BririDor.DrawArea.DrawToolType.Ellipse] = new ToolEllipse();

			tools[(int)BririDor.DrawArea.DrawToolType.Line] = new ToolLine();

			tools[(int)BririDor.DrawArea.DrawToolType.PolyLine] = new ToolPolyLine();

			tools[(int)BririDor.DrawArea.DrawToolType.Polygon] = new ToolPolygon();

			tools[(int)BririDor.DrawArea.DrawToolType.Bezier] = new ToolBezier();

			tools[(int)BririDor.DrawArea.DrawToolType.Text] = new ToolText();

			tools[(int)BririDor.DrawArea.DrawToolType.Text].Changed += new System.EventHandler<TextEventArgs>(this.TextTool_Changed);
			tools[(int)BririDor.DrawArea.DrawToolType.Text].TextBoxLostFocus += new System.EventHandler<FormulaEditor.StringEventArgs1>(this.DrawArea_TextBoxLostFocus);

			tools[(int)BririDor.DrawArea.DrawToolType.Image] = new ToolImage();

			tools[(int)BririDor.DrawArea.DrawToolType.Connector] = new ToolConnector();

			tools[(int)BririDor.DrawArea.DrawToolType.Cylinder] = new ToolCylinder();

			tools[(int)BririDor.DrawArea.DrawToolType.Cube] = new ToolCube();

			tools[(int)BririDor.DrawArea.DrawToolType.Star1] = new ToolStar1();

			tools[(int)BririDor.DrawArea.DrawToolType.Diamond] = new ToolDiamond();

			tools[(int)BririDor.DrawArea.DrawToolType.RightArrow] = new ToolRightArrow();

			tools[(int)BririDor.DrawArea.DrawToolType.LeftArrow] = new ToolLeftArrow();

			tools[(int)BririDor.DrawArea.DrawToolType.UpArrow] = new ToolUpArrow();

			tools[(int)BririDor.DrawArea.DrawToolType.DownArrow] = new ToolDownArrow();

			tools[(int)BririDor.DrawArea.DrawToolType.AsciiCode] = new ToolAsciiCode();

			tools[(int)BririDor.DrawArea.DrawToolType.RectangularCallout] = new ToolRecCallOut();

			tools[(int)BririDor.DrawArea.DrawToolType.CircularCallout] = new ToolCirCallout();

			tools[(int)BririDor.DrawArea.DrawToolType.EquationNew] = new ToolEquationNew();

			tools[(int)BririDor.DrawArea.DrawToolType.Dialog] = new ToolDialog();
			tools[(int)BririDor.DrawArea.DrawToolType.Dialog].Changed += new System.EventHandler<TextEventArgs>(this.TextTool_Changed);
			tools[(int)BririDor.DrawArea.DrawToolType.Dialog].TextBoxLostFocus += new System.EventHandler<FormulaEditor.StringEventArgs1>(this.DrawArea_TextBoxLostFocus);

			tools[(int)BririDor.DrawArea.DrawToolType.Equation] = new ToolEquation();

			tools[(int)BririDor.DrawArea.DrawToolType.RecSelection] = new ToolRecSelector();

            tools[(int)BririDor.DrawArea.DrawToolType.Content] = new ToolContent();

			#region Board Settings Section
			LineColor = Color.FromArgb(255,Color.Black);
			FillColor = Color.FromArgb(255,Color.White);
			PenType = DrawingPens.PenType.Generic;
			CurrentPen = DrawingPens.SetCurrentPen(DrawingPens.PenType.Generic);
			LineWidth = 2;
			#endregion

			// The transfer mode is read once here; a null result keeps the current
			// FileTransferByFTP value.
			ImageTransferParams ImageTransferMethod = new ImageTransferParamsServices().GetImageTransferParams(2);

			if(ImageTransferMethod != null)
			{
				if(ImageTransferMethod.IsFTP)
				{
					FileTransferByFTP = "true";
				}
				else
				{
					FileTransferByFTP = "false";
				}
			}
		}

		#region DrawArea Events
		private void DrawArea_FormulaEditing(object sender, EventArgs e)
		{
			if (FormulaEdited != null)
				FormulaEdited(this, e);
		}

		/// <summary>
		/// Re-raised with this control as sender.
		/// </summary>
		private void DrawArea_TextBoxLostFocus(object sender, FormulaEditor.StringEventArgs1 e)
		{
			//Event Handling
			if(TextToolLostFocus != null)
			{ 
				TextToolLostFocus(this, e);
			} 
		}

		private void TextTool_Changed(object sender, BririDor.TextEventArgs e)
		{
			
			//text hanlder
			if(TextToolTextChanged != null)
			{ 
				// Re-raised with the tool as sender rather than this control, unlike the other
				// forwarders.
				TextToolTextChanged(sender, e);
			} 
		}

        /// <summary>
        /// Grows the text box to fit its lines and never shrinks it. GetLineFromCharIndex at the
        /// text length gives the last line index, so three lines give NoOfLine 3; with a font
        /// height of 13 and a border difference of 4, Check is 13*3+3+4 = 46, and a box 40 high is
        /// raised to 46.
        /// </summary>
        private void BririDor2TextBox_TextChanged(object sender, EventArgs e)
		{
			
			int NoOfLine = BririDor2TextBox.GetLineFromCharIndex(BririDor2TextBox.TextLength) + 1;
			int Difference = BririDor2TextBox.Height - BririDor2TextBox.ClientSize.Height;
			int Check = (BririDor2TextBox.Font.Height * NoOfLine) + 3 + Difference;


			if(BririDor2TextBox.Height <= Check)
			{
				BririDor2TextBox.Height = (BririDor2TextBox.Font.Height * NoOfLine) + 3 + Difference;
			}

		}
		#endregion

		// adds a command to the undos history
		public void AddCommandToHistory(Command command)
		{
			// update the undo stack
			if (undoManager!=null)
                undoManager.AddCommandToHistory(command);
		}
		
		/// <summary>
		/// Used by MouseUp together with CheckLastCommandID to fold repeated releases on one object
		/// into the newest history entry.
		/// </summary>
		public void UpdateCommandHistory(Command command)
		{

            undoManager.UpdateCommandToHistory(command);

		}

		public bool CheckLastCommandID(int ID)
		{
            return undoManager.CheckLastCommandID(ID);
            
		}

		// clears history
		public void ClearHistory()
		{
			undoManager.ClearHistory();
		}

		// performs an undo
		public void Undo()
		{
			undoManager.Undo();
			// Refresh repaints immediately, so the restored state is on screen before the call
			// returns.
			this.Refresh();
		}

		// performs a redo
		public void Redo()
		{
			undoManager.Redo();
			this.Refresh();
		}

		public void RemoveFromHistory(int ID)
		{
			// Takes an object ID, and the board is repainted right after the removal.
			undoManager.RemoveFromHistory(ID);
			this.Refresh();
		}

		// draws the rectangle used while drawing NetSelection 
		public void DrawNetSelection(Graphics g)
		{
			// Nothing is drawn unless a flag is set; with both set, the blue and brown rectangle
			// is drawn over the black one on the same NetRectangle.
			if (!(DrawNetRectangle || DrawRecSelRectangle)) return;
			if (DrawNetRectangle)
			{ 
				ControlPaint.DrawFocusRectangle(g, NetRectangle, Color.Black, Color.Transparent);
			}
			if (DrawRecSelRectangle)
			{ 
				ControlPaint.DrawFocusRectangle(g, NetRectangle, Color.Blue, Color.Brown);
			}

		}

		private void  OnContextMenu(MouseEventArgs e)
		{
			// The menu opens at the raw control coordinates of the click, not the backtracked
			// drawing point, and needs Owner to be set.
			Point loc = new System.Drawing.Point(e.X, e.Y);
			this.Owner.ctxtMenu.Show(this, loc);
		}

		public void CutObject()
		{
			MessageBox.Show("Cut (from drawarea)");
		}

		private void DrawArea_MouseWheel(object sender, MouseEventArgs e)
		{
		}
		#region BririDorToolKit
		public Tool GetActiveTool()
		{
			// Throws a NullReferenceException before Initialize, because tools is still null.
			return tools[(int)activeTool];
		}
		// The tool of one type, chosen or not: a peer's drawing message names the tool it is for.
		public Tool GetTool(DrawToolType type)
		{
			return tools[(int)type];
		}
		#endregion
		
        /// <summary>
        /// Raises FormulaWrite and then records Graphics[0] of the active layer as an add command;
        /// with no subscriber, neither happens.
        /// </summary>
        public void FormulaWriteCall()
		{
         if(FormulaWrite != null)
			 {

				FormulaWrite(this,new System.EventArgs());
              
                int index = _layers.ActiveLayerIndex;

                    AddCommandToHistory(new CommandAdd(_layers[index].Graphics[0]));

			 }
		}


        /// <summary>
        /// Only raises FormulaUnDo; unlike FormulaWriteCall, it leaves the undo history untouched.
        /// </summary>
        public void FormulaUnDoCall()
        {
            

            if (FormulaUnDo != null)
            {

                FormulaUnDo(this, new System.EventArgs());


            }
        }
        public void FormulaLocationCall(string msg)
        {
           
            StringEventArgs1 e = new StringEventArgs1(msg);
            
            
            if (FormulaLocation != null)
            {
                FormulaLocation(this, e);


            }
        }

        public void FreeHandDraw_SendFeedbackToSendar(string msg)
        {

            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FreeHandDrawSendFeedbackEvent != null)
            {
                FreeHandDrawSendFeedbackEvent(this, e);


            }
        }

        public void FreeHandDrawResend_SendFeedbackToSendar(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);

            if (FreeHandDrawSendFeedbackResendEvent != null)
            {
                FreeHandDrawSendFeedbackResendEvent(this, e);


            }
        }



		/// <summary>
		/// A linear search of the segment list only, returning the first segment whose ObjectID
		/// equals Id, or null when none does.
		/// </summary>
		private FreeHandDraw FindFreeHandObject(string Id)
		{
			FreeHandDraw freeHand;

			foreach(FreeHandDraw p in FreeHandObjectSegmentsList)
			{
				if (p.ObjectID.Equals(Id))
				{
					freeHand = p;
					return freeHand;
				}
			}
			return null;
		}

		/// <summary>
		/// Removes the first segment whose ObjectID matches msg; an unknown ID changes nothing.
		/// </summary>
		public void ProcessFreeHandSegmentQueue(string msg)
		{
			FreeHandDraw search = FindFreeHandObject(msg);

			if (search!=null)
			{
				lock (this)
				{ 

					FreeHandObjectSegmentsList.Remove(search);

				}
			}
		}

		/// <summary>
		/// Looks msg up among the segments by ObjectID; only when one is found does it remove that
		/// same instance from FreeHandObjectList and then every segment whose MainObjectID equals
		/// msg. With no segment carrying that ObjectID, both lists stay unchanged.
		/// </summary>
		public void ProcessFreeHandObjectQueue(string msg)
		{
			FreeHandDraw search = FindFreeHandObject(msg);

			if (search!=null)
			{
				lock (this)
				{ 

					FreeHandObjectList.Remove(search);

					FreeHandObjectSegmentsList.RemoveAll(x => x.MainObjectID == msg);

				}

			}
		}

        public void FontScriptChangeCall(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FontScriptChange != null)
            {
                FontScriptChange(this, e);


            }
        }


        public void FormulaForcusChangedEventCall(string msg)
        {

            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FormulaForcusChangedEvent != null)
            {
                FormulaForcusChangedEvent(this, e);


            }
        }

        public void FormulaSizeChangedCall(string msg)
        {

            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FormulaSizeCall != null)
            {
                FormulaSizeCall(this, e);


            }

        }

        public void FormulaWindowIDSetEventCall(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FormulaWindowIDSetEvent != null)
            {
                FormulaWindowIDSetEvent(this, e);


            }

        }

        public void FormulaWindowSelectForEditEventCall(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FormulaWindowSelectForEditEvent != null)
            {
                FormulaWindowSelectForEditEvent(this, e);


            }

        }

        public void FormulaWindowSelectForEditRemoteEventCall(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FormulaWindowSelectForEditRemoteEvent != null)
            {
                FormulaWindowSelectForEditRemoteEvent(this, e);


            }

        }

        /// <summary>
        /// Passes the mouse arguments through unchanged rather than wrapping a string.
        /// </summary>
        public void FormulaWindowPositionEventCall(MouseEventArgs e)
        {
            
            if (NewFormulaWindowEvent != null)
            {
                NewFormulaWindowEvent(this, e);


            }


        }
            
        public void FreeHandPointsSendEventCall(string msg)
        {

            StringEventArgs1 e = new StringEventArgs1(msg);


            if (FreeHandPointsSendEvent != null)
            {
                FreeHandPointsSendEvent(this, e);


            }



        }

        public void CropSelectionDoneEventCall(string msg)
        {

            StringEventArgs1 e = new StringEventArgs1(msg);


            if (CropSelectionDoneEvent != null)
            {
                CropSelectionDoneEvent(this, e);
                
                
            }



        }

       
  /// <summary>
  /// Appends the object ID and the property with '|' separators: "A", 7 and "B" become "A|7|B". The
  /// overload below yields "A|7" from the same message and ID.
  /// </summary>
  public void DrawObjectInRemotePCEventCall(string msg, int ObjectID, string prop)
        {
			msg = msg + "|" + ObjectID + "|" + prop;
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (DrawObjectInRemotePCEvent != null)
            {
                DrawObjectInRemotePCEvent(this, e);


            }



        }

        public void DrawObjectInRemotePCEventCall(string msg, int ObjectID)
        {
			msg = msg + "|" + ObjectID;
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (DrawObjectInRemotePCEvent != null)
            {
                DrawObjectInRemotePCEvent(this, e);


            }



        }

        public void ImageIDSendEventCall(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (ImageIDSendEvent != null)
            {
                ImageIDSendEvent(this, e);


            }

        }


        public void ObjectMoveEventCall(string msg)
        {
            StringEventArgs1 e = new StringEventArgs1(msg);


            if (ObjectMoveEvent != null)
            {
                ObjectMoveEvent(this, e);


            }

        }

        public void SetUserInfo(string user, int x, int y) 
        {
            // Searches direct children only, so at most one child named MyControl is kept after
            // this method runs.
            Control[] myControl = Controls.Find("MyControl",false);
            foreach (Control c in myControl)
            {
                // The cast throws an InvalidCastException if a direct child named MyControl is not
                // a DUserInfo.
                DUserInfo cc = (DUserInfo)c;
                Controls.Remove(cc);
            }
            DUserInfo tagChanged = new DUserInfo();
			tagChanged.Name = "MyControl";
			tagChanged.SetName(user);
            // The location is in this control's client coordinates and does not follow zoom,
            // rotation or pan.
            tagChanged.Location = new Point(x, y);
            Controls.Add(tagChanged);
        }

        /// <summary>
        /// Only records the client size; the scroll area is recalculated the next time Zoom is set.
        /// </summary>
        private void DrawArea_Resize(object sender, EventArgs e)
        {
            this.ClientWidth = this.ClientRectangle.Width; 
            this.ClientHeight = this.ClientRectangle.Height;
        }

        private void DrawArea_DoubleClick(object sender, EventArgs e)
        {
            int x = Cursor.Position.X;
        }

		// available drawing tools; the value is the index into the tools array
		public enum DrawToolType : int
		{
			/// <summary>
			/// Each value is an index into tools. NumberOfBririDor is the count and must stay last
			/// and equal to the highest tool value plus one.
			/// </summary>
			Pointer = 0,
			Rectangle = 1,
			Ellipse = 2,
			Line = 3,
			PolyLine = 4,
			Polygon = 5,
			Bezier = 6,
			Text = 7,
			Image = 8,
			Connector = 9,
			Triangle = 10,
			Pentagon = 11,
			Hexagon = 12,
			Octagon = 13,
			Star = 14,
			Heart = 15,
			Cylinder = 16,
			Cube = 17,
			Star1 = 18,
			Diamond = 19,
			RightArrow = 20,
			LeftArrow = 21,
			UpArrow = 22,
			DownArrow = 23,
			AsciiCode = 24,
			RectangularCallout = 25,
			CircularCallout = 26,
			EquationNew = 27,
			Dialog = 28,
			Equation = 29,
			RecSelection = 30,
			Content = 31,
			NumberOfBririDor = 32
		}
	}
		#endregion
}
