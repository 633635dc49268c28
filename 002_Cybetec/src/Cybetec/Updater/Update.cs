using System;
using System.IO;
using System.Net;
using Updater;

namespace Cybetec.Updater
{
    /// <summary>
    /// Třída obsahující cer služby
    /// </summary>
    public static class Update
    {
        private const string InvalidLicense = "Neplatná licence";
        private const string VersionAvailable = "Je dostupná verze: ";

        /// <summary>
        /// This shared static state sets the call order. A licence or module check sets
        /// validModule, and ProgramVersionCheck then stores the id and version that
        /// DownloadFileName and Download use.
        /// </summary>
        private static bool validModule { get; set; }
        private static Version DownloadVersion { get; set; }
        private static int DownloadProgramId { get; set; }

        /// <summary>
        /// Ověření licence
        /// </summary>
        /// <param name="ico">Identifikační číslo zákazníka</param>
        /// <param name="hodnota">Vytvoření hash hodnota pomocí knihovny SecurityHelper</param>
        /// <returns>Returns bool true if licence is correct, else false</returns>
        public static bool? CheckLicense(string ico, string hodnota)
        {
            try
            {
                // This is cleared first so a rejected check or empty input undoes an earlier
                // success.
                validModule = false;
                if (String.IsNullOrEmpty(ico))
                    return validModule;
                if (String.IsNullOrEmpty(hodnota))
                    return validModule;
                UpdaterService service = new UpdaterService();
                string result = service.OvereniLicence(ico, hodnota);

                if (result == "True")
                {
                    validModule = true;
                }
                return validModule;
            }
            catch (Exception)
            {
                // Null means the service call failed, unlike false for empty input or a rejected
                // licence, and validModule stays false.
                return default(bool?);
            }
        }

        /// <summary>
        /// Ověření licence
        /// </summary>
        /// <param name="ico">Identifikační číslo zákazníka</param>
        /// <param name="hodnota">Vytvoření hash hodnota pomocí knihovny SecurityHelper</param>
        /// <param name="module">Název modulu</param>
        /// <returns>Returns bool true if licence is correct, else false</returns>
        public static bool? CheckModule(string ico, string hodnota, string module)
        {
            try
            {
                validModule = false;
                if (String.IsNullOrEmpty(ico))
                    return validModule;
                if (String.IsNullOrEmpty(hodnota))
                    return validModule;
                if (String.IsNullOrEmpty(module))
                    return validModule;
                UpdaterService service = new UpdaterService();
                string result = service.OvereniModulu(ico, hodnota, module);

                if (result == "True")
                {
                    validModule = true;
                }
                return validModule;
            }
            catch (Exception)
            {
                return default(bool?);
            }
        }

        /// <summary>
        /// Pro kontrolu dostupne verze
        /// </summary>
        /// <param name="clientVersion">Verze klienta</param>
        /// <param name="programId">k programu</param>
        /// <returns>Returns the version available on the server.</returns>
        public static Version ProgramVersionCheck(Version clientVersion, int programId)
        {
            // Version() is 0.0, which is returned when no check has passed or on a WebException.
            Version serverVersion = new Version();
            if (!validModule)
                return serverVersion;
            // The id is stored before the request, so it is kept even if the request fails.
            DownloadProgramId = programId;
            UpdaterService service = new UpdaterService();
            try
            {
                string resultVersion = service.DostupnaVerze(clientVersion.ToString(), programId, true);
                // On failure TryParse sets serverVersion to null, so null is returned and
                // DownloadVersion keeps its earlier value.
                if (Version.TryParse(resultVersion, out serverVersion))
                {
                    DownloadVersion = serverVersion;
                }

                return serverVersion;
            }
            catch (WebException)
            {
                // Only WebException is caught, so other exceptions reach the caller.
                return serverVersion;
            }
        }

        /// <summary>
        /// Pro zísaní názu souboru aby se první zkontroloval zda je dostupná verze.
        /// </summary>
        public static string DownloadFileName()
        {
            UpdaterService service = new UpdaterService();
            // There is no catch here, so service errors reach the caller. GetFileName keeps only
            // the last part, so "x/setup.exe" gives "setup.exe".
            return Path.GetFileName(service.NazevSouboruNoveVerze(DownloadProgramId, true));
        }
        /// <summary>
        /// Pro stažení souborů
        /// </summary>
        /// <returns>Returns File[] stažených souborů</returns>
        public static global::Updater.File[] Download()
        {
            // Zero means ProgramVersionCheck never stored an id.
            if (DownloadProgramId == 0)
                return null;
            UpdaterService service = new UpdaterService();
            try
            {
                return service.StahnoutSoubory(DownloadProgramId, true, DownloadVersion.ToString());
            }
            catch (Exception)
            {
                return null;
            }

        }
    }
}
