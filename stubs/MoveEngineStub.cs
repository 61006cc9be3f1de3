// Stand-in for the MOVE engine (a native Windows COM server) and its disc drives, which these machines lack.
// A ComVisible managed class behind Mono's COM callable wrapper: Register hands its class factory to the
// stand-in class registry (libole32.so, from ole32.c) under MoveEngClass's CLSID, so that `new MoveEngClass()`
// creates it. It keeps what the caller sets and answers from that, from the drives and from the source file.
namespace Interop.MOVESDKLib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>A disc: its media, its capacity in MB, dual layer or not, and what is burned on it.</summary>
    public sealed class StubDisc
    {
        public StubDisc(MediaType media, long capacityMB, bool dualLayer)
        {
            Media = media;
            CapacityMB = capacityMB;
            DualLayer = dualLayer;
        }

        public MediaType Media { get; }
        public long CapacityMB { get; }
        public bool DualLayer { get; }
        internal long BurnedBytes;
        internal UdfVersion Udf;
    }

    /// <summary>A drive: its name, its disc (null for none) and its raw write speeds.</summary>
    public sealed class StubDrive
    {
        public StubDrive(string name, StubDisc disc, params int[] writeSpeeds)
        {
            Name = name;
            Disc = disc;
            WriteSpeeds = writeSpeeds;
        }

        public string Name { get; }
        public StubDisc Disc { get; }
        public int[] WriteSpeeds { get; }
        internal bool TrayOpen;
        internal StubDisc LoadedDisc => TrayOpen ? null : Disc;
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public sealed class MoveEngineStub : IMoveEng3, IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>BeginMove's and ResumeMove's flags, which the comments name and no file defines: the stand-in's own values.</summary>
        public const int WRITE_ONLY = 1, PAUSE_WRITE = 1, RESUME_WRITE = 2;
        private const int E_FAIL = unchecked((int)0x80004005), CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const long MB = 1024 * 1024;

        private readonly StubDrive[] drives;
        private readonly object gate = new object();
        // Cookie 0 is SetEventSink's sink; 1, 2, ... the sinks advised on the connection point.
        private readonly Dictionary<int, _IMoveEngEvents_OnEventEventHandler> sinks = new Dictionary<int, _IMoveEngEvents_OnEventEventHandler>();
        private int lastCookie;
        private readonly List<int> playlistChapters = new List<int>(), playlistPlayitems = new List<int>();
        private StubDrive drive;
        private MoveFormatType format;
        private string source, asciiTitle, userTitle;
        private int bitRate, splitPoint, userTitleCode;
        private Thread burn;
        private bool paused, aborted;
        private long outputBytes;
        // Kept for the burn, which the stand-in writes no disc image for.
        internal int threadPriority, option, profileType, audioPid, channel;
        internal AudioDualMonoMode dualMonoMode;
        internal string programName;
        internal int[] recordedDate, recordedTime;

        private MoveEngineStub(StubDrive[] drives)
        {
            this.drives = drives;
        }

        /// <summary>Registers the engine's class factory for MoveEngClass's CLSID, over these drives.</summary>
        public static void Register(params StubDrive[] drives)
        {
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(typeof(MoveEngClass).GUID, new ClassFactory(drives), 4, 1, out _));
        }

        [DllImport("ole32.dll")]
        private static extern int CoRegisterClassObject([In, MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
            [MarshalAs(UnmanagedType.IUnknown)] object pUnk, int dwClsContext, int flags, out int lpdwRegister);

        /// <summary>
        /// Only CreateInstance is declared here, unlike COM's IClassFactory, which also has
        /// LockServer after it in its vtable.
        /// </summary>
        [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IClassFactory
        {
            [PreserveSig]
            int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
        }

        [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
        private sealed class ClassFactory : IClassFactory
        {
            private readonly StubDrive[] drives;

            public ClassFactory(StubDrive[] drives)
            {
                this.drives = drives;
            }

            /// <summary>
            /// pUnkOuter is ignored, so an aggregating caller still gets a plain engine, whereas a
            /// COM factory that does not support aggregation answers CLASS_E_NOAGGREGATION.
            /// </summary>
            public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
            {
                IntPtr unknown = Marshal.GetIUnknownForObject(new MoveEngineStub(drives));
                try { return Marshal.QueryInterface(unknown, ref riid, out ppvObject); }
                finally { Marshal.Release(unknown); }
            }
        }

        private StubDrive Drive => drive ?? throw new COMException("No drive is selected.", E_FAIL);
        private StubDisc Disc => Drive.LoadedDisc ?? throw new COMException("The drive holds no disc.", E_FAIL);

        // The engine
        public void InitialMoveEngine(MoveFormatType nFormatType) => format = nFormatType;
        public void SetThreadPriority(int nPriority) => threadPriority = nPriority;

        // Drives
        public void GetAvailableDrives(out int nDriveNumber) => nDriveNumber = drives.Length;
        public void GetDriveName(int nDriveIndex, out string pszName) => pszName = drives[nDriveIndex].Name;

        public void SelectDrive(int nDriveIndex, out int nResult)
        {
            if (nDriveIndex < 0 || nDriveIndex >= drives.Length)
            {
                nResult = 3;
                return;
            }
            drive = drives[nDriveIndex];
            nResult = drive.LoadedDisc == null ? 4 : 0;
        }

        public void LoadEjectDisc(int bEject)
        {
            AbortMove();
            Drive.TrayOpen = bEject != 0;
        }

        // The disc
        public void GetCurrentDiscInfo(out int nMediaType, out int nDiscStatus, out int nUDFVer, out int nExtra)
        {
            GetCurrentDiscInfo2(out DiscInfo info);
            nMediaType = (int)info.nMediaType;
            nDiscStatus = info.nDiscStatus;
            nUDFVer = (int)info.nUDFVer;
            nExtra = (int)info.nExtra;
        }

        public void GetCurrentDiscInfo2(out DiscInfo pDiscInformation)
        {
            StubDisc disc = Drive.LoadedDisc;
            pDiscInformation = disc == null ? new DiscInfo { nMediaType = MediaType.media_type_no_disc } : new DiscInfo
            {
                nMediaType = disc.Media,
                nDiscStatus = disc.BurnedBytes == 0 ? 1 : 2,
                nUDFVer = disc.Udf,
                nExtra = disc.DualLayer ? MediaExtraInfo.media_exinfo_dual_layer : 0,
            };
        }

        public void GetDiscCapacity(out ulong llDiscSpace) => llDiscSpace = (ulong)Disc.CapacityMB;
        public void GetFreeDiscSpace(out long pFreeDiscSpace) => pFreeDiscSpace = Disc.CapacityMB - Disc.BurnedBytes / MB;

        public void CheckFormatStatus(out int pbNeedFormat, out int pbIsFormattable)
        {
            StubDisc disc = Disc;
            switch (disc.Media)
            {
                case MediaType.media_type_cd_rw:
                case MediaType.media_type_dvd_dash_rw:
                case MediaType.media_type_dvd_plus_rw:
                case MediaType.media_type_dvd_ram:
                case MediaType.media_type_bd_re:
                case MediaType.media_type_hddvd_rw:
                    pbIsFormattable = 1;
                    break;
                default:
                    pbIsFormattable = 0;
                    break;
            }
            pbNeedFormat = pbIsFormattable == 1 && disc.BurnedBytes == 0 ? 1 : 0;
        }

        // Write speeds
        public void GetAvailableWriteSpeeds(out int nNumSpeeds) => nNumSpeeds = Drive.WriteSpeeds.Length;

        public void GetWritingSpeedInfo(int nSpeedIndex, out int nMedia, out int nSpeed, out int nKbps)
        {
            switch (Drive.LoadedDisc?.Media)
            {
                case MediaType.media_type_dvd_dash_r:
                case MediaType.media_type_dvd_dash_r_dl:
                case MediaType.media_type_dvd_dash_r_dl_lj: nMedia = 1; break;
                case MediaType.media_type_dvd_dash_rw: nMedia = 2; break;
                case MediaType.media_type_dvd_plus_r:
                case MediaType.media_type_dvd_plus_r_dl: nMedia = 3; break;
                case MediaType.media_type_dvd_plus_rw: nMedia = 4; break;
                case MediaType.media_type_dvd_ram: nMedia = 5; break;
                case MediaType.media_type_rom: nMedia = 6; break;
                case MediaType.media_type_bd_r: nMedia = 8; break;
                case MediaType.media_type_bd_re: nMedia = 9; break;
                default: nMedia = 0; break;
            }
            nSpeed = Drive.WriteSpeeds[nSpeedIndex];
            // The raw speed over 18 is the multiplier x; x BD is x * 131,875 / 12 KB/s, x DVD is x * 1,385 KB/s.
            int x = nSpeed / 18;
            nKbps = nMedia >= 7 ? (int)Math.Round(x * 131875 / 12.0) : x * 1385;
        }

        // The MOVE key, which the stand-in drives don't hold and the stand-in doesn't write
        public void CheckKeyStatus() => throw new COMException("The drive holds no MOVE key.", E_FAIL);
        public void DownloadKeyPatch() => throw new COMException("The stand-in writes no MOVE key.", E_FAIL);

        // Source and options
        public void SetSourceFile(string lpcSrcFile, int nLen) => source = lpcSrcFile;
        public void SetProgarmName(string lpcProgName, int nLen) => programName = lpcProgName;
        public void SetOption(int nOptionFlag) => option = nOptionFlag;

        public void SetProfile(int nType, int nBitRate)
        {
            profileType = nType;
            bitRate = nBitRate;
        }

        public void SetAudioPID(int nPid) => audioPid = nPid;
        public void SetAudioDualMonoMode(AudioDualMonoMode nDualMonoMode) => dualMonoMode = nDualMonoMode;
        public void SetSplitPoint(int nTimeOffset) => splitPoint = nTimeOffset;
        public void GetSourceSize(out long pSrcSize) => pSrcSize = new FileInfo(source).Length / MB;
        // nTimeOffset ms at nBitRate Mbit/s is ms * nBitRate * 125 bytes.
        public void GetSourceStartPosition(out long pSourceStartPosition) => pSourceStartPosition = (long)splitPoint * bitRate * 125 / MB;

        public void GetEstimatedOutputSize(out long pEstimatedOutputSize)
        {
            GetSourceSize(out long size);
            GetSourceStartPosition(out long start);
            pEstimatedOutputSize = size - start;
        }

        // The burn
        public void InitialMove(int hParentWnd)
        {
            if (drive?.LoadedDisc == null || source == null)
                throw new COMException("Choose a drive with a disc and set the source first.", E_FAIL);
        }

        public void BeginMove(int nFlag)
        {
            BeginMove2(nFlag, out int result);
            if (result != 0)
                throw new COMException("The burn did not start: " + result, E_FAIL);
        }

        public void BeginMove2(int nFlag, out int lResult)
        {
            StubDisc disc = drive?.LoadedDisc;
            lResult = drive == null ? 2 : disc == null ? 10 : 0;
            if (lResult != 0)
                return;
            GetSourceStartPosition(out long start);
            paused = aborted = false;
            outputBytes = 0;
            burn = new Thread(() => Burn(disc, start)) { IsBackground = true };
            burn.Start();
        }

        private void Burn(StubDisc disc, long start)
        {
            using (FileStream src = File.OpenRead(source))
            {
                long total = src.Length - start * MB;
                src.Seek(start * MB, SeekOrigin.Begin);
                byte[] chunk = new byte[MB];
                while (true)
                {
                    lock (gate)
                        while (paused && !aborted)
                            Monitor.Wait(gate);
                    if (aborted)
                    {
                        Send(LNM_EVENT_ID.LNM_TASK_USER_ABORT, 0);
                        break;
                    }
                    int read = src.Read(chunk, 0, chunk.Length);
                    if (read == 0)
                        break;
                    long written = Math.Min(read, disc.CapacityMB * MB - disc.BurnedBytes);
                    disc.BurnedBytes += written;
                    disc.Udf = format == MoveFormatType.FormatDVDVR ? UdfVersion.udf_ver_01_02 : UdfVersion.udf_ver_02_50;
                    outputBytes += written;
                    if (written < read)
                    {
                        Send(LNM_EVENT_ID.LNM_DISC_FULL, 0);
                        break;
                    }
                    if (Send(LNM_EVENT_ID.LNM_PROGRESS_STEP, Math.Round(100.0 * outputBytes / total, 2)))
                        aborted = true;
                }
            }
            Send(LNM_EVENT_ID.LNM_TASK_FINISH, 0);
        }

        /// <summary>Sends the event with the MB done to every sink; true when one of them sets pbAbort.</summary>
        private bool Send(LNM_EVENT_ID id, double percent)
        {
            List<_IMoveEngEvents_OnEventEventHandler> handlers;
            lock (gate)
                handlers = new List<_IMoveEngEvents_OnEventEventHandler>(sinks.Values);
            bool abort = false;
            foreach (_IMoveEngEvents_OnEventEventHandler handler in handlers)
            {
                handler((int)id, (int)(outputBytes / MB), percent, out int pbAbort);
                abort |= pbAbort != 0;
            }
            return abort;
        }

        public void ResumeMove(int nFlag)
        {
            lock (gate)
            {
                paused = nFlag == PAUSE_WRITE;
                Monitor.PulseAll(gate);
            }
        }

        public void AbortMove()
        {
            lock (gate)
            {
                aborted = true;
                Monitor.PulseAll(gate);
            }
            FinishMove();
        }

        public void FinishMove() => burn?.Join();
        public void GetSourceCurrentOutputSize(out long pSourceOutputSize) => pSourceOutputSize = outputBytes / MB;

        // Events
        public void SetEventSink(IMoveBurningEvent pEventSink)
        {
            lock (gate)
                sinks[0] = pEventSink.OnEvent;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = null;
            if (riid != typeof(_IMoveEngEvents).GUID)
                throw new COMException("The engine sends no such events.", CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (gate)
                sinks[pdwCookie = ++lastCookie] = ((_IMoveEngEvents)pUnkSink).OnEvent;
        }

        public void Unadvise(int dwCookie)
        {
            lock (gate)
                sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_IMoveEngEvents).GUID;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

        // BDAV playlists; the source stream's own (real) playlist has one playitem and one chapter.
        public void CreatePlaylist(out int nPlaylistId)
        {
            playlistChapters.Add(0);
            playlistPlayitems.Add(0);
            nPlaylistId = playlistChapters.Count;
        }

        public void CreateChapter(int nPlaylistId, int nTimeOffset) => playlistChapters[nPlaylistId - 1]++;

        public void CreatePlayitem(int nPlaylistId, int nMarkInTime, int nMarkOutTime, int nAddChapter)
        {
            if (++playlistPlayitems[nPlaylistId - 1] == 1 || nAddChapter == 1)
                playlistChapters[nPlaylistId - 1]++;
        }

        private int Count(PlaylistType type, int virtualCount) => type == PlaylistType.PLS_Virtual ? virtualCount : source == null ? 0 : 1;
        public void GetNumPlaylists(PlaylistType nPlaylistType, out int nPlaylists) => nPlaylists = Count(nPlaylistType, playlistChapters.Count);
        public void GetNumChapters(PlaylistType nPlaylistType, out int nChapters) => nChapters = Count(nPlaylistType, playlistChapters.Sum());
        public void GetNumPlayitems(PlaylistType nPlaylistType, out int nPlayitems) => nPlayitems = Count(nPlaylistType, playlistPlayitems.Sum());

        // The title's data
        public void SetAsciiTitleName(string lpcTitleName) => asciiTitle = lpcTitleName;
        public void GetAsciiTitleName(out string pszName) => pszName = asciiTitle;

        public void SetUserDefinedTitleName(int nStringCode, string lpcTitleName)
        {
            userTitleCode = nStringCode;
            userTitle = lpcTitleName;
        }

        public void GetUserDefinedTitleName(out int nStringCode, out string pszName)
        {
            nStringCode = userTitleCode;
            pszName = userTitle;
        }

        public void SetChannelNumber(int nChNum) => channel = nChNum;
        public void SetRecordedDate(int year, int month, int day) => recordedDate = new[] { year, month, day };
        public void SetRecordedTime(int hour, int min, int sec) => recordedTime = new[] { hour, min, sec };
    }
}
