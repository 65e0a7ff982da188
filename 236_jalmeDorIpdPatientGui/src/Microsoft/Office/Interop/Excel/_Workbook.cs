using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{

    /// <summary>
    /// Guid and TypeIdentifier let the runtime treat this as Excel's own _Workbook interface. The
    /// DispId values identify members to Excel and must not change. Filename is marshalled as a
    /// VARIANT, and LCIDConversion places the locale argument.
    /// </summary>
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport()]
    public interface _Workbook
    {
        //
        // Summary:
        //     Saves a copy of the Microsoft.Office.Interop.Excel.Workbook.Saved as the specified
        //     filename without changing the open workbook in Microsoft Excel.
        //
        // Parameters:
        //   Filename:
        //     The filename for the saved copy.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(175)]
        [LCIDConversion(1)]
        void SaveCopyAs([Optional][In][MarshalAs(UnmanagedType.Struct)] object Filename);

        //
        // Summary:
        //     True if no changes have been made to the workbook since it was last saved.
        [DispId(298)]
        bool Saved { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(298)] [LCIDConversion(0)] get; [MethodImpl(MethodImplOptions.InternalCall)] [LCIDConversion(0)] [DispId(298)] [param: In] set; }

        //
        // Summary:
        //     Returns a collection of all the sheets in the specified or active workbook.
        [DispId(494)]
        Sheets Worksheets { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(494)] [return: MarshalAs(UnmanagedType.Interface)] get; }


    }
}
