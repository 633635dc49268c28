/*
 * Runs Licmod.exe under mono on a prepared input and checks its output, process file and log. Then
 * it calls ProcHelper's process-killing and file helpers directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Licmod;
using Xunit;

public class LicmodTests
{
    [Fact]
    public void LicmodWritesTheRefusalAndLogsIt()
    {
        // Licmod.exe lies beside the tests; its base directory ends with a slash, the test host's does not.
        string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        string log = dir + "\\licmod-log.txt";
        File.WriteAllLines(dir + "\\licmodin.txt", new[] { "12345678", "hodnota", "EET" });
        // Counts the log's lines before the run, so the test holds whether or not a log already
        // exists.
        int logLines = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
        Process licmod = Process.Start(new ProcessStartInfo("mono", "Licmod.exe") { WorkingDirectory = dir, UseShellExecute = false });
        licmod.WaitForExit();
        // "False" is expected because the service answers every module check with a refusal.
        Assert.Equal("False", File.ReadAllText(dir + "licmodout.txt"));
        Assert.False(File.Exists(dir + "\\pracuji.txt"));
        // Each run must append exactly one log line.
        Assert.Equal(logLines + 1, File.ReadAllLines(log).Length);
    }

    [Fact]
    public void KillPreviousProcessesStopsAnOlderEet()
    {
        // A fresh random folder keeps the copy named eet from clashing with another file.
        string eet = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "eet");
        Directory.CreateDirectory(Path.GetDirectoryName(eet));
        // The copy of sleep runs under the process name eet, which KillPreviousProcesses looks
        // for.
        File.Copy("/bin/sleep", eet);
        Process older = Process.Start(new ProcessStartInfo("/bin/chmod", "+x " + eet) { UseShellExecute = false });
        older.WaitForExit();
        older = Process.Start(new ProcessStartInfo(eet, "60") { UseShellExecute = false });
        // The two-second pause lets the older process start before the kill is attempted.
        Thread.Sleep(2000);
        ProcHelper.KillPreviousProcesses();
        // Passes only if the process has ended within five seconds of the kill.
        Assert.True(older.WaitForExit(5000));
    }

    [Fact]
    public void CreateFileKeepsContentAndDeleteFileSkipsAMissingFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "obsah");
        ProcHelper.CreateFile(path);
        Assert.Equal("obsah", File.ReadAllText(path));
        ProcHelper.DeleteFile(path);
        // The second call finds no file and must not throw.
        ProcHelper.DeleteFile(path);
        Assert.False(File.Exists(path));
    }
}
