/*
 * Runs one module check from file to file: it reads a company id, a value and a module name from
 * the input file, asks Update.CheckModule, and writes the answer to the output file and a line to
 * the log.
 */
using System;
using System.IO;
using Cybetec.Updater;

namespace Licmod
{
    class Program
    {
        static void Main(string[] args)
        {
            ProcHelper.KillPreviousProcesses();
            // The process file exists only while the check runs. If a later step throws, for
            // example on an input with fewer than three lines, it is not deleted.
            ProcHelper.CreateFile(ProcHelper.ProcessFilePath);
            // licmodin.txt: IČO, hodnota, název modulu
            string[] vstup = File.ReadAllLines(ProcHelper.InputFilePath);
            bool? platny = Update.CheckModule(vstup[0], vstup[1], vstup[2]);
            // True, False, nebo prázdné při chybě volání
            File.WriteAllText(ProcHelper.OutputFilePath, platny.ToString());
            // A null answer adds nothing between the module name and the line break.
            File.AppendAllText(ProcHelper.LogFilePath, DateTime.Now + " " + vstup[2] + " " + platny + Environment.NewLine);
            ProcHelper.DeleteFile(ProcHelper.ProcessFilePath);
        }
    }
}
