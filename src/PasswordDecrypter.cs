/*
 * Decrypts a Base64 string with Triple DES, using a key derived from a fixed passphrase, and
 * decodes the result as UTF-8. DecryptPassword passes its input to DecryptMessage and rethrows any
 * failure unchanged, so callers see the original Base64 or cryptographic error.
 */
namespace Rendario.Applications.SAL.Microscope
{
    using System;
    using System.IO;
    using System.Text;
    using System.Security.Cryptography;

    /// <summary>
    /// a class that implements the Password Decrypter
    /// </summary>
    internal class PasswordDecrypter
    {
        /// <summary>
        /// decrypts the password
        /// </summary>
        /// <param name="encryptedPassword">
        /// the encrypted password
        /// </param>
        /// <returns>
        /// the decrypted password
        /// </returns>
        public static string DecryptPassword(string encryptedPassword)
        {
            try
            {
                return DecryptMessage(encryptedPassword, "Microscope");
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static string DecryptMessage(string encryptedBase64, string password)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.IV = new byte[8];

            PasswordDeriveBytes pdb = new PasswordDeriveBytes(password, new byte[0]);
            // The passphrase is hashed with MD5 to derive a 128-bit key, which is then assigned to
            // the Triple DES provider.
            des.Key = pdb.CryptDeriveKey("RC2", "MD5", 128, new byte[8]);
            byte[] encryptedData = Convert.FromBase64String(encryptedBase64);
            MemoryStream output = new MemoryStream(encryptedBase64.Length);
            CryptoStream cs = new CryptoStream(output, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(encryptedData, 0, encryptedData.Length);
            // This decrypts the last block and strips its padding; without it the final plaintext
            // bytes would never reach the output stream.
            cs.FlushFinalBlock();
            // The plaintext length is known only after the flush, so the buffer is sized from the
            // stream afterwards.
            byte[] decryptedData = new byte[output.Length];
            output.Position = 0;
            output.Read(decryptedData, 0, (int)output.Length);
            cs.Close();
            return Encoding.UTF8.GetString(decryptedData);            
        }        
    }
}
