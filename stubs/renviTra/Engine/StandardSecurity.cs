// Stand-in for the native PDF engine renviTra (not available): the part of the PDF standard security
// handler (PDF reference, algorithm 7) that gives the user password of a file from its owner password, so
// that saving a file opened with the owner password keeps its open password.
using System;
using System.Security.Cryptography;
using System.Text;
using PdfSharp.Pdf;

namespace renviTra.Engine
{
    internal static class StandardSecurity
    {
        private static readonly byte[] Padding =
        {
            0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
            0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A
        };

        /// <summary>The user password, for revisions 2 to 4; null for others.</summary>
        public static string UserPasswordFromOwner(PdfDictionary.DictionaryElements encrypt, string ownerPassword)
        {
            int revision = encrypt.GetInteger("/R");
            if (revision < 2 || revision > 4)
            {
                return null;
            }
            PdfString owner = encrypt["/O"] as PdfString;
            if (owner == null)
            {
                return null;
            }
            byte[] ownerEntry = new byte[owner.Value.Length];
            for (int i = 0; i < ownerEntry.Length; i++)
            {
                ownerEntry[i] = (byte)owner.Value[i];
            }
            int keyLength = revision == 2 ? 5 : Math.Max(5, encrypt.GetInteger("/Length") / 8);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Pad(ownerPassword));
                if (revision >= 3)
                {
                    for (int i = 0; i < 50; i++)
                    {
                        hash = md5.ComputeHash(hash, 0, keyLength);
                    }
                }
                byte[] key = new byte[keyLength];
                Array.Copy(hash, key, keyLength);
                byte[] user = (byte[])ownerEntry.Clone();
                if (revision == 2)
                {
                    user = Rc4(key, user);
                }
                else
                {
                    for (int i = 19; i >= 0; i--)
                    {
                        byte[] stepKey = new byte[keyLength];
                        for (int j = 0; j < keyLength; j++)
                        {
                            stepKey[j] = (byte)(key[j] ^ i);
                        }
                        user = Rc4(stepKey, user);
                    }
                }
                return Unpad(user);
            }
        }

        private static byte[] Pad(string password)
        {
            byte[] bytes = Encoding.GetEncoding(1252).GetBytes(password ?? string.Empty);
            byte[] padded = new byte[32];
            int length = Math.Min(32, bytes.Length);
            Array.Copy(bytes, padded, length);
            Array.Copy(Padding, 0, padded, length, 32 - length);
            return padded;
        }

        /// <summary>The password before the padding begins.</summary>
        private static string Unpad(byte[] padded)
        {
            for (int length = 0; length <= 32 && length <= padded.Length; length++)
            {
                bool match = true;
                for (int i = length; i < Math.Min(32, padded.Length); i++)
                {
                    if (padded[i] != Padding[i - length])
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    return Encoding.GetEncoding(1252).GetString(padded, 0, length);
                }
            }
            return null;
        }

        private static byte[] Rc4(byte[] key, byte[] data)
        {
            byte[] s = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                s[i] = (byte)i;
            }
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + s[i] + key[i % key.Length]) & 255;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
            }
            byte[] result = new byte[data.Length];
            for (int k = 0, i = 0, j = 0; k < data.Length; k++)
            {
                i = (i + 1) & 255;
                j = (j + s[i]) & 255;
                byte t = s[i];
                s[i] = s[j];
                s[j] = t;
                result[k] = (byte)(data[k] ^ s[(s[i] + s[j]) & 255]);
            }
            return result;
        }
    }
}
