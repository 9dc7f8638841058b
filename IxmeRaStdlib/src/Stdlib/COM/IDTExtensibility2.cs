/*
 * Declares the COM interface IDTExtensibility2 with its five methods, and the two enums its first
 * two methods take as modes. Every method passes a SAFEARRAY of VARIANTs by ref as a System.Array,
 * and none has a managed body.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxmeRa.Stdlib.COM
{


    /// <summary>
    /// ComImport with this Guid binds the interface to the existing COM interface of that IID, and
    /// FDual lets it be called through both the vtable and IDispatch, so the Guid must not change.
    /// </summary>
    [ComImport, Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDTExtensibility2
    {
        #region IDTExtensibility2 Members

        /// <summary>
        /// The DispIds and the declaration order must both stay as written, since callers of a dual
        /// interface bind by either one.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnConnection(
                [In][MarshalAs(UnmanagedType.IDispatch)] Object Application,
                [In] ext_ConnectMode ConnectMode,
                [In][MarshalAs(UnmanagedType.IDispatch)] Object AddInInst,
                [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnDisconnection(
                [In] ext_DisconnectMode RemoveMode,
                [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnAddInsUpdate(
                [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnStartupComplete(
                [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void OnBeginShutdown(
                [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref Array custom);

        #endregion
    }
}

namespace IxmeRa.Stdlib.COM
{
    /// <summary>
    /// These values cross COM as plain integers, so each explicit number must stay as written.
    /// </summary>
    [Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
    public enum ext_ConnectMode
    {
        ext_cm_AfterStartup = 0,
        ext_cm_Startup = 1,
        ext_cm_External = 2,
        ext_cm_CommandLine = 3,
        ext_cm_Solution = 4,
        ext_cm_UISetup = 5
    }

    [Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1,
        ext_dm_UISetupComplete = 2,
        ext_dm_SolutionClosed = 3
    }
}
