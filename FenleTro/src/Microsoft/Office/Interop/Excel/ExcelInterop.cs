/*
 * Declares local COM definitions of the Excel objects used to format worksheets. A worksheet gives
 * its page setup, all of its cells, or a range of them. A range gives its font, interior, borders,
 * columns and orientation, and the borders, indexed by XlBordersIndex, lead to a single border's
 * line style. The TypeIdentifier attributes, together with each interface's GUID or each enum's
 * scope and name, let the runtime treat these types as equivalent to Excel's own interop types.
 * Only the members declared here can be reached through them.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Microsoft.Office.Interop.Excel {
    /// <summary>
    /// Most range values are read and written as object members marshalled as Variants, so callers
    /// pass boxed numbers or enum values rather than typed arguments.
    /// </summary>
    [ComImport, Guid("00020846-0000-0000-C000-000000000046"), TypeIdentifier, InterfaceType((short)2)]
    public interface Range : IEnumerable {
        /// <summary>
        /// The default indexer is compiled under the name _Default. Both indices are optional
        /// Variants, and C# passes any omitted one as a missing value.
        /// </summary>
        [DispId(0x0), IndexerName("_Default")]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [DispId(0x0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The Font, Interior and Borders getters each return a further COM interface, so
        /// formatting a range always goes through one of these sub-objects.
        /// </summary>
        [DispId(0x92)]
        Font Font { [DispId(0x92), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(0x81)]
        Interior Interior { [DispId(0x81), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(0xed), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        [DispId(0x1b3)]
        Borders Borders { [DispId(0x1b3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        /// <summary>
        /// Columns returns another Range, so a range's columns support the same members, such as
        /// AutoFit, Font and Borders.
        /// </summary>
        [DispId(0xf1)]
        Range Columns { [DispId(0xf1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        /// <summary>
        /// Unlike PageSetup.Orientation, which is typed as XlPageOrientation, this Orientation is
        /// an untyped Variant, so its value is passed boxed.
        /// </summary>
        [DispId(0x86)]
        object Orientation { [DispId(0x86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        get; [param: In, MarshalAs(UnmanagedType.Struct)]
        [DispId(0x86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set; }

    }
    /// <summary>
    /// Unlike the other interfaces here, _Worksheet carries no InterfaceType attribute, and its
    /// accessors are marked InternalCall without PreserveSig.
    /// </summary>
    [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Worksheet {
        [DispId(0x3e6)]
        PageSetup PageSetup {
            [DispId(0x3e6), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Cells returns a Range covering every cell of the sheet, and the Range default indexer
        /// narrows it to one cell by row and column.
        /// </summary>
        [DispId(0xee)]
        Range Cells { [DispId(0xee), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        /// <summary>
        /// This indexer is compiled under the name Range. Cell1 is required and Cell2 is optional,
        /// so sheet[a] names one area and sheet[a, b] names the block spanning both corners.
        /// </summary>
        [DispId(0xc5), IndexerName("Range")]
        Range this[[In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2] {
        [DispId(0xc5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

    }
    /// <summary>
    /// The margins are plain doubles and need no boxing, while Zoom is a Variant.
    /// </summary>
    [ComImport, TypeIdentifier, InterfaceType((short)2), Guid("000208B4-0000-0000-C000-000000000046")]
    public interface PageSetup {
        [DispId(0x3ea)]
        double BottomMargin {
            [DispId(0x3ea), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(0x3ea), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x3e7)]
        double LeftMargin {
            [DispId(0x3e7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(0x3e7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x3e8)]
        double RightMargin {
            [DispId(0x3e8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(0x3e8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x3e9)]
        double TopMargin {
            [DispId(0x3e9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [DispId(0x3e9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Because this property is typed as XlPageOrientation, a member such as xlLandscape (2) or
        /// xlPortrait (1) can be assigned without casting.
        /// </summary>
        [DispId(0x86)]
        XlPageOrientation Orientation { [DispId(0x86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        get;
        [DispId(0x86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set; }

        /// <summary>
        /// Zoom is read and set as a boxed Variant rather than a typed number.
        /// </summary>
        [DispId(0x297)]
        object Zoom { [DispId(0x297), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        get; [param: In, MarshalAs(UnmanagedType.Struct)]
        [DispId(0x297), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set; }

    }
    /// <summary>
    /// Each Border is one edge or inner line of a range, reached through the Borders indexer.
    /// </summary>
    [ComImport, TypeIdentifier, InterfaceType((short)2), Guid("00020854-0000-0000-C000-000000000046")]
    public interface Border {
        /// <summary>
        /// LineStyle is a Variant, so an XlLineStyle member is passed boxed, and Excel receives its
        /// numeric value, such as xlDash = -4115.
        /// </summary>
        [DispId(0x77)]
        object LineStyle { [DispId(0x77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        get; [param: In, MarshalAs(UnmanagedType.Struct)]
        [DispId(0x77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set; }

    }
    [ComImport, TypeIdentifier, InterfaceType((short)2), Guid("00020855-0000-0000-C000-000000000046")]
    public interface Borders : IEnumerable {
        /// <summary>
        /// This indexer is compiled as _Default. It takes an XlBordersIndex such as xlEdgeTop (8)
        /// or xlInsideHorizontal (12) and returns that single Border.
        /// </summary>
        [DispId(0x0), IndexerName("_Default")]
        Border this[[In] XlBordersIndex Index] { [DispId(0x0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        get; }

    }
    [ComImport, TypeIdentifier, InterfaceType((short)2), Guid("00020870-0000-0000-C000-000000000046")]
    public interface Interior {
        /// <summary>
        /// Color is a Variant, so the number the caller boxes into it is passed to Excel as is.
        /// </summary>
        [DispId(0x63)]
        object Color { [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        get; [param: In, MarshalAs(UnmanagedType.Struct)]
        [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set; }

    }
    /// <summary>
    /// The scope and name in TypeIdentifier tie this enum to Excel's type of the same name. Excel
    /// receives the numeric values, so renumbering a member would change what is sent.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBordersIndex")]
    public enum XlBordersIndex {
        xlInsideHorizontal = 12,
        xlInsideVertical = 11,
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeBottom = 9,
        xlEdgeLeft = 7,
        xlEdgeRight = 10,
        xlEdgeTop = 8
    }

    /// <summary>
    /// Several line styles use negative values, and these must stay exactly as declared for Excel
    /// to recognise them.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlLineStyle")]
    public enum XlLineStyle {
        xlContinuous = 1,
        xlDash = -4115,
        xlDashDot = 4,
        xlDashDotDot = 5,
        xlDot = -4118,
        xlDouble = -4119,
        xlSlantDashDot = 13,
        xlLineStyleNone = -4142
    }

    /// <summary>
    /// Only the two page orientations are declared, and their values are the numbers
    /// PageSetup.Orientation sends to Excel.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlPageOrientation")]
    public enum XlPageOrientation {
        xlLandscape = 2,
        xlPortrait = 1
    }

    [ComImport, TypeIdentifier, InterfaceType((short)2), Guid("0002084D-0000-0000-C000-000000000046")]
    public interface Font {
        /// <summary>
        /// Bold is a Variant, so a true or false value is passed boxed.
        /// </summary>
        [DispId(0x60)]
        object Bold { [DispId(0x60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        get; [param: In, MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        set; }

    }
}
