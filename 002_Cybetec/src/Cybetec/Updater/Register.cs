using System;

namespace Cybetec.Updater
{
    /// <summary>
    /// Each call builds a new service proxy, and failures are never thrown to the caller.
    /// </summary>
    public static class Register
    {
        /// <summary>
        /// metoda zaregistruje klíč do databáze
        /// </summary>
        /// <param name="klic">klíč</param>
        /// <param name="datum">datum vypršení klíče</param>
        /// <param name="ico">Identifikační číslo zákazníka</param>
        /// <param name="email">Email zákaníka</param>
        /// <param name="metadata">Data na danou licenci</param>
        /// <returns>Returns bool true if licence is correct, else false</returns>
        public static bool RegisterKey(string klic, DateTime datum, string ico, string email, string metadata)
        {
            bool result = false;
            global::Updater.UpdaterService updater = new global::Updater.UpdaterService();
            try
            {
                string res = updater.AktivaceLicence(klic, datum, true, ico, email, metadata);
                // Only the exact reply "True" counts, because the comparison is case-sensitive.
                if (res == "True")
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a network or SOAP fault, gives false, the same as a
                // rejected key.
                return result;
            }
            return result;
        }

        /// <summary>
        /// metoda otestuje zda je klíč platný, pripadne zda se ještě nemusí aktivovat
        /// </summary>
        /// <param name="klic">bezpečnostní klíč</param>
        /// <param name="ico">IČO zákazníka</param>
        /// <param name="verze">Verze k testování</param>
        /// <returns>Returns bool true if licence is correct, else false</returns>
        public static bool Ping(string klic, string ico, string verze)
        {
            bool result = false;
            global::Updater.UpdaterService updater = new global::Updater.UpdaterService();
            try
            {
                string res = updater.Ping(klic, ico, verze);
                // Unlike RegisterKey, only lowercase "true" counts here, so "True" gives false.
                if (res == "true")
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                return result;
            }

            return result;
        }
    }
}
