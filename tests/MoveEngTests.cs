using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Interop.MOVESDKLib;
using Interop.MOVESDKLib.Stubs;
using Xunit;

namespace Interop.MOVESDKLib.Tests
{
    // Each test goes through `new MoveEngClass()` (or `new MoveEng()`) with the stand-in engine registered:
    // a DVD writer with no disc and a BD writer with a blank BD-RE.
    public class MoveEngTests : IDisposable
    {
        private const long MB = 1024 * 1024;
        /// <summary>
        /// A random name under the temp path, so each test's sources land in a folder of their own
        /// that Dispose deletes with everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly MoveEngClass engine;

        public MoveEngTests()
        {
            Directory.CreateDirectory(folder);
            engine = EngineWith(new StubDrive("DVD writer", null, 74),
                new StubDrive("BD writer", new StubDisc(MediaType.media_type_bd_re, 23634, false), 36, 144));
        }

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Registers a class factory over these drives and at once asks the COM runtime for a
        /// MoveEngClass, so the engine is created right after its drives are registered.
        /// </summary>
        private static MoveEngClass EngineWith(params StubDrive[] drives)
        {
            MoveEngineStub.Register(drives);
            return new MoveEngClass();
        }

        private string Source(double megabytes)
        {
            // A Guid name keeps several sources in one test apart; Source(3.5), for example,
            // writes 3,670,016 zero bytes.
            string path = Path.Combine(folder, Guid.NewGuid() + ".m2ts");
            File.WriteAllBytes(path, new byte[(long)(megabytes * MB)]);
            return path;
        }

        private static void Burn(MoveEngClass eng, int drive, string source)
        {
            eng.SelectDrive(drive, out _);
            eng.SetSourceFile(source, source.Length);
            // A result of 0 only says the burn thread started; FinishMove then waits for it, so
            // the disc and every sink have seen the whole burn when this returns.
            eng.BeginMove2(MoveEngineStub.WRITE_ONLY, out int result);
            Assert.Equal(0, result);
            eng.FinishMove();
        }

        // Records every event; onStep (given the MB done) answers pbAbort.
        private sealed class Recorder : IMoveBurningEvent
        {
            public readonly List<(LNM_EVENT_ID, int, double)> Events = new List<(LNM_EVENT_ID, int, double)>();
            private readonly Func<int, bool> onStep;

            public Recorder(Func<int, bool> onStep = null) => this.onStep = onStep;

            public void OnEvent(int nEventId, int nParam1, double nParam2, out int pbAbort)
            {
                Events.Add(((LNM_EVENT_ID)nEventId, nParam1, nParam2));
                pbAbort = nEventId == (int)LNM_EVENT_ID.LNM_PROGRESS_STEP && onStep != null && onStep(nParam1) ? 1 : 0;
            }
        }

        [Fact]
        public void EngineIsCreatedThroughTheComRuntimeAndItsFormatReachesTheDisc()
        {
            // Creating through the interface name still goes through COM activation, which the
            // IsComObject assertion checks.
            MoveEng eng = new MoveEng();
            Assert.True(Marshal.IsComObject(eng));
            // The format is read while the burn writes its chunks, which gives the disc UDF 1.02
            // for FormatDVDVR; the thread priority is only stored.
            eng.InitialMoveEngine(MoveFormatType.FormatDVDVR);
            eng.SetThreadPriority(0);
            Burn((MoveEngClass)eng, 1, Source(1));
            eng.GetCurrentDiscInfo2(out DiscInfo info);
            Assert.Equal(UdfVersion.udf_ver_01_02, info.nUDFVer);
        }

