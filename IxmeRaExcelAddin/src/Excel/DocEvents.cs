/*
 * Declares a COM dispatch interface of callbacks that receive Excel interop objects such as
 * ranges, hyperlinks and pivot tables. It is marked IDispatch-only, so a caller reaches each
 * method through IDispatch by its DispId. That means the DispId numbers, not the method names or
 * their order, must match what the caller sends. The Guid fixes the interface identity COM asks
 * for, and several callbacks hand a by-reference Cancel flag back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;


namespace IxmeRa.ExcelAddin.Excel
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00024411-0000-0000-C000-000000000046")]
    public interface DocEvents
    {
        /// <summary>
        /// PreserveSig keeps the runtime from turning a failing HRESULT into an exception, and
        /// InternalCall marks the body as supplied by the runtime; every member of this interface
        /// carries the same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1543)]
        void SelectionChange([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range Target);

        /// <summary>
        /// Cancel is passed by reference with In and Out, so a value the implementation writes is
        /// marshaled back to the caller; BeforeRightClick and the two pivot-table callbacks with
        /// Cancel work the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1537)]
        void BeforeDoubleClick([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range Target, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1534)]
        void BeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range Target, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(304)]
        void Activate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1530)]
        void Deactivate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(279)]
        void Calculate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1545)]
        void Change([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1470)]
        void FollowHyperlink([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Hyperlink Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2156)]
        void PivotTableUpdate([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PivotTable Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2886)]
        void PivotTableAfterValueChange([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, [In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range TargetRange);

        /// <summary>
        /// ValueChangeStart and ValueChangeEnd are plain In integers passed by value, so changing
        /// them inside a handler does not reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2889)]
        void PivotTableBeforeAllocateChanges([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2892)]
        void PivotTableBeforeCommitChanges([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd, [In, Out] ref bool Cancel);

        /// <summary>
        /// Unlike the two callbacks above, this one has no Cancel parameter, so the handler has no
        /// value to return to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2893)]
        void PivotTableBeforeDiscardChanges([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2894)]
        void PivotTableChangeSync([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PivotTable Target);
    }
}
