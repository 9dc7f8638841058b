/*
 * Declares managed views of the standard OLE and COM interfaces for in-place activation,
 * embedding, persistence, structured storage, streams, the running object table and view drawing,
 * so that managed code can call native objects through them or implement them for native callers.
 * Each ComImport interface is matched to its native counterpart by its Guid, which the runtime
 * uses as the interface ID when it queries a COM object. Because every interface here is
 * IUnknown-based, calls are dispatched by vtable slot, so the order of members must match the
 * native layout exactly. The file holds only declarations, with no state or behaviour of its own.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace IxmeRa.TroubleShooter.W32 {
	/// <summary>
	/// Calls go by slot position after IUnknown's three methods, so inserting, removing or
	/// reordering any member below shifts every later call onto the wrong native method. The first
	/// two members repeat IOleWindow's methods because the runtime builds an imported interface's
	/// slots only from the members it declares itself.
	/// </summary>
	[Guid("00000119-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IOleInPlaceSite {

		/// <summary>
		/// With PreserveSig the HRESULT comes back as the return value, so failure codes reach the
		/// caller as values rather than as COMException.
		/// </summary>
		[PreserveSig]
		HRESULT GetWindow(out IntPtr phwnd);

		[PreserveSig]
		HRESULT ContextSensitiveHelp(bool fEnterMode);

		[PreserveSig]
		HRESULT CanInPlaceActivate();

		[PreserveSig]
		HRESULT OnInPlaceActivate();

		[PreserveSig]
		HRESULT OnUIActivate();

		/// <summary>
		/// All five results are out parameters filled by the callee: the frame and document window
		/// interfaces, the object's position and clip rectangles, and the frame info structure.
		/// </summary>
		[PreserveSig]
		HRESULT GetWindowContext(out IOleInPlaceFrame ppFrame, out IOleInPlaceUIWindow ppDoc, out RECT rcPosRect, out RECT rcClipRect, out OLEINPLACEFRAMEINFO frameinfo);

		/// <summary>
		/// The bool parameter in ContextSensitiveHelp above marshals as a four-byte Win32 BOOL by
		/// default, which matches the native signature.
		/// </summary>
		[PreserveSig]
		HRESULT Scroll([In] SIZE scrollExtant);

		[PreserveSig]
		HRESULT OnUIDeactivate([In] int fUndoable);

		[PreserveSig]
		HRESULT OnInPlaceDeactivate();

		[PreserveSig]
		HRESULT DiscardUndoState();

		[PreserveSig]
		HRESULT DeactivateAndUndo();

		[PreserveSig]
		HRESULT OnPosRectChange(ref RECT rcPos);
	}


	/// <summary>
	/// GetWindow and ContextSensitiveHelp come first so that the slots line up with the IOleWindow
	/// base in the native layout.
	/// </summary>
	[Guid("00000115-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IOleInPlaceUIWindow {
		[PreserveSig]
		HRESULT GetWindow(out IntPtr phwnd);

		[PreserveSig]
		HRESULT ContextSensitiveHelp(bool fEnterMode);

		/// <summary>
		/// These two members lack PreserveSig, so a failing HRESULT is thrown as COMException and
		/// the return value is not visible. An LPArray passes a pointer to the first element, so a
		/// one-element array carries a single RECT, and [Out] copies it back.
		/// </summary>
		void GetBorder([Out, MarshalAs(UnmanagedType.LPArray)] RECT[] lprectBorder);

		void RequestBorderSpace([In, MarshalAs(UnmanagedType.LPArray)] RECT[] pborderwidths);

		[PreserveSig]
		HRESULT SetBorderSpace(ref RECT pborderwidths);

		[PreserveSig]
		HRESULT SetActiveObject(IOleInPlaceActiveObject pActiveObject, string pszObjName);
	}



	/// <summary>
	/// Each method keeps its HRESULT, so callers must check return codes themselves; none of these
	/// calls throws on failure.
	/// </summary>
	[ComImport, Guid("00000112-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComConversionLoss]
	public interface IOleObject {
		[PreserveSig]
		HRESULT SetClientSite([In, MarshalAs(UnmanagedType.Interface)] IOleClientSite pClientSite);
		
		[PreserveSig]
		HRESULT GetClientSite([MarshalAs(UnmanagedType.Interface)] out IOleClientSite ppClientSite);
		
		[PreserveSig]
		HRESULT SetHostNames([In, MarshalAs(UnmanagedType.LPWStr)] string szContainerApp, [In, MarshalAs(UnmanagedType.LPWStr)] string szContainerObj);
		
		[PreserveSig]
		HRESULT Close([In] uint dwSaveOption);
		
		[PreserveSig]
		HRESULT SetMoniker([In] uint dwWhichMoniker, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmk);
		
		[PreserveSig]
		HRESULT GetMoniker([In] uint dwAssign, [In] uint dwWhichMoniker, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmk);
		
		[PreserveSig]
		HRESULT InitFromData([In, MarshalAs(UnmanagedType.Interface)] IDataObject pDataObject, [In] int fCreation, [In] uint dwReserved);
		
		[PreserveSig]
		HRESULT GetClipboardData([In] uint dwReserved, [MarshalAs(UnmanagedType.Interface)] out IDataObject ppDataObject);
		
		/// <summary>
		/// MSG and RECT are passed by reference, so the native side receives pointers to the
		/// caller's structures rather than copies by value.
		/// </summary>
		[PreserveSig]
		HRESULT DoVerb(int iVerb, ref MSG msg, IOleClientSite pActiveSite, int lindex, IntPtr hWndParent, ref RECT rcPosRect);
		
		[PreserveSig]
		HRESULT EnumVerbs([MarshalAs(UnmanagedType.Interface)] out IEnumOLEVERB ppEnumOleVerb);

		[PreserveSig]
		HRESULT Update();

		[PreserveSig]
		HRESULT IsUpToDate();

		[PreserveSig]
		HRESULT GetUserClassID(out Guid pClsid);
		
		[PreserveSig]
		HRESULT GetUserType([In] uint dwFormOfType, [MarshalAs(UnmanagedType.LPWStr)] out string strUserType);
		
		[PreserveSig]
		HRESULT SetExtent(DVASPECT dwDrawAspect, ref SIZEL pSizel);
		
		[PreserveSig]
		HRESULT GetExtent(DVASPECT dwDrawAspect, out SIZEL pSizel);
		
		/// <summary>
		/// Advise returns a connection cookie in pdwConnection, and Unadvise takes that same value
		/// back to end the connection.
		/// </summary>
		[PreserveSig]
		HRESULT Advise([In, MarshalAs(UnmanagedType.Interface)] IAdviseSink pAdvSink, out uint pdwConnection);
		
		[PreserveSig]
		HRESULT Unadvise([In] uint dwConnection);
		
		[PreserveSig]
		HRESULT EnumAdvise([MarshalAs(UnmanagedType.Interface)] out IEnumSTATDATA ppenumAdvise);
		
		[PreserveSig]
		HRESULT GetMiscStatus([In] uint dwAspect, out OLEMISC pdwStatus);
		
		[PreserveSig]
		HRESULT SetColorScheme([In, MarshalAs(UnmanagedType.LPArray)] LOGPALETTE[] pLogpal);
	}

	/// <summary>
	/// Base window interface whose two methods are repeated at the head of the in-place interfaces
	/// above.
	/// </summary>
	[Guid("00000114-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComConversionLoss, ComImport]
	public interface IOleWindow {
		[PreserveSig]
		HRESULT GetWindow(out IntPtr phwnd);
		
		[PreserveSig]
		HRESULT ContextSensitiveHelp(bool fEnterMode);
	}


	[Guid("0000011A-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IParseDisplayName {
		void ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] IBindCtx pbc, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, [MarshalAs(UnmanagedType.Interface)] out IMoniker ppmkOut);
	}

	/// <summary>
	/// This GetClassID returns a raw int code, unlike the HRESULT-typed variants in the other
	/// interfaces.
	/// </summary>
	[Guid("0000010C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IPersist {
		[PreserveSig]
		int GetClassID(out Guid pClassID);
	}

	[Guid("0000010A-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IPersistStorage {
		[PreserveSig]
		HRESULT GetClassID(out Guid pClassID);
		
		/// <summary>
		/// IsDirty signals both of its answers through success codes, so PreserveSig is what lets
		/// the caller tell a clean object from a dirty one.
		/// </summary>
		[PreserveSig]
		HRESULT IsDirty();
		
		[PreserveSig]
		HRESULT InitNew(IStorage pstg);
		
		[PreserveSig]
		HRESULT Load(IStorage pstg);
		
		[PreserveSig]
		HRESULT Save(IStorage pStgSave, int fSameAsLoad);
		
		[PreserveSig]
		HRESULT SaveCompleted(IStorage pStgNew);
		
		[PreserveSig]
		HRESULT HandsOffStorage();
	}

	[Guid("00000109-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IPersistStream {
		[PreserveSig]
		int GetClassID(out Guid pClassID);

		/// <summary>
		/// S_OK and S_FALSE are both success codes, so without PreserveSig the distinction between
		/// dirty and clean would be lost. Load, Save and GetSizeMax below throw instead.
		/// </summary>
		[PreserveSig]
		int IsDirty();
		
		void Load([In, MarshalAs(UnmanagedType.Interface)] IStream pstm);
		
		void Save([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);
		
		/// <summary>
		/// The size comes back through a one-element array that the marshaler copies out after the
		/// call.
		/// </summary>
		void GetSizeMax([Out, MarshalAs(UnmanagedType.LPArray)] ULARGE_INTEGER[] pcbSize);
	}

	/// <summary>
	/// IPersistStream's members in stream form, with InitNew appended last, which keeps its slot
	/// after GetSizeMax.
	/// </summary>
	[Guid("7FD52380-4E07-101B-AE2D-08002B2EC713"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IPersistStreamInit {
		[PreserveSig]
		HRESULT GetClassID(out Guid pClassID);
		
		[PreserveSig]
		HRESULT IsDirty();
		
		[PreserveSig]
		HRESULT Load(IStream pstm);
		
		/// <summary>
		/// fClearDirty is a bool that marshals as a four-byte BOOL, the same size as the int flag
		/// in IPersistStream.Save.
		/// </summary>
		[PreserveSig]
		HRESULT Save(IStream pstm, bool fClearDirty);
		
		[PreserveSig]
		HRESULT GetSizeMax(out ULARGE_INTEGER cbSize);
		
		[PreserveSig]
		HRESULT InitNew();
	}

	/// <summary>
	/// Only IsRunning keeps its HRESULT. The other members throw COMException on failure.
	/// </summary>
	[Guid("00000010-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IRunningObjectTable {
		/// <summary>
		/// The cookie written to pdwRegister is the value Revoke and NoteChangeTime need to
		/// identify this registration.
		/// </summary>
		void Register([In] uint grfFlags, [In, MarshalAs(UnmanagedType.IUnknown)] object punkObject, [In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, out uint pdwRegister);
		
		void Revoke([In] uint dwRegister);
		
		/// <summary>
		/// IsRunning reports its answer as S_OK or S_FALSE, so the raw code is returned and
		/// compared by the caller.
		/// </summary>
		[PreserveSig]
		int IsRunning([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName);

		void GetObject([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, [MarshalAs(UnmanagedType.IUnknown)] out object ppunkObject);
		
		void NoteChangeTime([In] uint dwRegister, [In, MarshalAs(UnmanagedType.LPArray)] System.Runtime.InteropServices.ComTypes.FILETIME[] pFileTime);
		
		void GetTimeOfLastChange([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, [Out, MarshalAs(UnmanagedType.LPArray)] System.Runtime.InteropServices.ComTypes.FILETIME[] pFileTime);
		
		void EnumRunning([MarshalAs(UnmanagedType.Interface)] out IEnumMoniker ppenumMoniker);

	}

	[Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface ISequentialStream {
		/// <summary>
		/// SizeParamIndex = 1 makes the marshaler size pv from cb, so cb must not exceed the
		/// array's length. pcbRead can be less than cb when the end of the stream is reached.
		/// </summary>
		void Read([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pv, [In] uint cb, out uint pcbRead);
		
		void Write([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pv, [In] uint cb, out uint pcbWritten);
	}

	/// <summary>
	/// The first two stream methods keep their HRESULT so that callers can test for a missing
	/// stream by its return code. The remaining members throw on failure.
	/// </summary>
	[Guid("0000000B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComConversionLoss, ComImport]
	public interface IStorage {
		[PreserveSig]
		HRESULT CreateStream(string pwcsName, STGM grfMode, uint reserved1, uint reserved2, out IStream ppstm);
		
		[PreserveSig]
		HRESULT OpenStream(string pwcsName, System.IntPtr reserved1, STGM grfMode, uint reserved2, out IStream ppstm);
		
		void CreateStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, [MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
		
		/// <summary>
		/// snbExclude is a raw pointer, so IntPtr.Zero passes a null exclusion list.
		/// </summary>
		void OpenStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgPriority, uint grfMode,
			   [In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.SNB")] IntPtr snbExclude, uint reserved, [MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
		
		void CopyTo(uint ciidExclude, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Guid[] rgiidExclude,
			[In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.SNB")] IntPtr snbExclude, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgDest);
		
		void MoveElementTo([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.Interface)] IStorage pstgDest,
			[In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, uint grfFlags);
		
		void Commit(uint grfCommitFlags);
		
		void Revert();

		void EnumElements(uint reserved1, [In] IntPtr reserved2, uint reserved3, [MarshalAs(UnmanagedType.Interface)] out IEnumSTATSTG ppEnum);
		
		void DestroyElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
		
		void RenameElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
		
		void SetElementTimes([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In, MarshalAs(UnmanagedType.LPArray), ComAliasName("Microsoft.VisualStudio.OLE.Interop.FILETIME")] FILETIME[] pctime,
			[In, MarshalAs(UnmanagedType.LPArray), ComAliasName("Microsoft.VisualStudio.OLE.Interop.FILETIME")] FILETIME[] patime,
			[In, MarshalAs(UnmanagedType.LPArray), ComAliasName("Microsoft.VisualStudio.OLE.Interop.FILETIME")] FILETIME[] pmtime);
		
		void SetClass([In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.REFCLSID")] ref Guid clsid);
		
		void SetStateBits(uint grfStateBits, uint grfMask);
		
		void Stat([Out, MarshalAs(UnmanagedType.LPArray), ComAliasName("Microsoft.VisualStudio.OLE.Interop.STATSTG")] System.Runtime.InteropServices.ComTypes.STATSTG[] pstatstg, uint grfStatFlag);
	}

	[Guid("0000000C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IStream {
		/// <summary>
		/// Read and Write size the buffer from cb in the same way as ISequentialStream, whose two
		/// methods also fill the first two slots here.
		/// </summary>
		void Read([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pv, [In] uint cb, out uint pcbRead);
		
		void Write([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pv, [In] uint cb, out uint pcbWritten);
		
		/// <summary>
		/// dwOrigin selects the seek base: 0 for the start, 1 for the current position, 2 for the
		/// end. For example, Seek(0, 2, out pos) leaves pos at the stream length.
		/// </summary>
		void Seek([In] long iSeek, [In] uint dwOrigin, out long iNewPosition);
		
		void SetSize([In] ULARGE_INTEGER libNewSize);
		
		void CopyTo([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] ULARGE_INTEGER cb, [Out, MarshalAs(UnmanagedType.LPArray)] ULARGE_INTEGER[] pcbRead, [Out, MarshalAs(UnmanagedType.LPArray)] ULARGE_INTEGER[] pcbWritten);
		
		void Commit([In] uint grfCommitFlags);

		void Revert();
		
		void LockRegion([In] ULARGE_INTEGER libOffset, [In] ULARGE_INTEGER cb, [In] uint dwLockType);
		
		void UnlockRegion([In] ULARGE_INTEGER libOffset, [In] ULARGE_INTEGER cb, [In] uint dwLockType);
		
		/// <summary>
		/// STATSTG is passed by reference, so the callee fills the caller's structure in place.
		/// </summary>
		void Stat(ref System.Runtime.InteropServices.ComTypes.STATSTG ss, [In] uint grfStatFlag);
		
		void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
	}

	/// <summary>
	/// Drawing interface whose methods all return HRESULT and take pointer-sized handles as raw
	/// IntPtr values.
	/// </summary>
	[Guid("0000010D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IViewObject {
		/// <summary>
		/// hdcTargetDev, hdcDraw, pvAspect and pfnContinue are passed unmarshaled, so IntPtr.Zero
		/// passes null. Both bounds rectangles go by reference.
		/// </summary>
		[PreserveSig]
		HRESULT Draw(uint dwDrawAspect, int lindex, IntPtr pvAspect, ref DVTARGETDEVICE ptd, IntPtr hdcTargetDev, IntPtr hdcDraw, ref RECTL rcBounds, ref RECTL rcWBounds, IntPtr pfnContinue, int dwContinue);
		
		[PreserveSig]
		HRESULT GetColorSet(uint dwDrawAspect, int lindex, IntPtr pvAspect, ref DVTARGETDEVICE ptd, IntPtr hicTargetDev, out IntPtr ppColorSet);
		
		[PreserveSig]
		HRESULT Freeze(uint dwDrawAspect, int lindex, IntPtr pvAspect, out IntPtr pdwFreeze);
		
		[PreserveSig]
		HRESULT Unfreeze(uint dwFreeze);
		
		[PreserveSig]
		HRESULT SetAdvise(uint aspects, uint ADVF, IAdviseSink pAdvSink);
		
		[PreserveSig]
		HRESULT GetAdvise(out int paspects, out int advf, out IAdviseSink pAdvSink);
	}


}