        [Fact]
        public void DrivesAreListedChosenAndTheirDiscEjectedAndLoaded()
        {
            engine.GetAvailableDrives(out int count);
            engine.GetDriveName(1, out string name);
            Assert.Equal(2, count);
            Assert.Equal("BD writer", name);

            // Drive 0 holds no disc (4), index 2 is past the two drives (3), and drive 1 is loaded
            // (0); the last call leaves drive 1 selected for the eject below.
            engine.SelectDrive(0, out int empty);
            engine.SelectDrive(2, out int noSuchDrive);
            engine.SelectDrive(1, out int chosen);
            Assert.Equal(4, empty);
            Assert.Equal(3, noSuchDrive);
            Assert.Equal(0, chosen);

            // Ejecting opens drive 1's tray, so its disc reads as no disc and selecting it gives 4
            // again; loading closes the tray and the same disc is back.
            engine.LoadEjectDisc(1);
            engine.GetCurrentDiscInfo2(out DiscInfo ejected);
            engine.SelectDrive(1, out int afterEject);
            engine.LoadEjectDisc(0);
            engine.SelectDrive(1, out int afterLoad);
            Assert.Equal(MediaType.media_type_no_disc, ejected.nMediaType);
            Assert.Equal(4, afterEject);
            Assert.Equal(0, afterLoad);
        }

        [Fact]
        public void TheChosenDiscIsRead()
        {
            // A single DVD+R DL drive: the disc is blank, so status 1, UDF 0 and free space equal
            // to the full 8152 MB; it is neither rewritable nor in need of formatting.
            MoveEngClass dvd = EngineWith(new StubDrive("DVD writer", new StubDisc(MediaType.media_type_dvd_plus_r_dl, 8152, true), 74));
            dvd.SelectDrive(0, out _);
            dvd.GetCurrentDiscInfo(out int media, out int status, out int udf, out int extra);
            dvd.GetCurrentDiscInfo2(out DiscInfo info);
            dvd.GetDiscCapacity(out ulong capacity);
            dvd.GetFreeDiscSpace(out long free);
            dvd.CheckFormatStatus(out int needFormat, out int formattable);
            Assert.Equal(new[] { (int)MediaType.media_type_dvd_plus_r_dl, 1, 0, 1 }, new[] { media, status, udf, extra });
            Assert.Equal(MediaType.media_type_dvd_plus_r_dl, info.nMediaType);
            Assert.Equal(1, info.nDiscStatus);
            Assert.Equal(MediaExtraInfo.media_exinfo_dual_layer, info.nExtra);
            Assert.Equal(8152UL, capacity);
            Assert.Equal(8152, free);
            Assert.Equal((0, 0), (needFormat, formattable));

            // A blank rewritable disc can be formatted and needs it; once burned, it no longer does.
            engine.SelectDrive(1, out _);
            engine.CheckFormatStatus(out needFormat, out formattable);
            Assert.Equal((1, 1), (needFormat, formattable));
            // One burned MB is enough to leave the disc's burned bytes above zero, which is what
            // turns the need for formatting off.
            Burn(engine, 1, Source(1));
            engine.CheckFormatStatus(out needFormat, out formattable);
            Assert.Equal((0, 1), (needFormat, formattable));
        }

        [Fact]
        public void WriteSpeedsGiveTheMediaAndKilobytesASecond()
        {
            engine.SelectDrive(1, out _);
            engine.GetAvailableWriteSpeeds(out int count);
            engine.GetWritingSpeedInfo(1, out int media, out int speed, out int kbps);
            Assert.Equal(2, count);
            Assert.Equal((9, 144, 87917), (media, speed, kbps));

            // The raw 74 / 18 truncates to 4x, so a DVD-R gives media 1 and 4 * 1385 = 5540 KB/s.
            MoveEngClass dvd = EngineWith(new StubDrive("DVD writer", new StubDisc(MediaType.media_type_dvd_dash_r, 4482, false), 74));
            dvd.SelectDrive(0, out _);
            dvd.GetWritingSpeedInfo(0, out media, out speed, out kbps);
            Assert.Equal((1, 74, 5540), (media, speed, kbps));
        }

        [Fact]
        public void TheMoveKeyIsRefused()
        {
            engine.SelectDrive(1, out _);
            Assert.Throws<COMException>(() => engine.CheckKeyStatus());
            Assert.Throws<COMException>(() => engine.DownloadKeyPatch());
        }

