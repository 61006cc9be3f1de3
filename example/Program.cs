// Moves a recorded TV stream onto a disc, as an application does, on the stand-in engine and drives.
// Usage: mono Example.exe <stream file>
using System;
using System.Runtime.InteropServices;
using Interop.MOVESDKLib;
using Interop.MOVESDKLib.Stubs;

/// <summary>
/// Moves a stream file onto a disc through MoveEngClass and prints every query result along the
/// way. Main registers two drives, sets up the engine for BDAV and selects a drive. It then reads
/// disc and speed info, checks the key, and sets the source and its options. Next it builds a
/// playlist, sets title metadata, then registers a Program as event sink and runs the move. OnEvent
/// prints each progress event.
/// </summary>
class Program : IMoveBurningEvent
{
    public void OnEvent(int nEventId, int nParam1, double nParam2, out int pbAbort)
    {
        // The cast makes the event print as its LNM_EVENT_ID name; nParam1 is shown as megabytes
        // and nParam2 as a percentage.
        Console.WriteLine($"event {(LNM_EVENT_ID)nEventId}: {nParam1} MB, {nParam2} %");
        // Always writes zero, so the handler never sets the abort flag.
        pbAbort = 0;
    }

    static void Main(string[] args)
    {
        // Drive 0 is built with a null disc and drive 1 with a BD-RE StubDisc, so selecting each
        // shows an empty drive against a loaded one.
        MoveEngineStub.Register(
            new StubDrive("Stand-in DVD writer (empty)", null, 74, 144),
            new StubDrive("Stand-in BD writer", new StubDisc(MediaType.media_type_bd_re, 23634, false), 36, 72, 144));

        MoveEngClass engine = new MoveEngClass();
        engine.InitialMoveEngine(MoveFormatType.FormatBDAV);
        engine.SetThreadPriority(0);

        engine.GetAvailableDrives(out int driveCount);
        for (int i = 0; i < driveCount; i++)
        {
            engine.GetDriveName(i, out string name);
            Console.WriteLine($"drive {i}: {name}");
        }
        // Both drives are selected in turn; the disc queries below run after drive 1 is selected.
        engine.SelectDrive(0, out int result);
        Console.WriteLine($"SelectDrive(0): nResult {result}");
        engine.SelectDrive(1, out result);
        Console.WriteLine($"SelectDrive(1): nResult {result}");

        engine.GetCurrentDiscInfo2(out DiscInfo disc);
        engine.GetDiscCapacity(out ulong capacity);
        engine.GetFreeDiscSpace(out long free);
        engine.CheckFormatStatus(out int needFormat, out int formattable);
        Console.WriteLine($"disc: {disc.nMediaType}, status {disc.nDiscStatus}, {disc.nUDFVer}, extra {disc.nExtra}, " +
            $"capacity {capacity} MB, free {free} MB, needs format {needFormat}, formattable {formattable}");
        engine.GetAvailableWriteSpeeds(out int speedCount);
        for (int i = 0; i < speedCount; i++)
        {
            engine.GetWritingSpeedInfo(i, out int media, out int speed, out int kbps);
            Console.WriteLine($"speed {i}: media {media}, raw {speed}, {kbps} KB/s");
        }
        // A refused key arrives as a COMException, whose HRESULT is printed as eight hex digits;
        // the move goes on either way.
        try
        {
            engine.CheckKeyStatus();
            Console.WriteLine("MOVE key: present");
        }
        catch (COMException e)
        {
            Console.WriteLine($"MOVE key: refused (0x{e.ErrorCode:X8})");
        }

        // With no argument, args[0] throws IndexOutOfRangeException before anything is set.
        string source = args[0];
        // Each string goes with its length; "Example" has 7 characters.
        engine.SetSourceFile(source, source.Length);
        engine.SetProgarmName("Example", 7);
        engine.SetOption((int)SPAN_OPTION.SPAN_DISABLE_DVDRW);
        engine.SetProfile(1, 16);
        engine.SetAudioPID(0);
        engine.SetAudioDualMonoMode(AudioDualMonoMode.STEREO_AUDIO_MODE);
        engine.SetSplitPoint(1000);
        engine.GetSourceSize(out long size);
        engine.GetSourceStartPosition(out long start);
        engine.GetEstimatedOutputSize(out long estimate);
        Console.WriteLine($"source: {size} MB, starts at {start} MB, estimated output {estimate} MB");

        // One playitem spans 0 to 60000 with a chapter at 30000, its midpoint.
        engine.CreatePlaylist(out int playlist);
        engine.CreatePlayitem(playlist, 0, 60000, 0);
        engine.CreateChapter(playlist, 30000);
        engine.GetNumPlaylists(PlaylistType.PLS_Virtual, out int playlists);
        engine.GetNumChapters(PlaylistType.PLS_Virtual, out int chapters);
        engine.GetNumPlayitems(PlaylistType.PLS_Virtual, out int playitems);
        Console.WriteLine($"playlist {playlist}: {playlists} playlists, {chapters} chapters, {playitems} playitems");
        engine.SetAsciiTitleName("EXAMPLE");
        engine.SetUserDefinedTitleName(0, "Example recording");
        engine.SetChannelNumber(101);
        engine.SetRecordedDate(2026, 12, 11);
        engine.SetRecordedTime(20, 0, 0);
        engine.GetUserDefinedTitleName(out int stringCode, out string title);
        Console.WriteLine($"title: {title} (string code {stringCode})");

        // The sink is set before InitialMove and BeginMove2, so events during the move reach
        // OnEvent.
        engine.SetEventSink(new Program());
        engine.InitialMove(0);
        engine.BeginMove2(MoveEngineStub.WRITE_ONLY, out result);
        Console.WriteLine($"BeginMove2: lResult {result}");
        engine.FinishMove();
        engine.GetSourceCurrentOutputSize(out long output);
        // Free space is read again to compare with the value before the move.
        engine.GetFreeDiscSpace(out free);
        Console.WriteLine($"burned {output} MB, free {free} MB");
    }
}
