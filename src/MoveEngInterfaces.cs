/*
 * Declares the managed side of a COM engine that, going by its method set, selects drives, reads
 * disc state, writes a source to disc and labels what it writes. There are three dual interfaces,
 * each extending the one before, plus a struct and several enums. No member has a managed body:
 * the runtime routes each call to the COM object's vtable slot, or through IDispatch by DispId.
 * Because none is marked PreserveSig, a failing HRESULT is raised as an exception instead of being
 * returned. MoveEng ties the chain to a creatable coclass, so one reference reaches every method.
 */
namespace Interop.MOVESDKLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout with 4-byte packing places the fields in declaration order, and
    /// GetCurrentDiscInfo2 fills them in that order. Reordering or inserting a field shifts the
    /// offset of every field after it. Its four fields match, by name and order, the four separate
    /// ints that GetCurrentDiscInfo returns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct DiscInfo
    {
        /// <summary>
        /// The marshaler copies the integer without checking it, so a value that no MediaType
        /// member names still arrives unchanged and must be handled.
        /// </summary>
        public MediaType nMediaType;
        public int nDiscStatus;
        public UdfVersion nUDFVer;
        /// <summary>
        /// MediaExtraInfo names only the value 1, so a 0 here has no member name and ToString
        /// prints it as "0".
        /// </summary>
        public MediaExtraInfo nExtra;
    }

    /// <summary>
    /// The GUID is the IID the runtime asks QueryInterface for when the COM object is cast to this
    /// type. FDual and FDispatchable allow calls both through vtable slots and through IDispatch.
    /// For that reason the declaration order, which sets the slots, and the DispIds, used by
    /// late-bound calls, must both match the engine. DispIds here run from 1 to 0x17 without gaps.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3A8C1F2E-5029-4A95-84C8-A8BE27323833")]
    public interface IMoveEng
    {
        /// <summary>
        /// InternalCall with the Runtime code type means there is no managed body, and the call
        /// goes straight to this slot on the COM object. The enum argument crosses as its
        /// underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void InitialMoveEngine([In] MoveFormatType nFormatType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void GetAvailableDrives(out int nDriveNumber);
        /// <summary>
        /// The engine returns a BSTR, which the marshaler converts to a managed string and then
        /// frees, so the caller holds nothing native afterwards.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDriveName([In] int nDriveIndex, [MarshalAs(UnmanagedType.BStr)] out string pszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SelectDrive([In] int nDriveIndex, out int nResult);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra);
        /// <summary>
        /// The sink crosses as a COM interface pointer. A managed object passed here is exposed
        /// through a COM callable wrapper and stays reachable while the engine holds a reference to
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetEventSink([In, MarshalAs(UnmanagedType.Interface)] IMoveBurningEvent pEventSink);
        /// <summary>
        /// The path crosses as a null-terminated ANSI string, so characters the system ANSI code
        /// page cannot map are changed in transit. The marshaler passes nLen exactly as given and
        /// does not derive it from the string.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSourceFile([In, MarshalAs(UnmanagedType.LPStr)] string lpcSrcFile, [In] int nLen);
        /// <summary>
        /// Uses the same ANSI marshaling and separately passed length as SetSourceFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetProgarmName([In, MarshalAs(UnmanagedType.LPStr)] string lpcProgName, [In] int nLen);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOption([In] int nOptionFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void SetProfile([In] int nType, [In] int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void InitialMove([In] int hParentWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void BeginMove([In] int nFlag);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AbortMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void ResumeMove([In] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void FinishMove();
        /// <summary>
        /// 0x10 is 16, and together with 20 for GetFreeDiscSpace the mix of hex and decimal
        /// spellings still forms the unbroken run 16 to 23.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        void GetSourceSize(out long pSrcSize);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSourceStartPosition(out long pSourceStartPosition);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSourceCurrentOutputSize(out long pSourceOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void GetEstimatedOutputSize(out long pEstimatedOutputSize);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFreeDiscSpace(out long pFreeDiscSpace);
        /// <summary>
        /// Both results are declared as int, not bool, so the marshaler does no boolean conversion
        /// and the caller decides how to test them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckKeyStatus();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadKeyPatch();
    }

    /// <summary>
    /// COM interop does not carry a managed base interface's vtable slots into a derived ComImport
    /// interface. Every IMoveEng member is therefore declared again here, first and in the same
    /// order, ahead of the seven new members at DispIds 0x18 to 30. Dropping or reordering a
    /// repeated member shifts the slots of all later members, and calls would then reach the wrong
    /// native method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0680051D-ED03-4602-87AF-34BE1776891D")]
    public interface IMoveEng2 : IMoveEng
    {
        /// <summary>
        /// Repeated members keep the DispIds they have in IMoveEng, so a late-bound call by id
        /// reaches the same native method through either interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void InitialMoveEngine([In] MoveFormatType nFormatType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void GetAvailableDrives(out int nDriveNumber);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDriveName([In] int nDriveIndex, [MarshalAs(UnmanagedType.BStr)] out string pszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SelectDrive([In] int nDriveIndex, out int nResult);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetEventSink([In, MarshalAs(UnmanagedType.Interface)] IMoveBurningEvent pEventSink);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSourceFile([In, MarshalAs(UnmanagedType.LPStr)] string lpcSrcFile, [In] int nLen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetProgarmName([In, MarshalAs(UnmanagedType.LPStr)] string lpcProgName, [In] int nLen);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOption([In] int nOptionFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void SetProfile([In] int nType, [In] int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void InitialMove([In] int hParentWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void BeginMove([In] int nFlag);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AbortMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void ResumeMove([In] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void FinishMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        void GetSourceSize(out long pSrcSize);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSourceStartPosition(out long pSourceStartPosition);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSourceCurrentOutputSize(out long pSourceOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void GetEstimatedOutputSize(out long pEstimatedOutputSize);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFreeDiscSpace(out long pFreeDiscSpace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckKeyStatus();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadKeyPatch();
        /// <summary>
        /// This is the first member new to IMoveEng2, and its slot follows DownloadKeyPatch. New
        /// members can only be appended after this block.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void SetThreadPriority([In] int nPriority);
        /// <summary>
        /// Takes the same flag as BeginMove and adds an out result. A failing HRESULT still throws
        /// before lResult can be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void BeginMove2([In] int nFlag, out int lResult);
        /// <summary>
        /// Returned as an unsigned 64-bit value, while GetFreeDiscSpace returns a signed long. C#
        /// has no implicit conversion between ulong and long, so comparing or subtracting the two
        /// needs an explicit cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void GetDiscCapacity(out ulong llDiscSpace);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadEjectDisc([In] int bEject);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetAvailableWriteSpeeds(out int nNumSpeeds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        void GetWritingSpeedInfo([In] int nSpeedIndex, out int nMedia, out int nSpeed, out int nKbps);
        /// <summary>
        /// The struct is filled through an out pointer using DiscInfo's sequential layout, so its
        /// fields arrive typed as enums instead of the plain ints that GetCurrentDiscInfo returns.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentDiscInfo2(out DiscInfo pDiscInformation);
    }

    /// <summary>
    /// This interface repeats all thirty members of IMoveEng2 in the same order, then appends
    /// sixteen new ones at DispIds 0x1f to 0x2e (31 to 46). MoveEng carries the same GUID, so a
    /// cast to MoveEng queries for exactly this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("68692389-C313-40a8-BC7F-E68881967028")]
    public interface IMoveEng3 : IMoveEng2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void InitialMoveEngine([In] MoveFormatType nFormatType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void GetAvailableDrives(out int nDriveNumber);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDriveName([In] int nDriveIndex, [MarshalAs(UnmanagedType.BStr)] out string pszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SelectDrive([In] int nDriveIndex, out int nResult);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetEventSink([In, MarshalAs(UnmanagedType.Interface)] IMoveBurningEvent pEventSink);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSourceFile([In, MarshalAs(UnmanagedType.LPStr)] string lpcSrcFile, [In] int nLen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetProgarmName([In, MarshalAs(UnmanagedType.LPStr)] string lpcProgName, [In] int nLen);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOption([In] int nOptionFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void SetProfile([In] int nType, [In] int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void InitialMove([In] int hParentWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void BeginMove([In] int nFlag);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AbortMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void ResumeMove([In] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void FinishMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        void GetSourceSize(out long pSrcSize);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSourceStartPosition(out long pSourceStartPosition);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSourceCurrentOutputSize(out long pSourceOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void GetEstimatedOutputSize(out long pEstimatedOutputSize);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFreeDiscSpace(out long pFreeDiscSpace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckKeyStatus();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadKeyPatch();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void SetThreadPriority([In] int nPriority);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void BeginMove2([In] int nFlag, out int lResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void GetDiscCapacity(out ulong llDiscSpace);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadEjectDisc([In] int bEject);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetAvailableWriteSpeeds(out int nNumSpeeds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        void GetWritingSpeedInfo([In] int nSpeedIndex, out int nMedia, out int nSpeed, out int nKbps);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCurrentDiscInfo2(out DiscInfo pDiscInformation);
        /// <summary>
        /// nPlaylistId here has the same name and type as the first argument of CreateChapter and
        /// CreatePlayitem.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreatePlaylist(out int nPlaylistId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void CreateChapter([In] int nPlaylistId, [In] int nTimeOffset);
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreatePlayitem([In] int nPlaylistId, [In] int nMarkInTime, [In] int nMarkOutTime, [In] int nAddChapter);
        /// <summary>
        /// GetNumPlaylists, GetNumChapters and GetNumPlayitems each select by a PlaylistType value,
        /// which crosses as its underlying integer, and return a single count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        void GetNumPlaylists([In] PlaylistType nPlaylistType, out int nPlaylists);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNumChapters([In] PlaylistType nPlaylistType, out int nChapters);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNumPlayitems([In] PlaylistType nPlaylistType, out int nPlayitems);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAudioPID([In] int nPid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)]
        void SetAudioDualMonoMode([In] AudioDualMonoMode nDualMonoMode);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSplitPoint([In] int nTimeOffset);
        /// <summary>
        /// Setting the title passes an ANSI char pointer, but GetAsciiTitleName at 0x29 returns a
        /// BSTR. A round trip therefore goes through two different string conversions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        void SetAsciiTitleName([In, MarshalAs(UnmanagedType.LPStr)] string lpcTitleName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        void GetAsciiTitleName([MarshalAs(UnmanagedType.BStr)] out string pszName);
        /// <summary>
        /// Takes a string code together with the title, and GetUserDefinedTitleName returns both
        /// values as a pair, the name as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        void SetUserDefinedTitleName([In] int nStringCode, [In, MarshalAs(UnmanagedType.LPStr)] string lpcTitleName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2b)]
        void GetUserDefinedTitleName(out int nStringCode, [MarshalAs(UnmanagedType.BStr)] out string pszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        void SetChannelNumber([In] int nChNum);
        /// <summary>
        /// Year, month and day are plain ints, as are hour, minute and second in SetRecordedTime,
        /// and nothing on this side checks their ranges before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        void SetRecordedDate([In] int year, [In] int month, [In] int day);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        void SetRecordedTime([In] int hour, [In] int min, [In] int sec);
    }

    /// <summary>
    /// With no explicit values, members are numbered from 0 in declaration order:
    /// LNM_ERROR_CHECK_DISCK_ERROR is 0 and LNM_ERROR_TITLE_OUT_OF_LIMIT is 6. Inserting a member
    /// anywhere except the end renumbers every member after it.
    /// </summary>
    public enum LNM_ERROR_ID
    {
        LNM_ERROR_CHECK_DISCK_ERROR,
        LNM_ERROR_DISC_NOT_SUPPORTED,
        LNM_ERROR_DISC_IS_BAD,
        LNM_ERROR_NO_DISC,
        LNM_ERROR_DISC_NEED_FORMATTED,
        LNM_ERROR_WRITE_PROTECTED,
        LNM_ERROR_TITLE_OUT_OF_LIMIT
    }

    /// <summary>
    /// Explicit values run from 1 to 0x13 (19) without gaps, and the hex spellings from 0x10
    /// continue the decimal run, so LNM_TASK_ABNORMAL_CLOSE is 16. No member is 0, so
    /// default(LNM_EVENT_ID) has no name.
    /// </summary>
    public enum LNM_EVENT_ID
    {
        LNM_FUNCTION_ID = 1,
        LNM_PROGRESS_STEP = 2,
        LNM_TASK_FINISH = 3,
        LNM_HRESULT = 4,
        LNM_DISC_FULL = 5,
        LNM_START_BURN = 6,
        LNM_GRAPH_BUILD_OK = 7,
        LNM_INIT_DISC = 8,
        LNM_INIT_DISC_FAIL = 9,
        LNM_INIT_TITLE_FAIL = 10,
        LNM_FINALIZING_DISC = 11,
        LNM_FINALIZED_DISC = 12,
        LNM_DEADLOCK_RESOLVE = 13,
        LNM_SHOW_SOURCE_ERR_MSG = 14,
        LNM_PROGRESS_SOURCE_POS = 15,
        LNM_TASK_ABNORMAL_CLOSE = 0x10,
        LNM_TASK_USER_ABORT = 0x11,
        LNM_TASK_ENGINE_ABNORMAL_CLOSE = 0x12,
        LNM_DISC_FULL_DETECT = 0x13
    }

    /// <summary>
    /// This enum has a single member and no zero member, which matters wherever DiscInfo.nExtra is
    /// read.
    /// </summary>
    public enum MediaExtraInfo
    {
        media_exinfo_dual_layer = 1
    }

    /// <summary>
    /// Members are numbered implicitly from 0. media_type_unknown is 0, media_type_bd_r is 12
    /// because twelve members precede it, and media_type_no_disc is 16. DiscInfo.nMediaType carries
    /// these numbers, so new members can only be added at the end.
    /// </summary>
    public enum MediaType
    {
        media_type_unknown,
        media_type_cd_r,
        media_type_cd_rw,
        media_type_dvd_dash_r,
        media_type_dvd_dash_rw,
        media_type_dvd_plus_r,
        media_type_dvd_plus_rw,
        media_type_dvd_ram,
        media_type_rom,
        media_type_dvd_dash_r_dl,
        media_type_dvd_dash_r_dl_lj,
        media_type_dvd_plus_r_dl,
        media_type_bd_r,
        media_type_bd_re,
        media_type_hddvd_r,
        media_type_hddvd_rw,
        media_type_no_disc
    }

    /// <summary>
    /// The values are explicit, so the descending declaration order has no effect: GOOD is 1, FAIR
    /// is 2 and FINE is 3. No member is 0, so an unset variable of this type holds an unnamed
    /// value.
    /// </summary>
    public enum MoveDVDProfile
    {
        SPAN_PROFILE_FINE = 3,
        SPAN_PROFILE_FAIR = 2,
        SPAN_PROFILE_GOOD = 1
    }

    /// <summary>
    /// The values are implicit: SpanProfileDefined is 0 and SpanProfileLinear is 1.
    /// </summary>
    public enum MoveDVDProfileType
    {
        SpanProfileDefined,
        SpanProfileLinear
    }

    /// <summary>
    /// The CoClass attribute lets C# compile new MoveEng() as creation of MoveEngClass, cast to
    /// this interface. Because the GUID is IMoveEng3's, that cast is a QueryInterface for
    /// IMoveEng3, so the engine needs no separate interface for MoveEng. The empty body adds no
    /// members and only joins IMoveEng3 with _IMoveEngEvents_Event.
    /// </summary>
    [ComImport, Guid("68692389-C313-40a8-BC7F-E68881967028"), CoClass(typeof(MoveEngClass))]
    public interface MoveEng : IMoveEng3, _IMoveEngEvents_Event
    {
    }
}