        [Fact]
        public void SourceSizesFollowTheSplitPointAndBitrate()
        {
            // The 3.5 MB of bytes report as 3, since the size is divided down to whole MB; a start
            // position of 2 leaves an estimate of 3 - 2 = 1. The program name, options, audio PID
            // and mode are only stored and change none of these sizes.
            string source = Source(3.5);
            engine.SetSourceFile(source, source.Length);
            engine.SetProgarmName("Evening news", 12);
            engine.SetOption((int)(SPAN_OPTION.SPAN_DISABLE_DVDRW | SPAN_OPTION.SPAN_EJECT_DISC));
            engine.SetAudioPID(0x1100);
            engine.SetAudioDualMonoMode(AudioDualMonoMode.LEFT_AUDIO_MODE);
            engine.SetProfile(1, 16);
            engine.SetSplitPoint(1500); // 1.5 s at 16 Mbit/s: 3,000,000 bytes, 2 MB skipped
            engine.GetSourceSize(out long size);
            engine.GetSourceStartPosition(out long start);
            engine.GetEstimatedOutputSize(out long estimate);
            Assert.Equal((3L, 2L, 1L), (size, start, estimate));
        }

        [Fact]
        public void BurnWritesTheSourceFromTheSplitPointOntoTheChosenDisc()
        {
            engine.InitialMoveEngine(MoveFormatType.FormatBDAV);
            // Before a drive and a source are set, InitialMove throws. BeginMove2 reports 2 with
            // no drive and 10 when the chosen drive's tray is open, and neither case starts a
            // burn.
            Assert.Throws<COMException>(() => engine.InitialMove(0));
            engine.BeginMove2(MoveEngineStub.WRITE_ONLY, out int noDrive);
            engine.SelectDrive(1, out _);
            engine.LoadEjectDisc(1);
            engine.BeginMove2(MoveEngineStub.WRITE_ONLY, out int trayOpen);
            engine.LoadEjectDisc(0);
            Assert.Equal(2, noDrive);
            Assert.Equal(10, trayOpen);

            string source = Source(5);
            engine.SetSourceFile(source, source.Length);
            engine.SetProfile(1, 16);
            // 1000 ms at 16 Mbit/s is 2,000,000 bytes, which rounds down to 1 whole MB. The 5 MB
            // source therefore burns 4 MB, leaving 23634 - 4 free, with the disc marked as written
            // (status 2) and given UDF 2.50 for FormatBDAV.
            engine.SetSplitPoint(1000); // 1 MB skipped
            engine.InitialMove(0);
            engine.BeginMove(MoveEngineStub.WRITE_ONLY);
            engine.FinishMove();
            engine.GetSourceCurrentOutputSize(out long output);
            engine.GetFreeDiscSpace(out long free);
            engine.GetCurrentDiscInfo2(out DiscInfo info);
            Assert.Equal(4, output);
            Assert.Equal(23634 - 4, free);
            Assert.Equal(2, info.nDiscStatus);
            Assert.Equal(UdfVersion.udf_ver_02_50, info.nUDFVer);
        }

        [Fact]
        public void BurnPausesResumesAndAborts()
        {
            BlockingCollection<int> pausedAt = new BlockingCollection<int>();
            // The callback runs on the burn thread. It asks for a pause before the next chunk is
            // read, then hands the MB done to the test, which blocks on Take until then.
            Recorder recorder = new Recorder(mb =>
            {
                engine.ResumeMove(MoveEngineStub.PAUSE_WRITE);
                pausedAt.Add(mb);
                return false;
            });
            engine.SetEventSink(recorder);
            engine.SelectDrive(1, out _);
            string source = Source(4);
            engine.SetSourceFile(source, source.Length);
            engine.BeginMove2(MoveEngineStub.WRITE_ONLY, out _);

            // After the first 1 MB step the burn waits, so the output read here is 1. Resuming
            // lets exactly one more chunk through before the callback pauses the burn again at 2.
            Assert.Equal(1, pausedAt.Take());
            engine.GetSourceCurrentOutputSize(out long whilePaused);
            engine.ResumeMove(MoveEngineStub.RESUME_WRITE);
            Assert.Equal(2, pausedAt.Take());
            // AbortMove wakes the paused burn and joins it. The burn sends the user-abort event
            // and then the finish event, so the event list is complete here and the output stays
            // at 2 MB.
            engine.AbortMove();
            engine.GetSourceCurrentOutputSize(out long output);
            Assert.Equal(1, whilePaused);
            Assert.Equal(2, output);
            Assert.Equal(new List<LNM_EVENT_ID> { LNM_EVENT_ID.LNM_PROGRESS_STEP, LNM_EVENT_ID.LNM_PROGRESS_STEP, LNM_EVENT_ID.LNM_TASK_USER_ABORT, LNM_EVENT_ID.LNM_TASK_FINISH },
                recorder.Events.ConvertAll(e => e.Item1));
        }

