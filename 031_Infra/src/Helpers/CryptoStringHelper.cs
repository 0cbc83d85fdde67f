/*
 * Encrypts text with a password to Base64 and decrypts it back. Encrypt and Decrypt each build a
 * fresh Aes through UtworzAes, which derives both key and IV from the password and the fixed salt,
 * so the same password on both sides gives the same key and IV.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Infra.Helpers
{
    /// <summary>
    /// Szyfruje i odszyfrowuje tekst hasłem (AES, klucz i wektor z hasła przez PBKDF2); wynik w Base64.
    /// </summary>
    public static class CryptoStringHelper
    {
        private static readonly byte[] sol = Encoding.UTF8.GetBytes("Infra.CryptoStringHelper");

        public static string Encrypt(string tekst, string haslo)
        {
            // Null text returns null instead of ciphertext.
            if (tekst == null)
                return null;
            using (Aes aes = UtworzAes(haslo))
            using (ICryptoTransform t = aes.CreateEncryptor())
            {
                byte[] dane = Encoding.UTF8.GetBytes(tekst);
                return Convert.ToBase64String(t.TransformFinalBlock(dane, 0, dane.Length));
            }
        }

        public static string Decrypt(string szyfr, string haslo)
        {
            // Null input returns null, mirroring Encrypt.
            if (szyfr == null)
                return null;
            using (Aes aes = UtworzAes(haslo))
            using (ICryptoTransform t = aes.CreateDecryptor())
            {
                byte[] dane = Convert.FromBase64String(szyfr);
                // A wrong password or altered data can make TransformFinalBlock throw rather than
                // return text.
                return Encoding.UTF8.GetString(t.TransformFinalBlock(dane, 0, dane.Length));
            }
        }

        private static Aes UtworzAes(string haslo)
        {
            // A null password is treated as an empty one; 1000 PBKDF2 iterations.
            Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(haslo ?? "", sol, 1000);
            Aes aes = Aes.Create();
            aes.Key = kdf.GetBytes(32);
            // The IV must be read after the key: the next 16 derived bytes follow the 32 key
            // bytes, so swapping these calls changes both values.
            aes.IV = kdf.GetBytes(16);
            return aes;
        }
    }
}
