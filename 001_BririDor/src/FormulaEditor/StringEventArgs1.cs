using System;

namespace FormulaEditor
{
	/// <summary>
	/// A string handed on with a board or formula event (a control's name, an object's ID); the
	/// same shape as XMPPCommunication.StringEventArgs.
	/// </summary>
	public class StringEventArgs1 : EventArgs
	{
		public StringEventArgs1(string s)
		{
			Message = s;
		}

		public string Message { get; set; }
	}
}
