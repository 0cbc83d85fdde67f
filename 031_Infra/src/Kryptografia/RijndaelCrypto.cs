using System;
using System.Security.Cryptography;

namespace Infra.Kryptografia
{
    /// <summary>
    /// Szyfrowanie symetryczne Rijndael (blok 128 bitów, CBC, dopełnienie PKCS7) kluczem i wektorem
    /// podanymi przy tworzeniu. Bez klucza (null lub pusty) obiekt powstaje, ale Cipher i DeCipher
    /// zgłaszają InvalidOperationException.
    /// </summary>
    public class RijndaelCrypto
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public RijndaelCrypto(byte[] key, byte[] iv)
        {
            this.key = key;
            this.iv = iv;
        }

        /// <summary>Szyfruje dane.</summary>
        public byte[] Cipher(byte[] dane)
        {
            using (Rijndael r = Utworz())
            using (ICryptoTransform t = r.CreateEncryptor())
                return t.TransformFinalBlock(dane, 0, dane.Length);
        }

        /// <summary>Odszyfrowuje dane zaszyfrowane tym samym kluczem i wektorem.</summary>
        public byte[] DeCipher(byte[] dane)
        {
            using (Rijndael r = Utworz())
            using (ICryptoTransform t = r.CreateDecryptor())
                return t.TransformFinalBlock(dane, 0, dane.Length);
        }

        private Rijndael Utworz()
        {
            if (key == null || key.Length == 0 || iv == null || iv.Length == 0)
                throw new InvalidOperationException("Brak klucza szyfrowania.");
            Rijndael r = Rijndael.Create();
            r.Mode = CipherMode.CBC;
            r.Padding = PaddingMode.PKCS7;
            r.Key = key;
            r.IV = iv;
            return r;
        }
    }
}
