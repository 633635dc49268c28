/*
 * Builds file paths from the application's base directory and offers helpers that end running
 * processes named by _procName and create or remove files; KillPreviousProcesses does not depend
 * on the file helpers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace Licmod
{
    class ProcHelper
    {
        public static string _appStart = AppDomain.CurrentDomain.BaseDirectory;
        public static string _procName = "eet";
        private static readonly string InputFileName = "licmodin.txt";
        private static readonly string OutputFileName = "licmodout.txt";
        private static readonly string ProcessFile = "pracuji.txt";
        private static readonly string LogFile = "licmod-log.txt";
        public static readonly string InputFilePath = _appStart + "\\" + InputFileName;
        public static readonly string OutputFilePath = _appStart + OutputFileName;
        public static readonly string ProcessFilePath = _appStart + "\\" + ProcessFile;
        public static readonly string LogFilePath = _appStart + "\\" + LogFile;

        public static void KillPreviousProcesses()
        {
            Console.WriteLine("procesy start ");
            foreach (Process runningProcess in Process.GetProcessesByName(_procName))
            {
                // Reading StartTime or killing can throw when access is denied or the process has
                // already exited; such a process is skipped and the loop goes on.
                try
                {
                    // Only processes started more than one second ago are killed: one started 5 s
                    // ago is ended, one started 0.5 s ago is spared.
                    if (runningProcess.StartTime < DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 1)))
                    {
                        runningProcess.Kill();
                        runningProcess.WaitForExit();
                        Console.WriteLine("vypnut proces " + _procName + ".exe zapocat v " + runningProcess.StartTime.ToString());
                    }
                }
                catch (Win32Exception) { }
                catch (InvalidOperationException) { }
            }
            Console.WriteLine("procesy end ");
        }

        public static void CreateFile(string filePath)
        {
            // An existing file keeps its contents; only a missing one is created empty.
            if (File.Exists(filePath))
                return;

            File.WriteAllText(filePath, "");
        }

        public static void DeleteFile(string filePath)
        {
            // A missing file is ignored, so repeated calls are harmless.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
    }
}