        [Fact]
        public void BurnStopsWhenTheDiscIsFull()
        {
            // A 2 MB BD-R and a 3 MB source: two 1 MB chunks fit and each sends a step. The third
            // chunk finds room for 0 bytes, so the disc-full event ends the burn with no free
            // space left.
            MoveEngClass small = EngineWith(new StubDrive("BD writer", new StubDisc(MediaType.media_type_bd_r, 2, false), 144));
            Recorder recorder = new Recorder();
            small.SetEventSink(recorder);
            Burn(small, 0, Source(3));
            small.GetFreeDiscSpace(out long free);
            Assert.Equal(0, free);
            Assert.Equal(new List<LNM_EVENT_ID> { LNM_EVENT_ID.LNM_PROGRESS_STEP, LNM_EVENT_ID.LNM_PROGRESS_STEP, LNM_EVENT_ID.LNM_DISC_FULL, LNM_EVENT_ID.LNM_TASK_FINISH },
                recorder.Events.ConvertAll(e => e.Item1));
        }

        [Fact]
        public void ProgressReachesTheEventSinkAndTheConnectionPointWhichAbortsIt()
        {
            Recorder recorder = new Recorder();
            // Two sinks at once: cookie 0 from SetEventSink, and the sink the provider advises on
            // the engine's connection point.
            engine.SetEventSink(recorder);
            List<(LNM_EVENT_ID, int, double)> seen = new List<(LNM_EVENT_ID, int, double)>();
            _IMoveEngEvents_EventProvider provider = new _IMoveEngEvents_EventProvider(engine);
            // This handler aborts at 2 MB. The burn sees that only after sending the step to every
            // sink, so both sinks record the 25% and 50% steps, then user abort and finish, which
            // carry the 2 MB done and percent 0.
            provider.OnEvent += (int nEventId, int nParam1, double nParam2, out int pbAbort) =>
            {
                seen.Add(((LNM_EVENT_ID)nEventId, nParam1, nParam2));
                pbAbort = nParam1 == 2 ? 1 : 0;
            };
            Burn(engine, 1, Source(4));
            Assert.Equal(new[]
            {
                (LNM_EVENT_ID.LNM_PROGRESS_STEP, 1, 25.0),
                (LNM_EVENT_ID.LNM_PROGRESS_STEP, 2, 50.0),
                (LNM_EVENT_ID.LNM_TASK_USER_ABORT, 2, 0.0),
                (LNM_EVENT_ID.LNM_TASK_FINISH, 2, 0.0),
            }, recorder.Events);
            // Every sink gets each event with the same arguments and in the same order.
            Assert.Equal(recorder.Events, seen);
        }

