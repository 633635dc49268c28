/*
 * Binds a license key to one machine by joining the first processor ID reported by WMI to the key,
 * then signing or checking that string with RSA and SHA-256. Both Signature and VerifyData load
 * their key from the base64 blob in privateKeySeed. A signature made by Signature therefore only
 * passes HasValidLicense on a machine with the same processor ID and for the same license key.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Management;

namespace Cybetec
{
    public static class LicenseValidator
    {
        static string privateKeySeed = "<PRIVATE_KEY_BLOB_BASE64>";
        
        /// <summary>
        /// Builds the exact text that gets signed. For example, processor ID "ABC" and key "K1"
        /// give "ABC;K1".
        /// </summary>
        public static string PlainSignature(string lickey)
        {
            return UniqueId() + ";" + lickey;
        }

        /// <summary>
        /// Reads only the first WMI result. Returns "" when no processor rows come back, so the
        /// signed text then starts with ";".
        /// </summary>
        private static string UniqueId() { //Used to create a unique hardware ID for this machine.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT ProcessorId FROM Win32_processor");
            ManagementObjectCollection resultCollection = searcher.Get();
            string procId = "";
            foreach (ManagementObject mo in resultCollection)
            {
                procId = (mo["ProcessorId"].ToString());
                break;
            }
            return procId; 
        }

        public static bool HasValidLicense(string licsig, string lickey)
        { //verifies that the given license signature matches this machine and license key.
            bool validated = false;
            // A null or empty signature fails at once, before any WMI query or key loading.
            if (String.IsNullOrEmpty(licsig)) return false;
            validated = VerifyData(PlainSignature(lickey), licsig);
            return validated;
        }

        public static String Signature(String input)
        {
            CspParameters cspp = new CspParameters();
            cspp.ProviderType = 1;
            var keyDescription = new RSACryptoServiceProvider(cspp);

            var rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(keyDescription.ExportParameters(true));
            // This blob is imported last, so it replaces the generated parameters from the line
            // above and is the key used for signing.
            rsa.ImportCspBlob(Convert.FromBase64String(privateKeySeed));
            byte[] toSign = new UTF8Encoding().GetBytes(input);
            var encryptedBytes = rsa.SignData(toSign, "sha256");
            return Convert.ToBase64String(encryptedBytes);
        }

        static private bool VerifyData(string originalMessage, string signedMessage)
        {
            bool success = false;
            using (var csp = new RSACryptoServiceProvider())
            {
                try
                {
                    byte[] bytesToVerify = Encoding.UTF8.GetBytes(originalMessage);
                    byte[] signedBytes = Convert.FromBase64String(signedMessage);
                    CspParameters cspp = new CspParameters()
                    {
                        ProviderType = 1
                    };
                    var keyDescription = new RSACryptoServiceProvider(cspp);
                    keyDescription.ImportCspBlob(Convert.FromBase64String(privateKeySeed));
                    var rsa = new RSACryptoServiceProvider();
                    rsa.ImportParameters(keyDescription.ExportParameters(true));
                    // Returns false on a mismatch. Bad base64 or key errors are caught below, so
                    // success stays false.
                    success = rsa.VerifyData(bytesToVerify, "sha256", signedBytes);
                }
                catch (CryptographicException ex)
                {
                    Console.WriteLine(ex.Message);
                }
                catch (Exception){}
                finally
                {
                    csp.PersistKeyInCsp = false;
                }
            }
            return success;
        }
    }
}
