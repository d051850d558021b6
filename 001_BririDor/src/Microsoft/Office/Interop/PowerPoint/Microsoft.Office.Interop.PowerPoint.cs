/*
 * Embedded interop declarations for part of the PowerPoint COM object model: the application, its
 * presentations, a presentation's SaveAs, Close and Slides, and hyperlinks. Each interface is
 * bound to the real COM type by GUID through TypeIdentifier, so only the members declared here can
 * be called. A caller reaches a presentation through Presentations.Open on the application object,
 * can save it in a PpSaveAsFileType format, then closes it and calls Quit.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.PowerPoint
{
	#region Enums
	/// <summary>
	/// The values are the COM numbers and are passed unchanged to SaveAs. The value 9 is not
	/// declared, so the list has a gap.
	/// </summary>
	[TypeIdentifier("91493440-5a91-11cf-8700-00aa0060263b", "Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType")]
	public enum PpSaveAsFileType
	{
		ppSaveAsPresentation = 1,
		ppSaveAsPowerPoint7 = 2,
		ppSaveAsPowerPoint4 = 3,
		ppSaveAsPowerPoint3 = 4,
		ppSaveAsTemplate = 5,
		ppSaveAsRTF = 6,
		ppSaveAsShow = 7,
		ppSaveAsAddIn = 8,
		ppSaveAsPowerPoint4FarEast = 10,
		ppSaveAsDefault = 11,
		ppSaveAsHTML = 12,
		ppSaveAsHTMLv3 = 13,
		ppSaveAsHTMLDual = 14,
		ppSaveAsMetaFile = 15,
		ppSaveAsGIF = 16,
		ppSaveAsJPG = 17,
		ppSaveAsPNG = 18,
		ppSaveAsBMP = 19,
		ppSaveAsWebArchive = 20,
		ppSaveAsTIF = 21,
		ppSaveAsPresForReview = 22,
		ppSaveAsEMF = 23,
		ppSaveAsOpenXMLPresentation = 24,
		ppSaveAsOpenXMLPresentationMacroEnabled = 25,
		ppSaveAsOpenXMLTemplate = 26,
		ppSaveAsOpenXMLTemplateMacroEnabled = 27,
		ppSaveAsOpenXMLShow = 28,
		ppSaveAsOpenXMLShowMacroEnabled = 29,
		ppSaveAsOpenXMLAddin = 30,
		ppSaveAsOpenXMLTheme = 31,
		ppSaveAsPDF = 32,
		ppSaveAsXPS = 33,
		ppSaveAsXMLPresentation = 34,
	}
	#endregion

	#region Interfaces
	#region _Application
	/// <summary>
	/// Embedded interop type, matched by GUID. Only Quit and the Presentations property are
	/// declared, and their DispIds must match the COM interface.
	/// </summary>
	[ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), DefaultMember("Name"), TypeIdentifier]
	public interface _Application
	{
	#region Methods
		[DispId(2021)]
		void Quit();
	#endregion

	#region Properties
		/// <summary>
		/// The getter returns a COM interface pointer, wrapped as the Presentations interface
		/// below.
		/// </summary>
		[DispId(2001)]
		Presentations Presentations
		{
			[DispId(2001)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	#endregion
	}
	#endregion

	#region Hyperlink
	[ComImport, Guid("91493465-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface Hyperlink
	{
	#region Methods
	#endregion

	#region Properties
		/// <summary>
		/// Address and TextToDisplay are marshalled as BSTR in both directions. [In] on the setter
		/// means the string only flows into COM.
		/// </summary>
		[DispId(2004)]
		string Address
		{
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2004)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(2009)]
		string TextToDisplay
		{
			[DispId(2009)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2009)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}
	#endregion
	}
	#endregion

	#region Hyperlinks
	/// <summary>
	/// Hyperlinks, Presentations and Slides all derive from the empty Collection marker and expose
	/// the COM default member Item.
	/// </summary>
	[ComImport, Guid("91493464-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item"), TypeIdentifier]
	public interface Hyperlinks : Collection, IEnumerable
	{
	#region Methods
		/// <summary>
		/// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned COM
		/// enumerator as a .NET IEnumerator, so foreach works, and new hides the inherited
		/// IEnumerable method.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	#endregion

	#region Properties
	#endregion
	}
	#endregion

	#region Presentation
	/// <summary>
	/// Shares its GUID with the Presentation coclass interface further down, which callers receive
	/// from Open.
	/// </summary>
	[ComImport, Guid("9149349D-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface _Presentation
	{
	#region Methods
		/// <summary>
		/// FileFormat and EmbedTrueTypeFonts are optional. A caller that passes only FileName gets
		/// ppSaveAsDefault and msoTriStateMixed.
		/// </summary>
		[DispId(2036)]
		void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [Optional, DefaultParameterValue(PpSaveAsFileType.ppSaveAsDefault), In] PpSaveAsFileType FileFormat, [Optional, DefaultParameterValue(Microsoft.Office.Core.MsoTriState.msoTriStateMixed), In] Microsoft.Office.Core.MsoTriState EmbedTrueTypeFonts);
		[DispId(2039)]
		void Close();
	#endregion

	#region Properties
		[DispId(2011)]
		Slides Slides
		{
			[DispId(2011)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	#endregion
	}
	#endregion

	#region Presentations
	[ComImport, Guid("91493462-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item"), TypeIdentifier]
	public interface Presentations : Collection, IEnumerable
	{
	#region Methods
		/// <summary>
		/// If left out, the optional arguments open the file read-write, titled, and with a window
		/// (msoFalse, msoFalse, msoTrue).
		/// </summary>
		[DispId(2005)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Presentation Open([In, MarshalAs(UnmanagedType.BStr)] string FileName, [Optional, DefaultParameterValue(Microsoft.Office.Core.MsoTriState.msoFalse), In] Microsoft.Office.Core.MsoTriState ReadOnly, [Optional, DefaultParameterValue(Microsoft.Office.Core.MsoTriState.msoFalse), In] Microsoft.Office.Core.MsoTriState Untitled, [Optional, DefaultParameterValue(Microsoft.Office.Core.MsoTriState.msoTrue), In] Microsoft.Office.Core.MsoTriState WithWindow);
	#endregion

	#region Properties
	#endregion
	}
	#endregion

	#region Slides
	[ComImport, Guid("91493469-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item"), TypeIdentifier]
    public interface Slides : Collection, IEnumerable
	{
	#region Methods
		/// <summary>
		/// Same enumerator marshalling as Hyperlinks, so the slides of a presentation can be walked
		/// with foreach.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	#endregion

	#region Properties
	#endregion
	}
	#endregion

	#region Collection
	/// <summary>
	/// Empty base interface that the collection interfaces inherit. It declares no members.
	/// </summary>
	[ComImport, Guid("91493450-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface Collection
	{
	}
	#endregion

	#region Application
	/// <summary>
	/// The coclass interface that the application object is cast to.
	/// </summary>
	[ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface Application : _Application
	{
	}
	#endregion

	#region Presentation (coclass interface)
	/// <summary>
	/// Coclass interface with the same GUID as _Presentation; it adds nothing to it.
	/// </summary>
	[ComImport, Guid("9149349D-5A91-11CF-8700-00AA0060263B"), TypeIdentifier]
	public interface Presentation : _Presentation
	{
	}
	#endregion
	#endregion
}
