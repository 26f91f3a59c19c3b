/*
 * Declares only the part of Excel's COM object model that the program uses to build a spreadsheet.
 * Application opens Workbooks, and Workbooks.Add yields a Workbook whose Worksheets indexer gives
 * a sheet. Application.Cells yields a Range for cell values, bold fonts, alignment and column
 * autofit, and SaveCopyAs writes the file. TypeIdentifier marks each type as an embedded interop
 * type, so its GUID and DispIds must match Excel's own.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Every member here is reached through IDispatch by its DispId, so each DispId must equal the
    /// number Excel gives that member.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Range : System.Collections.IEnumerable
    {
        /// <summary>
        /// Both indexes travel as VARIANTs and may be omitted; reading returns the cell value boxed
        /// as object, and assigning an object writes it into the cell.
        /// </summary>
        [IndexerName("_Default")]
        object this[[In][Optional][MarshalAs(UnmanagedType.Struct)] object RowIndex, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: In]
            [param: Optional]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Takes a VARIANT, so pass an XlHAlign value boxed as object, for example xlHAlignCenter,
        /// which is -4108.
        /// </summary>
        object HorizontalAlignment
        {
            [DispId(136)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(136)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        object VerticalAlignment
        {
            [DispId(137)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(137)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Returns the range's Font; setting Bold on it affects every cell in the range.
        /// </summary>
        Microsoft.Office.Interop.Excel.Font Font
        {
            [DispId(146)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The returned VARIANT carries no data the program needs and can be ignored.
        /// </summary>
        [DispId(237)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        /// <summary>
        /// Expands the range to whole columns, so AutoFit on the result sizes the column widths
        /// rather than only the chosen cells.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range EntireColumn
        {
            [DispId(246)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The getter returns the sheet as an untyped IDispatch object, so callers must cast it or use
    /// it late bound.
    /// </summary>
    [ComImport]
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Sheets : System.Collections.IEnumerable
    {
        [IndexerName("_Default")]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [ComImport]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [DefaultMember("_Default")]
    public interface Workbooks : System.Collections.IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) makes the runtime pass the locale ID as the second native argument,
        /// after Template; leaving Template out creates a blank workbook.
        /// </summary>
        [DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);
    }

    /// <summary>
    /// new Application() starts Excel through ApplicationClass, the coclass with Excel's CLSID.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [CoClass(typeof(ApplicationClass))]
    [TypeIdentifier]
    public interface Application
    {
        Microsoft.Office.Interop.Excel.Application Application
        {
            [DispId(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        Microsoft.Office.Interop.Excel.Workbooks Workbooks
        {
            [DispId(572)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Cells[row, column] goes through the Range indexer, so the indexes start at 1.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range Cells
        {
            [DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// LCIDConversion(0) puts the locale ID first; false keeps the Excel window hidden while
        /// the sheet is filled.
        /// </summary>
        bool Visible
        {
            [DispId(558)]
            [LCIDConversion(0)]
            get;
            [DispId(558)]
            [LCIDConversion(0)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Its Guid is the CLSID used when creating the COM object; it needs no members because all
    /// calls go through the Application interface.
    /// </summary>
    [ComImport]
    [Guid("00024500-0000-0000-C000-000000000046")]
    public class ApplicationClass
    {
    }

    [ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Workbook
    {
        /// <summary>
        /// Writes a copy to the path in Filename and leaves the open workbook itself unsaved.
        /// </summary>
        [LCIDConversion(1)]
        [DispId(175)]
        void SaveCopyAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename);

        Microsoft.Office.Interop.Excel.Sheets Worksheets
        {
            [DispId(494)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The workbook that Workbooks.Add returns; its members are those of _Workbook.
    /// </summary>
    [ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Workbook : _Workbook
    {
    }

    /// <summary>
    /// Only Bold is declared; it is a VARIANT, so assign a boxed bool.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0002084D-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Font
    {
        object Bold
        {
            [DispId(96)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(96)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    /// <summary>
    /// The numbers are Excel's own constants and must stay exactly as given; -4108 is shared with
    /// XlVAlign.xlVAlignCenter.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlHAlign")]
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignCenterAcrossSelection = 7,
        xlHAlignDistributed = -4117,
        xlHAlignFill = 5,
        xlHAlignGeneral = 1,
        xlHAlignJustify = -4130,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152,

    }

    /// <summary>
    /// The type library GUID and full name let this embedded enum count as equivalent to Excel's
    /// XlVAlign.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlVAlign")]
    public enum XlVAlign
    {
        xlVAlignBottom = -4107,
        xlVAlignCenter = -4108,
        xlVAlignDistributed = -4117,
        xlVAlignJustify = -4130,
        xlVAlignTop = -4160,

    }
}
