using System;
namespace BririDor
{
	/// <summary>
	/// Event data carrying the text box contents on each change.
	/// </summary>
	class TextEventArgs : EventArgs
	{
		// text currently stored in box
		private string _text; 
		// public access method
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}
	}
}
