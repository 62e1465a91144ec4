using System.Text;
using System.Web.Services.Protocols;

namespace AutoUpdater
{
    public sealed class md5
    {
        /// <summary>
        /// Verifica che il file abbia un md5 pari a quello passato come parametro
        /// </summary>
        /// <param name="fileName">percorso del file</param>
        /// <param name="md5hash">hash md5 del file</param>
        /// <returns>true se gli md5 corrispondono</returns>
        public static bool Verify(string fileName, string md5hash)
        {
            // A missing file counts as a failed check and returns false, so callers never get the
            // exception OpenRead would throw.
            if (!System.IO.File.Exists(fileName))
            {
                LanriVo.SysLog.Trace("File {0} do not exist. MD% hash failed.", fileName);
                return false;
            }
            // The hash and md5hash are compared with ==, which is ordinal and case-sensitive. An
            // expected hash written in lowercase hex never matches.
            string md5Calculated = md5.CalculateMD5Hash(fileName);
            // If the computed MD5 checksum matches md5hash, we're good to go.
            if (md5Calculated == md5hash)
            {
                LanriVo.SysLog.Trace("MD5 hash the same.");
                return true;
            }
            else
            {
                LanriVo.SysLog.Trace("MD5 hashs do not match, calculated hash {0}", md5Calculated);
                return false;
            }
        }

        /// <summary>
        /// Calcola md5 hash del file passato
        /// </summary>
        /// <param name="fileName">Percorso del file</param>
        /// <returns>md5hash</returns>
        public static string CalculateMD5Hash(string fileName)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            System.IO.FileStream fs = System.IO.File.OpenRead(fileName);
            byte[] hashBytes = md5.ComputeHash(fs);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // "X2" writes each byte as two uppercase hex digits, so 10 becomes "0A". The 16
                // MD5 bytes give 32 characters.
                sb.Append(hashBytes[i].ToString("X2"));
            }
            fs.Close();
            return sb.ToString();
        }
    }
}
