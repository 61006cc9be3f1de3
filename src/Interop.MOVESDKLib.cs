using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Interop.MOVESDKLib
{
    /// <summary>
    /// ''' Interface to send burning progress to your application by using event callback
    /// '''
    /// </summary>
    [ComImport()]
    [Guid("96E2132B-7499-43D4-85CD-C791344D8A71")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IMoveEngEvents
    {

        /// <summary>
        /// ''' Receives burning progress after calling MOVESDKLib::MoveEng.InitialMove() successfully.
        /// ''' The time interver of progress event is about 1 second.
        /// '''
        /// ''' nEventId	[in]: Event message ID; it contains one of the following value and events:
        /// '''				EVENT_DONE_PROCESS:   Update of burning progress.
        /// '''				EVENT_BURN_COMPLETED: Always callback this event to tell the completion of one burning job.
        /// '''
        /// ''' nParam1		[in]: When nEventId == EVENT_DONE_PROCESS, it denotes the numbers of megabytes completed. 
        /// ''' 
        /// ''' nParam2		[in]: When nEventId == EVENT_DONE_PROCESS, it denotes the percentage of progress. 
        /// '''
        /// ''' pbAbort		[out]: If you want to abort the writing, set *pbAbort to TRUE.
        /// '''
        /// ''' Note 1: Writing progress may be updated every 3 seconds due to platform performance.
        /// ''' Note 2: Progress percentage is reserved to 2 decimal digits.  Please  * 100 for values of "nParam2"
        /// ''' Note 3: For one-click backup case, you'll receive a EVENT_ERROR_BURN_FAIL message under specific condition;
        /// '''		 How to repair this problem? Please pb2ntsc or pb2pal your files.
        /// '''
        /// </summary>
        [DispId(0x1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnEvent([In()] int nEventId, [In()] int nParam1, [In()] double nParam2, out int pbAbort);
    }

    /// <summary>
    /// ''' Application specified callback that MOVESDKLib.MoveEng.SetEventSink() takes;
    /// ''' it receives the same burning events as _IMoveEngEvents.OnEvent.
    /// '''
    /// </summary>
    [ComImport()]
    [Guid("7009A24E-6658-4A90-86D5-CFB0F0DCD3AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMoveBurningEvent
    {
        /// <summary>
        /// IMoveBurningEvent is an IUnknown interface, so the engine calls OnEvent by vtable slot,
        /// not by DispId. Its place as the first member after IUnknown's methods, and its parameter
        /// list, fix the slot the engine calls. A member declared before it would shift that slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnEvent([In()] int nEventId, [In()] int nParam1, [In()] double nParam2, out int pbAbort);
    }

    /// <summary>
    /// ''' The events of _IMoveEngEvents as .NET events; the runtime subscribes a handler
    /// ''' to the engine's connection point through _IMoveEngEvents_EventProvider.
    /// '''
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_IMoveEngEvents), typeof(_IMoveEngEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IMoveEngEvents_Event
    {
        /// <summary>
        /// ComEventInterface makes the runtime send add and remove of this event on MoveEngClass to
        /// an _IMoveEngEvents_EventProvider built on the engine object.
        /// </summary>
        event _IMoveEngEvents_OnEventEventHandler OnEvent;
    }

    /// <summary>
    /// ''' Advises one _IMoveEngEvents_SinkHelper on the engine's connection point
    /// ''' for each handler added, and unadvises it when the handler is removed.
    /// '''
    /// </summary>
    internal sealed class _IMoveEngEvents_EventProvider : _IMoveEngEvents_Event, IDisposable
    {
        private readonly IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds exactly the sinks currently advised, each with its cookie. It doubles as the lock
        /// object.
        /// </summary>
        private readonly List<_IMoveEngEvents_SinkHelper> m_aEventSinkHelpers = new List<_IMoveEngEvents_SinkHelper>();
        /// <summary>
        /// Null until the first handler is added, and never reset after that.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast throws InvalidCastException here if the object does not implement
        /// IConnectionPointContainer, before any handler is added. No connection point is looked up
        /// until the first add.
        /// </summary>
        public _IMoveEngEvents_EventProvider(object pointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
        }

        public event _IMoveEngEvents_OnEventEventHandler OnEvent
        {
            add
            {
                // The list is the one lock object for add, remove and Dispose. The lazy lookup of
                // m_ConnectionPoint, the Advise and Unadvise calls, and the list changes therefore
                // never interleave between threads. The lock is not held while the engine calls a
                // sink.
                lock (m_aEventSinkHelpers)
                {
                    // The connection point is looked up once, on the first add, and then kept for
                    // the provider's lifetime.
                    if (m_ConnectionPoint == null)
                    {
                        // The IID comes from the Guid attribute on _IMoveEngEvents. It is copied
                        // into a local because FindConnectionPoint takes it by ref, and a property
                        // value cannot be passed by ref.
                        Guid iid = typeof(_IMoveEngEvents).GUID;
                        m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
                    }
                    // Each handler gets its own sink rather than sharing one, so each has its own
                    // cookie and can be unadvised on its own.
                    _IMoveEngEvents_SinkHelper sink = new _IMoveEngEvents_SinkHelper(value);
                    // Advise runs before the sink is listed, and it fills m_dwCookie through the
                    // out argument. So every sink in the list carries a cookie the engine issued.
                    // If Advise throws, the sink is never listed, and neither remove nor Dispose
                    // will try to unadvise it.
                    m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
                    m_aEventSinkHelpers.Add(sink);
                }
            }
            remove
            {
                lock (m_aEventSinkHelpers)
                {
                    // Delegate == compares the target and method, so a new delegate built from the
                    // same method on the same object still finds the sink. Find returns the first
                    // match. A handler added twice has two sinks with separate cookies, and each
                    // remove drops one of them, earliest first.
                    _IMoveEngEvents_SinkHelper sink = m_aEventSinkHelpers.Find(s => s.m_OnEventDelegate == value);
                    // A handler that was never added, or is already gone, ends here without any
                    // call to the engine. This also keeps remove away from m_ConnectionPoint while
                    // it is still null because no handler was ever added.
                    if (sink == null)
                        return;
                    // Unadvise comes before the sink leaves the list. If the engine call throws,
                    // the sink and its cookie stay listed and Dispose will try them again.
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    m_aEventSinkHelpers.Remove(sink);
                }
            }
        }

        /// <summary>
        /// Unadvises every listed sink under the same lock that add and remove take.
        /// </summary>
        public void Dispose()
        {
            lock (m_aEventSinkHelpers)
            {
                // With no sinks listed, the loop never reads m_ConnectionPoint, so Dispose on a
                // provider that never had a handler does nothing. If one Unadvise throws, the loop
                // stops there, Clear is not reached, and the sinks not yet done stay listed.
                foreach (_IMoveEngEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // Only the list is cleared. The container and m_ConnectionPoint are kept, so a
                // handler added after Dispose is advised on the same connection point without
                // another lookup.
                m_aEventSinkHelpers.Clear();
            }
        }
    }

    /// <summary>
    /// ''' The sink advised on the engine's connection point: passes each OnEvent to its handler,
    /// ''' and pbAbort back from it.
    /// '''
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IMoveEngEvents_SinkHelper : _IMoveEngEvents
    {
        /// <summary>
        /// Set once in the constructor. Remove finds the sink by comparing this field with the
        /// handler it is given.
        /// </summary>
        public _IMoveEngEvents_OnEventEventHandler m_OnEventDelegate;
        /// <summary>
        /// Filled by IConnectionPoint.Advise through an out argument, which is why this is a field:
        /// a property cannot be passed as out. Unadvise needs this same value to detach the sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly creates sinks; the provider makes one for each handler
        /// added.
        /// </summary>
        internal _IMoveEngEvents_SinkHelper(_IMoveEngEvents_OnEventEventHandler handler)
        {
            m_OnEventDelegate = handler;
        }

        /// <summary>
        /// Reached by the engine through the _IMoveEngEvents dispatch interface.
        /// ClassInterfaceType.None on this class means that interface is the only one COM sees.
        /// </summary>
        public void OnEvent(int nEventId, int nParam1, double nParam2, out int pbAbort)
        {
            // pbAbort is an out parameter, so the handler must assign it before returning.
            // Whatever it assigns goes straight back to the engine, where TRUE asks to abort the
            // writing.
            m_OnEventDelegate(nEventId, nParam1, nParam2, out pbAbort);
        }
    }

    [ComImport()]
    [Guid("9014E849-0E79-434C-8B6E-AEBF1B9F5E1F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Interop.MOVESDKLib._IMoveEngEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class MoveEngClass : IMoveEng3, MoveEng, _IMoveEngEvents_Event, IMoveEng, IMoveEng2
    {

        /// <summary>
        /// '''	Setup engine
        /// </summary>
        [DispId(0x1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InitialMoveEngine([In()] MoveFormatType nFormatType);
        /// <summary>
        /// nDriveNumber is a count. The indexes for GetDriveName and SelectDrive run from 0 to
        /// nDriveNumber - 1; for example, 2 drives give indexes 0 and 1.
        /// </summary>
        [DispId(0x2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetAvailableDrives(out int nDriveNumber);

        /// <summary>
        /// '''	Return drive name with index [starting from 0]
        /// </summary>
        [DispId(0x3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetDriveName([In()] int nDriveIndex, [MarshalAs(UnmanagedType.BStr)] out string pszName);

        /// <summary>
        /// '''	Select drive by specifying nDriveIndex obtained from MOVESDKLib.MoveEng.GetAvailableDrives(). [Starting from 0]
        /// '''	
        /// '''	nDriveIndex		[in]: Index of drive. 
        /// '''	nResult			[out]: Return value of API. 
        /// '''				0: Success.  
        /// '''				1: Driver failed.
        /// '''				2: Hardware failed.
        /// '''				3: Code procedure failure. 
        /// '''				4: Disc is empty, you need to insert new disc.
        /// </summary>
        [DispId(0x4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SelectDrive([In()] int nDriveIndex, out int nResult);

        /// <summary>
        /// '''	Obtain media type and status of current disc.
        /// '''	
        /// '''	nMediaType	[out]: Media type. Possible values are:  
        /// '''		MEDIA_DVD     	1
        /// '''		MEDIA_CD      	2
        /// '''		MEDIA_CDROM   	3
        /// '''		MEDIA_DVDROM  	4
        /// '''		MEDIA_DVDRW   	5
        /// '''		MEDIA_DVDPR   	6
        /// '''		MEDIA_DVDRAM  	7
        /// '''		MEDIA_BDROM   	8
        /// '''		MEDIA_BDRE		9
        /// '''
        /// '''	nDiscStatus	[out]: Disc status. Possible values are:  
        /// '''		STATUS_BLANK       	1
        /// '''		STATUS_APPENDABLE  	2
        /// '''		STATUS_COMPLETE    	3     
        /// '''
        /// '''	nUDFVer		[out]: UDF version. Possible values are:  
        /// '''		UDF_VER_UNKNOW      0
        /// '''		UDF_VER_01_02       1
        /// '''		UDF_VER_01_50       2
        /// '''		UDF_VER_02_00       3
        /// '''		UDF_VER_02_01       4
        /// '''		UDF_VER_02_50       5
        /// '''		UDF_VER_02_60       6
        /// '''
        /// '''	nExtra		[out]: not used. 
        /// </summary>
        [DispId(0x5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra);

        /// <summary>
        /// '''	Get connection point subobject 
        /// '''	
        /// '''	pEventSink	[in]: A point to application specified callback OnEvent
        /// </summary>
        [DispId(0x6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetEventSink([In(), MarshalAs(UnmanagedType.Interface)] IMoveBurningEvent pEventSink);

        /// <summary>
        /// '''	Specify burning source
        /// '''	
        /// '''	lpcSrcFile	[in]: Path of burning source file with FULL PATH AND ASCII ONLY
        /// '''	nLen		[in]: Length of source file name with FULL PATH AND ASCII ONLY
        /// </summary>
        [DispId(0x7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetSourceFile([In(), MarshalAs(UnmanagedType.LPStr)] string lpcSrcFile, [In()] int nLen);

        /// <summary>
        /// '''	Use to assign menu name of validated DVD disc.
        /// '''	
        /// '''	lpcProgName	[in]: Application specified menu name to show on burned disc.
        /// '''	nLen		[in]: Length of playback menu name.
        /// </summary>
        [DispId(0x8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetProgarmName([In(), MarshalAs(UnmanagedType.LPStr)] string lpcProgName, [In()] int nLen);
        [DispId(0x9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetOption([In()] int nOptionFlag);

        /// <summary>
        /// '''	nType	[in]: Video-to-burn type. PROFILE_TYPE_AVC = 1 or PROFILE_TYPE_M2TS = 2
        /// '''	nBitRate	[in]: Video-to-burn bitrate. 2 to 27
        /// </summary>
        [DispId(0xA)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetProfile([In()] int nType, [In()] int nBitRate);

        /// <summary>
        /// '''	Initialize burning engine after selecting/specifying drive, disc, souce file parameters.
        /// '''
        /// '''	hParentWnd	[in]: Specify parent window handle of application.
        /// '''			Set to NULL to indicate the determination by engine to pop-up message box or not. 
        /// '''			Set to NOT NULL to indicate no message box popped up and pass EVENT_ERROR_BURN_FAIL to engine.
        /// </summary>
        [DispId(0xB)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InitialMove([In()] int hParentWnd);

        /// <summary>
        /// '''	Start burning. If burning job is successful, a writing progress event will callback per second.  
        /// '''	It will finish successfully with a progress event where nParam==SOURCE_SIZE_END.	
        /// '''	If burning job is unsuccessful, a MOVESDKLib._IMoveEngEvents::OnEvent() error event 
        /// '''	will callback to indicate errors of program, hardware, or user action.
        /// '''
        /// '''	nFlag	[in]: It controls modes of writing and validation.
        /// '''		Use WRITE_ONLY to do write-only and allow PC to idle while burning.
        /// '''		Use WRITE_IMD to insert "internal memory device" that is safer and faster than writing-only.
        /// '''		Use VALIDATE_ONLY to do validation-only; please make sure the disc is not blank or unaccessible.
        /// </summary>
        [DispId(0xC)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BeginMove([In()] int nFlag);

        /// <summary>
        /// '''	Abort all writing/validation. 
        /// '''	This function will not return immediately but until the core thread stop entirely.
        /// '''	Note: You may often use this function when drive would be disconnected during burning.
        /// </summary>
        [DispId(0xD)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AbortMove();

        /// <summary>
        /// '''	Use to pause and resume writing when drive raise suspend alert.
        /// '''	
        /// '''	nFlag	[in]: item for writing/validation
        /// '''			To stop writing, use PAUSE_WRITE.
        /// '''			To resume writing, use RESUME_WRITE.
        /// '''			To stop writing, use PAUSE_VALIDATE.
        /// '''			To resume writing, use RESUME_VALIDATE.
        /// </summary>
        [DispId(0xE)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResumeMove([In()] int nFlag);

        /// <summary>
        /// '''	Finish and release all writing/validation jobs.
        /// </summary>
        [DispId(0xF)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void FinishMove();

        /// <summary>
        /// '''	Return source size in megabytes [defined as 1024 x 1024 byte]
        /// '''	
        /// '''	pSrcSize	[out]: Size of source file in MB.
        /// </summary>
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetSourceSize(out long pSrcSize);

        /// <summary>
        /// '''	Return source size consumed by burning in megabytes [1024 x 1024 bytes] from start.
        /// '''	
        /// '''	pSourceStartPosition [out]: Start position of source file in MB. 
        /// </summary>
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetSourceStartPosition(out long pSourceStartPosition);

        /// <summary>
        /// '''	Return source size consumed by burning in megabytes [1024 x 1024 bytes]
        /// '''
        /// '''	pSourceOutputSize	[out]: Size in MB of source file outputted by burning.
        /// </summary>
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetSourceCurrentOutputSize(out long pSourceOutputSize);

        /// <summary>
        /// '''	Return source size estimated for output in megabytes [1024 x 1024 bytes]
        /// '''
        /// '''	pEstimatedOutputSize	[out]: Size in MB estimated to used in burned disc.
        /// </summary>
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetEstimatedOutputSize(out long pEstimatedOutputSize);

        /// <summary>
        /// '''	Return remaining disc space in megabytes [1024 x 1024 bytes]
        /// '''	
        /// '''	pFreeDiscSpace		[out]: Size of remaining space of burned disc in MB.
        /// </summary>
        [DispId(0x14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetFreeDiscSpace(out long pFreeDiscSpace);

        /// <summary>
        /// '''	Check whether current disc need format
        /// '''	
        /// '''	pbNeedFormat		[out]: Whether a disc to be burned needs formatting
        /// </summary>
        /// <param name="pbIsFormattable">[out]: Whether a disc can be formatted</param>
        [DispId(0x15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable);

        /// <summary>
        /// '''	Check if a hardware has already burned with MOVE authentication key
        /// </summary>
        [DispId(0x16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CheckKeyStatus();

        /// <summary>
        /// '''	Burn the MOVE authentication key into a hardware
        /// </summary>
        [DispId(0x17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DownloadKeyPatch();

        /// <summary>
        /// '''	Change thread priority in controlling burning speed
        /// '''
        /// '''	nPriority :  This value determines how fast burning is execuated; the smaller value (zero is required),
        /// '''	the fatser burning job would be. [Usually speedup is about less than 5 percent.]
        /// '''	Note: You can set this value to 0 if you need the burning speed is faster. It may occur some screen 
        /// '''	blurring that will end after burning is done.    
        /// </summary>
        [DispId(0x18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetThreadPriority([In()] int nPriority);

        /// <summary>
        /// '''	Start burning. If burning job is successful, a writing progress event will callback per second.  
        /// '''	It will finish successfully with a progress event where nParam==SOURCE_SIZE_END.	
        /// '''	If burning job is unsuccessful, a MOVESDKLib._IMoveEngEvents::OnEvent() error event 
        /// '''	will callback to indicate errors of program, hardware, or user action.
        /// '''
        /// '''	nFlag	[in]: It controls modes of writing and validation.
        /// '''		Use WRITE_ONLY to do write-only and allow PC to idle while burning.
        /// '''		Use WRITE_IMD to insert "internal memory device" that is safer and faster than writing-only.
        /// '''		Use VALIDATE_ONLY to do validation-only; please make sure the disc is not blank or unaccessible.
        /// '''	lResult	[out]: While MoveEng.BeginMove returns FALSE, you can check "lResult" for more information:
        /// '''		0:SUCCESS, 1:DeviceWriteFail, 2:DriveMissing, 3:OpcFail, 4:HighRentFail, 
        /// '''		5:LowRentFail, 6:FileSystemFail, 7:InternalBufferFail, 8:DataFormatFail, 9:CorruptDisc, 
        /// '''		10:TrayOpen, 11:UserAbort, 12:ExFatFormatFail_DiscTooLarge
        /// '''
        /// '''		ex. To check if drive ejects because user open tray.
        /// '''			long nResult = 0;
        /// '''			if( m_engBurn.MoveEng2.BeginMove2( WRITE_ONLY, nResult ) == 0 && nResult == TRAY_OPEN )
        /// '''			{
        /// '''			    ::MessageBox(_T("Drive tray opens, please insert another disc."));
        /// '''			}
        /// </summary>
        [DispId(0x19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BeginMove2([In()] int nFlag, out int lResult);

        /// <summary>
        /// '''	Return total disc capacity in megabytes [1024 x 1024 bytes]
        /// '''	
        /// '''	llDiscSpace	[out]: Size in MB is equal to nTrackCapacity.
        /// '''	For example, a BD-RE with 25gb capacity:
        /// '''	when called before BD formatted, llDiscSpace is	22500
        /// '''	when called after BD formatted, llDiscSpace is		23634
        /// </summary>
        [DispId(0x1A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetDiscCapacity(out ulong llDiscSpace);

        /// <summary>
        /// '''	Stop writing/validation, then eject or load disc from drive
        /// '''	
        /// '''	bEject	[in]: Specify whether to eject or load disc
        /// '''			 Set to TRUE to eject disc from drive.
        /// '''			 Set to FALSE to load disc from drive.
        /// '''	Note: Call it before or after calling MoveEng.FinishMove() or MoveEng.AbortMove().
        /// </summary>
        [DispId(0x1B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadEjectDisc([In()] int bEject);

        /// <summary>
        /// '''	Return the total number of writing speed supported by a burner
        /// '''	
        /// '''	nNumSpeeds     [out]: total number of speed supported
        /// '''		x. A BDR drive reture 0~9 to indicate 10 speeds supported by the drive.
        /// '''		
        /// '''	Please call MOVESDKLib.MoveEng.SelectDrive() to specify the drive and disc 
        /// '''	before calling this function
        /// </summary>
        [DispId(0x1C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetAvailableWriteSpeeds(out int nNumSpeeds);

        /// <summary>
        /// '''	Return the drive's writing speed, which is based on the index obtained by 
        /// '''	calling MOVESDKLib.MoveEng.GetAvailableWriteSpeeds().
        /// '''	
        /// '''	nMedia   [out] : It contains 10 media type This value are defined in BurningFlag.h file.
        /// '''		0 for unknown media, 1 for DVD-R, 2 for DVD-RW, 3 for DVD+R,4 for DVD+RW,
        /// '''		5 for DVD-RAM, 6 for DVD-ROM, 7 for BD-ROM, 8 for BD-R, 9 for BD-RE
        /// '''	
        /// '''     nSpeed   [out] : The raw writing speed value.
        /// '''		Let's assume the phisical WRITING SPEED of a DVD-Video is 4X,
        /// '''		then the nSpeed we retrun is 74.
        /// '''		If it's a 8x bd-re, the nSpeed is 716.
        /// '''	Hence, you have to divide this value by 18 to get the "integer" correct value,
        /// '''	but, the decimal parts have a little bit bias. For example:
        /// '''	BD-RE's maximun speed is 8.466x, but the actual speed is displayed as 716.
        /// '''	BD-R's maximun speed is 8.466x, but the actual speed is displayed as 716.
        /// '''	DVD+R's maximun speed is 7.872x, but the actual speed is displayed as 616.  
        /// '''
        /// '''     nKbps     [out] : kilobytes/sec writing speed
        /// '''	The framework will return THE PHYSICAL VALUE, the actually kilobytes of data per 
        /// '''	second that is able to be written into a certain kind of media that is corresponding 
        /// '''	to the writing multiplier. (The xX speed)
        /// '''	Here is a list of multiplier and their corresponding kilo-bytes per second for you 
        /// '''	to reference.
        /// '''	x	DVD-ROM	DVD-Video		CD-ROM		CD-DA		BD		BD-ROM
        /// '''	0			674; //752			176.4;		150;		7,600;	13,125;
        /// '''	1	1,385;	1,321;	1385;	150;		176.4;		10,989;	19,688;
        /// '''	2	2,770;	2,642;	2770;	300;		352.8;		21,979;	39,375;
        /// '''	4	5,540;	5,284;	5540;	600;		705.6;		43,958;	78,750;
        /// '''	6	8,310;	7,926;	8310;	900;		1058.4;	65,938;	118,125;
        /// '''	8	11,080;	10,568;	11080;	1,200;	1411.2;	87,917;	157,500;
        /// '''	10	13,850;	13,210;	13850;	1,500;	1764;		109,896;
        /// '''	12	16,620;	15,852;	16620;	1,800;	2116.8;	131,875;
        /// '''	14		18,494		2,100;	2469.6;	153,854;
        /// '''	16	22,160;	21,136;	22160;	2,400;	2822.4;	175,833;
        /// '''
        /// '''	Note: For BD and BD-ROM media, multiple speeds should be divided by 18 math.floor()
        /// '''	  x12 BD  = (8.4166... X 300 X 8) / (18) = 131,875 KB/s
        /// '''	  x12 DVD = (1.385 X 150 X 12) = 16,620 KB/s
        /// '''
        /// '''	  We aren't sure of 8x100 and the high speed old drives will change everytime
        /// '''	  so we don't suggest you to support these kind of high speed drives!!
        /// '''	  Refer MMC-6 specfications:
        /// '''	  1 X DVD     = 1350 KB/s
        /// '''	  1 X DVD-Video = 1321 KB/s
        /// '''	  1 X CD    = 150 KB/s
        /// '''	  1 X CD-DA = 176.4 KB/s
        /// '''	  1 X BD    = 8400 / 18 = 466.666... KB/s
        /// '''	 6x DVD = 8166
        /// '''	 4x DVD = 5632
        /// '''	 2x DVD = 2760   -> 5521
        /// '''	 16x DVD= 22080  -> 27807... rounded to -> 5543
        /// '''
        /// '''	 NOTES
        /// '''	  (1) DVD-Video 1x == 1,321 KB/s, set in burner firmeware.
        /// '''	  (2) BD - Real speed is 18 times of x (for 8x BD, it's 144) on Burner Utility especially!!
        /// '''		  
        /// '''	Please call MOVESDKLib.MoveEng.SelectDrive() to specify the drive and disc 
        /// '''	before calling this function
        /// </summary>
        [DispId(0x1D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetWritingSpeedInfo([In()] int nSpeedIndex, out int nMedia, out int nSpeed, out int nKbps);

        /// <summary>
        /// '''	Return current disc information
        /// '''	
        /// '''	pDiscInformation	[out]: Same as cmsSource
        /// '''
        /// '''	Please call MOVESDKLib.MoveEng.SelectDrive() to specify the drive and disc 
        /// '''	before calling this function.
        /// </summary>
        [DispId(0x1E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetCurrentDiscInfo2(out DiscInfo pDiscInformation);

        /// <summary>
        /// '''	Creates a new BDAV playlist.
        /// '''	After burning, there will be a folder named "PLAYLIST0000x" created
        /// '''	for you in the burned disc / AACS folder.
        /// '''	
        /// '''	nPlaylistId			[out]: the return value is created playlist id.
        /// </summary>
        [DispId(0x1F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CreatePlaylist(out int nPlaylistId);

        /// <summary>
        /// '''	Creates a new BDAV chapter. If there are chapters in the playlist, the start
        /// '''	position of playlist is automatically added as the first chapter by SDK.
        /// '''	
        /// '''	nPlaylistId		[in]: the value is created by calling CreatePlaylist()
        /// '''	nTimeOffset		[in]: offset time of chapter, in milliseconds. For example,
        /// '''						If you want to make a chapter +5.123 seconds, you pass 5123.
        /// </summary>
        [DispId(0x20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CreateChapter([In()] int nPlaylistId, [In()] int nTimeOffset);

        /// <summary>
        /// '''	Creates a new BDAV playitem. If the added playlist is the first time, the start 
        /// '''	position of playlist is automatically added as a chapter by SDK. 
        /// '''	
        /// '''	nPlaylistId		[in]: the value is created by calling CreatePlaylist()
        /// '''	nMarkInTime		[in]: start position, in milliseconds
        /// '''	nMarkOutTime	[in]: end position, in milliseconds
        /// '''	nAddChapter		[in]: if the value is 1, the start position is added as a chapter.
        /// '''						If the value is 0, no chapter is added. 
        /// '''
        /// '''	Note: If one playlist has more than 999 playitems or 999 chapters, 
        /// '''	dual playlists will be automatically created in the same folder and burned 
        /// '''	if one operation more than 999 playitems or 999 chapters added.
        /// </summary>
        [DispId(0x21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CreatePlayitem([In()] int nPlaylistId, [In()] int nMarkInTime, [In()] int nMarkOutTime, [In()] int nAddChapter);

        /// <summary>
        /// '''	Use to get the number of BDAV real or vitrual playlists information, 
        /// '''	after calling Buring::SetSourceFile() with a valid stream file.
        /// '''	After burning, there will be one or more folder (s) named
        /// '''	"PLAYLIST0000x"created for you in the burned disc / AACS folder.
        /// '''	
        /// '''	nPlaylistType	 [in]: [in]: Can be PLS_Real to get the real playlist, 
        /// '''						or PLS_Virtual to get vritual playlist.
        /// '''	nPlaylists		 [out]: the number of dual playlists
        /// '''
        /// '''	Note: If one playlist has more than 999 playitems or 999 chapters, 
        /// '''	dual playlists will be automatically created in the same folder and burned 
        /// '''	if one operation more than 999 playitems or 999 chapters added.
        /// </summary>
        [DispId(0x22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNumPlaylists([In()] PlaylistType nPlaylistType, out int nPlaylists);

        /// <summary>
        /// '''	Use to get the number of BDAV chapters information, so you can judge
        /// '''	the playlist should be divided or not.
        /// '''	
        /// '''	nPlaylistType	 [in]: Can be PLS_Real or PLS_Virtual
        /// '''	nChapters		 [out]: the number of chapters in one playlist.
        /// </summary>
        [DispId(0x23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNumChapters([In()] PlaylistType nPlaylistType, out int nChapters);

        /// <summary>
        /// '''	Use to get the number of BDAV chapters information, so you can judge
        /// '''	the playlist should be divided or not.
        /// '''	
        /// '''	nPlaylistType	 [in]: Can be PLS_Real or PLS_Virtual
        /// '''	nPlayitems		 [out]: the number of playitems in one playlist.
        /// </summary>
        [DispId(0x24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNumPlayitems([In()] PlaylistType nPlaylistType, out int nPlayitems);

        /// <summary>
        /// '''	Specify the PID of audio which will be added to the soundtrack.
        /// '''	
        /// '''	nPid			[in]: The Pid value of audio for the soundtrack.
        /// '''						If nPid = 0, the default audio will be chosen by SDK.
        /// '''	Note: If the ac3 stream has Pid, and you didn't call this function, SDK
        /// '''	will not include this AC3 stream, so the soundtrack will be blank.
        /// '''	If the audio has more than 5.1 channels, only 5 channels are include by SDK.
        /// </summary>
        [DispId(0x25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAudioPID([In()] int nPid);

        /// <summary>
        /// '''	Specify the audio dual mono mode for dual mono audio. If it is a signle mono,
        /// '''	please don't call.
        /// '''	
        /// '''	nDualMonoMode	 [in]: mode
        /// '''						NONE_AUDIO_MODE: No audio, the soundtrack will be blank.
        /// '''						LEFT_AUDIO_MODE: only left mono audio
        /// '''						RIGHT_AUDIO_MODE: only right mono audio
        /// '''						STEREO_AUDIO_MODE: left + right stereo audio
        /// '''	Note: Please call this function before SetSourceFile().
        /// </summary>
        [DispId(0x26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAudioDualMonoMode([In()] AudioDualMonoMode nDualMonoMode);

        /// <summary>
        /// '''	Specify the split point of a TV Record Stream file.
        /// '''	
        /// '''	nTimeOffset		[in]: offset time of chapter, in milliseconds. For example,
        /// '''						If you want to make a split point +5.123 seconds, you pass 5123,
        /// '''						and the first 5.123 seconds contents will be removed.
        /// '''						If you want to make a split point -5.123 seconds, you only need
        /// '''						call set pass 0. MOVESDKLib will not check this, please do it
        /// '''						by your self.
        /// </summary>
        [DispId(0x27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetSplitPoint([In()] int nTimeOffset);

        /// <summary>
        /// '''	Specify the playlist name when coping other playlist name
        /// '''	
        /// '''	lpcTitleName		[in]: Title name
        /// '''	
        /// '''	Note: If playlist created by ourselves, please don't call this function
        /// '''	and MOVESDKLib will auto generate the playlist name, like PlayList0001,
        /// '''	PlayList0002, and so on.
        /// </summary>
        [DispId(0x28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAsciiTitleName([In(), MarshalAs(UnmanagedType.LPStr)] string lpcTitleName);

        /// <summary>
        /// '''	Get the playlist name when coping other playlist name
        /// '''	
        /// '''	pszName		[out]: Title name
        /// </summary>
        [DispId(0x29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetAsciiTitleName([MarshalAs(UnmanagedType.BStr)] out string pszName);

        /// <summary>
        /// '''	Specify the title of playlist
        /// '''	
        /// '''	nStringCode		[in]: Character code of japanese or english
        /// '''	lpcTitleName	[in]: Title name
        /// '''	
        /// '''	Note: If playlist created by ourselves, please don't call this function
        /// '''			and MOVESDKLib will auto generate the playlist name
        /// </summary>
        [DispId(0x2A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetUserDefinedTitleName([In()] int nStringCode, [In(), MarshalAs(UnmanagedType.LPStr)] string lpcTitleName);

        /// <summary>
        /// '''	Get the title name of playlist
        /// '''	
        /// '''	nStringCode		[out]: Character code of japanese or english
        /// '''	pszName			[out]: Title name
        /// </summary>
        [DispId(0x2B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetUserDefinedTitleName(out int nStringCode, [MarshalAs(UnmanagedType.BStr)] out string pszName);

        /// <summary>
        /// '''	Specify the channel number of channels
        /// '''	
        /// '''	nChNum		[in]: Channel number
        /// '''	
        /// '''	Note: If playlist created by ourselves, please don't call this function
        /// '''			and MOVESDKLib will not include channel number info
        /// </summary>
        [DispId(0x2C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetChannelNumber([In()] int nChNum);

        /// <summary>
        /// '''	Specify the record date of channels
        /// '''	
        /// '''		(nYear / nMonth / nDay) is from 0000 / 00 / 00 to 9999 / 12 / 31
        /// '''	
        /// '''	Note: If playlist created by ourselves, please don't call this function
        /// '''			and MOVESDKLib will not include recorded date info.
        /// </summary>
        [DispId(0x2D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetRecordedDate([In()] int year, [In()] int month, [In()] int day);

        /// <summary>
        /// '''	Specify the record time of channels
        /// '''	
        /// '''		(nHour / nMin / nSec) is from 00 / 00 / 00 to 23 / 59 / 59
        /// '''	
        /// '''	Note: If playlist created by ourselves, please don't call this function
        /// '''			and MOVESDKLib will not include recorded time info.
        /// </summary>
        [DispId(0x2E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetRecordedTime([In()] int hour, [In()] int min, [In()] int sec);

        /// <summary>
        /// '''	Burning events of _IMoveEngEvents; the runtime hands each handler to _IMoveEngEvents_EventProvider.
        /// </summary>
        public virtual extern event _IMoveEngEvents_OnEventEventHandler OnEvent;

        /// <summary>
        /// Explicit IMoveEng members. A call made through an IMoveEng reference binds to these
        /// rather than to the public virtual methods. Like those, they have no body, and the
        /// runtime passes each call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.InitialMoveEngine([In()] MoveFormatType nFormatType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetAvailableDrives(out int nDriveNumber);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetDriveName([In()] int nDriveIndex, [MarshalAs(UnmanagedType.BStr)] out string pszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.SelectDrive([In()] int nDriveIndex, out int nResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.SetEventSink([In(), MarshalAs(UnmanagedType.Interface)] IMoveBurningEvent pEventSink);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.SetSourceFile([In(), MarshalAs(UnmanagedType.LPStr)] string lpcSrcFile, [In()] int nLen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.SetProgarmName([In(), MarshalAs(UnmanagedType.LPStr)] string lpcProgName, [In()] int nLen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.SetOption([In()] int nOptionFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.SetProfile([In()] int nType, [In()] int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.InitialMove([In()] int hParentWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.BeginMove([In()] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.AbortMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.ResumeMove([In()] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.FinishMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetSourceSize(out long pSrcSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetSourceStartPosition(out long pSourceStartPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetSourceCurrentOutputSize(out long pSourceOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetEstimatedOutputSize(out long pEstimatedOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.GetFreeDiscSpace(out long pFreeDiscSpace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.CheckKeyStatus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng.DownloadKeyPatch();

        /// <summary>
        /// Explicit IMoveEng2 members: the IMoveEng set plus SetThreadPriority through
        /// GetCurrentDiscInfo2. Each signature must match its IMoveEng2 declaration exactly, or the
        /// explicit implementation does not compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.InitialMoveEngine([In()] MoveFormatType nFormatType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetAvailableDrives(out int nDriveNumber);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetDriveName([In()] int nDriveIndex, [MarshalAs(UnmanagedType.BStr)] out string pszName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SelectDrive([In()] int nDriveIndex, out int nResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SetEventSink([In(), MarshalAs(UnmanagedType.Interface)] IMoveBurningEvent pEventSink);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SetSourceFile([In(), MarshalAs(UnmanagedType.LPStr)] string lpcSrcFile, [In()] int nLen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SetProgarmName([In(), MarshalAs(UnmanagedType.LPStr)] string lpcProgName, [In()] int nLen);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SetOption([In()] int nOptionFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SetProfile([In()] int nType, [In()] int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.InitialMove([In()] int hParentWnd);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.BeginMove([In()] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.AbortMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.ResumeMove([In()] int nFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.FinishMove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetSourceSize(out long pSrcSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetSourceStartPosition(out long pSourceStartPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetSourceCurrentOutputSize(out long pSourceOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetEstimatedOutputSize(out long pEstimatedOutputSize);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetFreeDiscSpace(out long pFreeDiscSpace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.CheckKeyStatus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.DownloadKeyPatch();
        /// <summary>
        /// First of the members that IMoveEng2 has and IMoveEng lacks. A caller holding only an
        /// IMoveEng reference cannot reach this one or the four after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.SetThreadPriority([In()] int nPriority);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.BeginMove2([In()] int nFlag, out int lResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetDiscCapacity(out ulong llDiscSpace);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.LoadEjectDisc([In()] int bEject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetAvailableWriteSpeeds(out int nNumSpeeds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetWritingSpeedInfo([In()] int nSpeedIndex, out int nMedia, out int nSpeed, out int nKbps);
        /// <summary>
        /// Last explicit member. CreatePlaylist and the members after it in the public list have no
        /// explicit counterpart in this class, and are reached through the public virtual methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IMoveEng2.GetCurrentDiscInfo2(out DiscInfo pDiscInformation);
    }

    /// <summary>
    /// Passed to InitialMoveEngine as a number, so the values must stay as they are. 0,
    /// FormatDVDVR, is also what a MoveFormatType field holds if it was never set.
    /// </summary>
    public enum MoveFormatType
    {

        /// <summary>
        /// '''	for DVD-VR
        /// </summary>
        FormatDVDVR = 0,
        FormatBDAV = 1,
        FormatHDVR = 2,
    }

    /// <summary>
    /// Each value is a single bit, so they combine with | into one int; for example,
    /// SPAN_ERASE_DISC | SPAN_EJECT_DISC gives 0xC, which is 12. With no [Flags] attribute,
    /// ToString on such a combination prints "12" instead of the names.
    /// </summary>
    public enum SPAN_OPTION
    {
        SPAN_DISABLE_DVDRW = 0x1,
        SPAN_DISABLE_DVDRAM = 0x2,
        SPAN_ERASE_DISC = 0x4,
        SPAN_EJECT_DISC = 0x8,
    }

    /// <summary>
    /// Same numbers as the nUDFVer values listed on GetCurrentDiscInfo, so that out int can be cast
    /// to this enum, with 0 as the unknown version. A value outside 0 to 6 still casts without
    /// error; it just has no name.
    /// </summary>
    public enum UdfVersion
    {
        udf_ver_unknown = 0,
        udf_ver_01_02 = 1,
        udf_ver_01_50 = 2,
        udf_ver_02_00 = 3,
        udf_ver_02_01 = 4,
        udf_ver_02_50 = 5,
        udf_ver_02_60 = 6,
    }

    /// <summary>
    /// Taken by GetNumPlaylists, GetNumChapters and GetNumPlayitems to choose real (0) or virtual
    /// (1) playlists.
    /// </summary>
    public enum PlaylistType
    {
        PLS_Real = 0,
        PLS_Virtual = 1,
    }

    /// <summary>
    /// Taken by SetAudioDualMonoMode. 0 leaves the soundtrack blank instead of picking a channel,
    /// while 3 keeps both left and right.
    /// </summary>
    public enum AudioDualMonoMode
    {
        NONE_AUDIO_MODE = 0,
        LEFT_AUDIO_MODE = 1,
        RIGHT_AUDIO_MODE = 2,
        STEREO_AUDIO_MODE = 3,
    }

    /// <summary>
    /// Same parameters as _IMoveEngEvents.OnEvent, so a handler receives exactly what the engine
    /// passes. Because pbAbort is out, every handler must set it. When several handlers are
    /// combined in one delegate, the value that reaches the engine is the one set by the last
    /// handler invoked.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMoveEngEvents_OnEventEventHandler([In()] int nEventId, [In()] int nParam1, [In()] double nParam2, out int pbAbort);
}
