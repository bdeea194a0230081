using BookMarkManager;
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Word {
	// Summary:
	//     Occurs before any open document closes.
	//
	// Parameters:
	//   Doc:
	//     The document that is closing.
	//
	//   Cancel:
	//     True to cancel the closing of the document and prevent any subsequent events
	//     from occurring; otherwise, false.
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentBeforeCloseEventHandler")]
	public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler([In][MarshalAs(UnmanagedType.Interface)] Document Doc, [In][Out] ref bool Cancel);
	//
	// Summary:
	//     Occurs before any Microsoft Word document is saved.
	//
	// Parameters:
	//   Doc:
	//     The document that is being saved.
	//
	//   SaveAsUI:
	//     True to display the Save As dialog box.
	//
	//   Cancel:
	//     True to cancel the save operation; false to continue with the save operation.
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentBeforeSaveEventHandler")]
	public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler([In][MarshalAs(UnmanagedType.Interface)] Document Doc, [In] ref bool SaveAsUI, [In][Out] ref bool Cancel);
	/// <summary>
	/// As with the other delegates here, identity rests on the TypeIdentifier GUID and name. The
	/// parameter types and marshalling must therefore match Word's own event delegate exactly.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentOpenEventHandler")]
	public delegate void ApplicationEvents4_DocumentOpenEventHandler([In][MarshalAs(UnmanagedType.Interface)] Document Doc);
	//
	// Summary:
	//     Occurs when Microsoft Word activates a window.
	//
	// Parameters:
	//   Doc:
	//     The activated document.
	//
	//   Wn:
	//     The activated window.
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_WindowActivateEventHandler")]
	public delegate void ApplicationEvents4_WindowActivateEventHandler([In][MarshalAs(UnmanagedType.Interface)] Document Doc, [In][MarshalAs(UnmanagedType.Interface)] Window Wn);
    //
    // Summary:
    //     Occurs when the selection within the current document changes.
    //
    // Parameters:
    //   Sel:
    //     The object representing the selection.
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_WindowSelectionChangeEventHandler")]
	public delegate void ApplicationEvents4_WindowSelectionChangeEventHandler([In][MarshalAs(UnmanagedType.Interface)] Selection Sel);
	//
	// Summary:
	//     Provides methods to custom manipulate bookmarks in the current document.
	[ComImport]
	[TypeIdentifier]
	[Guid("00020968-0000-0000-C000-000000000046")]
	[DefaultMember("Name")]
	public interface Bookmark {
		//
		// Summary:
		//     Gets the name of the specified bookmark.
		//
		// Returns:
		//     A string indicating the name of the specified bookmark.
		[DispId(0)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)][DispId(0)] get; }
		//
		// Summary:
		//     Gets the text and other content marked by the bookmark.
		//
		// Returns:
		//     Range object that represents the text and other content marked by a bookmark.
		[DispId(1)]
		Range Range { [return: MarshalAs(UnmanagedType.Interface)][DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		//
		// Summary:
		//     Gets or sets the starting character position of the specified bookmark relative
		//     to the beginning of the document.
		//
		// Returns:
		//     An integer indicating the starting position of the bookmark.
		[DispId(3)]
		int Start { [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
		//
		// Summary:
		//     Gets or sets the end character position of the specified bookmark relative
		//     to the beginning of the document.
		//
		// Returns:
		//     An integer indicating the end position of the bookmark.
		[DispId(4)]
		int End { [DispId(4)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		//
		// Summary:
		//     Deletes the specified bookmark from the document. The content of the bookmark
		//     remains intact, but the return type toggles to False.
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
	}
	//
	// Summary:
	//     Contains custom methods to work with collections of bookmarks.
	[ComImport]
	[TypeIdentifier]
	[Guid("00020967-0000-0000-C000-000000000046")]
	public interface Bookmarks : IEnumerable {
		/// <summary>
		/// DispId -4 is the standard COM id for a collection's enumerator. The custom marshaler
		/// turns the returned IEnumVARIANT into an IEnumerator, so foreach over Bookmarks works.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		//
		// Summary:
		//     Gets the number of bookmarks.
		//
		// Returns:
		//     An integer representing the number of bookmarks.
		[DispId(2)]
		int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		//
		// Summary:
		//     Gets an indexed member of the collection.
		//
		// Parameters:
		//   Index:
		//     The bookmark index.
		//
		// Returns:
		//     The member of the collection with the specified index value.
		[DispId(0)]
		Bookmark this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)][DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		//
		// Summary:
		//     Adds a bookmark to the document.
		//
		// Parameters:
		//   Name:
		//     String that contains the name of the bookmark to be added.
		//
		//   Range:
		//     Object that represents the range to be used as the bookmark's contents, if
		//     a range exists.
		//
		// Returns:
		//     Returns a Bookmark for adding a bookmark to the document.
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Bookmark Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Range);

		//
		// Summary:
		//     Returns true if the bookmark exists.
		//
		// Parameters:
		//   Name:
		//     String that contains the name of the bookmark.
		//
		// Returns:
		//     Returns true if the bookmark exists.
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists([In][MarshalAs(UnmanagedType.BStr)] string Name);

	}
	//
	// Summary:
	//     Represents a cell in a Microsoft Word table.
	[ComImport]
	[TypeIdentifier]
	[Guid("0002094E-0000-0000-C000-000000000046")]
	[DefaultMember("Range")]
	public interface Cell {
		//
		// Summary:
		//     Returns a Range object that represents the portion of a document that is contained
		//     in the cell.
		//
		// Returns:
		//     Returns a Range.
		[DispId(0)]
		Range Range { [return: MarshalAs(UnmanagedType.Interface)][DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }

	}
	//
	// Summary:
	//     Represents a collection of characters in a Microsoft Word document.
	[ComImport]
	[TypeIdentifier]
	[Guid("0002095D-0000-0000-C000-000000000046")]
	[DefaultMember("Item")]
	public interface Characters : IEnumerable {
		//
		// Summary:
		//     Returns the number of characters in the specified collection.
		//
		// Returns:
		//     Returns an Integer value representing the number of characters in the specified
		//     collection.
		[DispId(2)]
		int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

	}
	//
	// Summary:
	//     Represents a collection of columns in a table. Each Column object represents
	//     a table column.
	[ComImport]
	[TypeIdentifier]
	[Guid("0002094B-0000-0000-C000-000000000046")]
	public interface Columns : IEnumerable {
		//
		// Summary:
		//     Returns the number of columns that the selected object contains.
		//
		// Returns:
		//     An Integer.
		[DispId(2)]
		int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		//
		// Returns:
		//     Returns a Column object that represents the specified table column.
		[DispId(0)]
		Column this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)][DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
	//
	// Summary:
	//     Represents a content control object.
	[ComImport]
	[TypeIdentifier]
	[Guid("EE95AFE3-3026-4172-B078-0E79DAB5CC3D")]
	public interface ContentControl {
		//
		// Summary:
		//     Returns a Range object that represents the area of the content control occupied
		//     by the content (does not include the content control character).
		//
		// Returns:
		//     Returns a Range object.
		[DispId(1)]
		Range Range { [return: MarshalAs(UnmanagedType.Interface)][DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		//
		// Summary:
		//     Gets or sets a value that indicates whether the user can delete the content
		//     control.
		//
		// Returns:
		//     A Boolean that indicates whether the user can delete the content control.
		[DispId(2)]
		bool LockContentControl { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		//
		// Summary:
		//     Gets or sets a value that indicates whether the user can edit the contents
		//     of the control.
		//
		// Returns:
		//     True to prevent the user from editing the contents of the control; false to
		//     allow the user edit the contents.
		[DispId(3)]
		bool LockContents { [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		//
		// Summary:
		//     Deletes a specific instance of a content control.
		//
		// Parameters:
		//   DeleteContents:
		//     Optional Variant. Specify true to delete the contents as well as the control.
		//     The default value is false.
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] bool DeleteContents = false);

		//
		// Summary:
		//     Returns a collection of the items in a dropdown-list content control.
		//
		// Returns:
		//     Returns a collection of objects that represent the items in a drop-down list
		//     or combo box. Read-only.
		[DispId(9)]
		ContentControlListEntries DropdownListEntries { [return: MarshalAs(UnmanagedType.Interface)][DispId(9)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		//
		// Summary:
		//     Returns the ID of the specified content control.
		//
		// Returns:
		//     Returns the ID of the specified content control.
		[DispId(18)]
		string ID { [return: MarshalAs(UnmanagedType.BStr)][DispId(18)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		//
		// Summary:
		//     Returns or sets a string that represents the value of the Tag property. Tag
		//     is an undefined identifier that is not used by Word.
		//
		// Returns:
		//     A string that represents the value of the Tag property.
		[DispId(27)]
		string Tag { [return: MarshalAs(UnmanagedType.BStr)][DispId(27)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(27)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		//
		// Summary:
		//     Returns or sets the state of the content control.
		//
		// Returns:
		//     True to check the control; false to clear the control.
		[DispId(28)]
		bool Checked { [DispId(28)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(28)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

	}
	//
	// Summary:
	//     Represents a collection of items in a drop-down list or combo box.
	[ComImport]
	[TypeIdentifier]
	[Guid("54F46DC4-F6A6-48CC-BD66-46C1DDEADD22")]
	[DefaultMember("Item")]
	public interface ContentControlListEntries : IEnumerable {
		//
		// Summary:
		//     Adds an entry to the active dropdown list content control or combo box content
		//     control.
		//
		// Parameters:
		//   Text:
		//     Specifies the visible text to be displayed in the dropdown-list content control
		//     or combo box control.
		//
		//   Value:
		//     Optional Variant. Specifies a string value that represents the Value property
		//     (docxml representation attribute) for the item. By default, the Value property
		//     is the same as the Text property.
		//
		//   Index:
		//     Optional Variant. Specifies the position that the entry will occupy in the
		//     collection of entries. By default, the entries are added in the order in which
		//     they are entered.
		//
		// Returns:
		//     Returns a ContentControlListEntry object that represents the newly created
		//     combo box or dropdown list item.
		[DispId(106)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ContentControlListEntry Add([In][MarshalAs(UnmanagedType.BStr)] string Text, [In][MarshalAs(UnmanagedType.BStr)] string Value = "", [In] int Index = 0);
	}
	//
	// Summary:
	//     Represents a item in a dropdown-list content control or combo box.
	[ComImport]
	[TypeIdentifier]
	[Guid("0C6FA8CA-E65F-4FC7-AB8F-20729EECBB14")]
	[DefaultMember("Text")]
	public interface ContentControlListEntry {
		//
		// Summary:
		//     Returns or sets the visible text displayed in the dropdown-list or combo box
		//     (corresponds to the docxml representation attribute of the item).
		//
		// Returns:
		//     A string that contains the visible text description of the item.
		[DispId(0)]
		string Text { [return: MarshalAs(UnmanagedType.BStr)][DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

	}
	//
	// Summary:
	//     Represents a collection of items in a dropdown-list or combo content control.
	[ComImport]
	[TypeIdentifier]
	[Guid("804CD967-F83B-432D-9446-C61A45CFEFF0")]
	public interface ContentControls : IEnumerable {
		/// <summary>
		/// Same enumerator mapping as in Bookmarks. The marshaler is loaded from the assembly named
		/// in MarshalType, so that string must stay exact.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		//
		// Summary:
		//     Returns the number of items in the collection.
		//
		// Returns:
		//     Returns the number of items in the collection. Read-only Long.
		[DispId(103)]
		int Count { [DispId(103)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		//
		// Summary:
		//     Returns a specific object from a collection of ContentControl objects.
		//
		// Parameters:
		//   Index:
		//     The desired index value.
		//
		// Returns:
		//     Returns a specific object from a collection of ContentControl objects.
		[DispId(0)]
		ContentControl this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)][DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		//
		// Summary:
		//     Adds a new content control of the specified type.
		//
		// Parameters:
		//   Type:
		//     Optional Variant. The type of content control to be created. Default is wdContentControlRichText.
		//
		//   Range:
		//     Optional Variant. The range in which to place the content control.
		//
		// Returns:
		//     Returns a ContentControl object that represents the newly added content control.
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ContentControl Add([In][Optional][DefaultParameterValue(WdContentControlType.wdContentControlRichText)] WdContentControlType Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] ref object Range);
	}
}
