/*
 * Prints the results of a series of Cybetec library calls for the company id, key and signature
 * given on the command line. It shows what each call returns for one set of inputs.
 */
using System;
using Cybetec;
using Cybetec.Updater;

namespace Example
{
    class Program
    {
        /// <summary>
        /// Ukázka knihoven: Example.exe IČO klíč podpis
        /// </summary>
        static void Main(string[] args)
        {
            // Needs at least three arguments; with fewer, indexing throws IndexOutOfRangeException
            // before anything is printed.
            string ico = args[0], klic = args[1], podpis = args[2];
            Console.WriteLine("PlainSignature: " + LicenseValidator.PlainSignature(klic));
            Console.WriteLine("HasValidLicense: " + LicenseValidator.HasValidLicense(podpis, klic));
            // Registers the key until the same day next year, passing the last two arguments as
            // empty strings.
            Console.WriteLine("RegisterKey: " + Register.RegisterKey(klic, DateTime.Today.AddYears(1), ico, "", ""));
            Console.WriteLine("Ping: " + Register.Ping(klic, ico, "1.0"));
            Console.WriteLine("CheckLicense: " + Update.CheckLicense(ico, podpis));
            Console.WriteLine("ProgramVersionCheck: " + Update.ProgramVersionCheck(new Version(1, 0), 0));
            Console.WriteLine("DownloadFileName: " + Update.DownloadFileName());
            global::Updater.File[] soubory = Update.Download();
            // Download can give null, so the result is printed as "null" rather than a count.
            Console.WriteLine("Download: " + (soubory == null ? "null" : soubory.Length + " souborů"));
        }
    }
}