        [Fact]
        public void RemovedHandlersAndADisposedProviderGetNoMoreEvents()
        {
            int first = 0, second = 0;
            _IMoveEngEvents_OnEventEventHandler firstHandler = (int nEventId, int nParam1, double nParam2, out int pbAbort) => { first++; pbAbort = 0; };
            _IMoveEngEvents_OnEventEventHandler secondHandler = (int nEventId, int nParam1, double nParam2, out int pbAbort) => { second++; pbAbort = 0; };
            _IMoveEngEvents_EventProvider provider = new _IMoveEngEvents_EventProvider(engine);
            // Adding and then removing firstHandler leaves only secondHandler. A 1 MB burn sends
            // one step at 100% and the finish event, hence the count of 2.
            provider.OnEvent += firstHandler;
            provider.OnEvent += secondHandler;
            provider.OnEvent -= firstHandler;
            Burn(engine, 1, Source(1));
            Assert.Equal((0, 2), (first, second));

            // Disposing the provider takes its sink off the connection point, so the second burn
            // reaches no handler and the counts stay put.
            provider.Dispose();
            Burn(engine, 1, Source(1));
            Assert.Equal((0, 2), (first, second));
        }

        [Fact]
        public void PlaylistsChaptersAndPlayitemsAreCounted()
        {
            // No source is set yet, so the real playlist count is 0; virtual playlists get ids 1
            // and 2 in creation order.
            engine.GetNumPlaylists(PlaylistType.PLS_Real, out int realBeforeSource);
            engine.CreatePlaylist(out int first);
            engine.CreatePlaylist(out int second);
            engine.CreatePlayitem(first, 0, 60000, 0);      // a first playitem adds a chapter at its start
            // A later playitem with nAddChapter 0 adds no chapter; the CreateChapter call below
            // adds playlist 1's second chapter.
            engine.CreatePlayitem(first, 60000, 120000, 0);
            engine.CreateChapter(first, 90000);
            engine.CreatePlayitem(second, 0, 1000, 1);      // first and nAddChapter: one chapter
            // A later playitem with nAddChapter 1 adds playlist 2's second chapter, giving 2 + 2 =
            // 4 chapters over 4 playitems.
            engine.CreatePlayitem(second, 1000, 2000, 1);
            engine.GetNumPlaylists(PlaylistType.PLS_Virtual, out int playlists);
            engine.GetNumChapters(PlaylistType.PLS_Virtual, out int chapters);
            engine.GetNumPlayitems(PlaylistType.PLS_Virtual, out int playitems);
            Assert.Equal((1, 2), (first, second));
            Assert.Equal((2, 4, 4), (playlists, chapters, playitems));

            string source = Source(1);
            engine.SetSourceFile(source, source.Length);
            // Once a source is set, each real count is 1, whatever the virtual playlists hold.
            engine.GetNumPlaylists(PlaylistType.PLS_Real, out int real);
            engine.GetNumChapters(PlaylistType.PLS_Real, out int realChapters);
            engine.GetNumPlayitems(PlaylistType.PLS_Real, out int realPlayitems);
            Assert.Equal((0, 1, 1, 1), (realBeforeSource, real, realChapters, realPlayitems));
        }

        [Fact]
        public void TitleDataIsKept()
        {
            engine.SetAsciiTitleName("PlayList0001");
            engine.SetUserDefinedTitleName(1, "Evening news");
            // The channel, date and time are only stored and nothing reads them back, so only the
            // two titles are checked.
            engine.SetChannelNumber(8);
            engine.SetRecordedDate(2026, 12, 11);
            engine.SetRecordedTime(19, 30, 0);
            engine.GetAsciiTitleName(out string ascii);
            engine.GetUserDefinedTitleName(out int code, out string title);
            Assert.Equal("PlayList0001", ascii);
            Assert.Equal((1, "Evening news"), (code, title));
        }

        [Fact]
        public void OlderCallersReachTheSameEngineThroughIMoveEngAndIMoveEng2()
        {
            // Both older interfaces reach the same engine object, so the drive chosen through
            // IMoveEng is the one IMoveEng2 then reads.
            IMoveEng first = engine;
            IMoveEng2 second = engine;
            first.SelectDrive(1, out int result);
            first.GetDriveName(1, out string name);
            second.GetCurrentDiscInfo2(out DiscInfo info);
            second.GetDiscCapacity(out ulong capacity);
            Assert.Equal(0, result);
            Assert.Equal("BD writer", name);
            Assert.Equal(MediaType.media_type_bd_re, info.nMediaType);
            Assert.Equal(23634UL, capacity);
        }
    }
}
