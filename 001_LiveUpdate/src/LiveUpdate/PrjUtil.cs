/*
 * Offers helpers shared by the updater: path joining, size text, opening a URL, date packing, file
 * logging, and a key-driven string cipher for INI values. EncryStr XORs the text and a length byte
 * with the key, reverses key-sized runs and writes hex. DecryStr undoes those steps in reverse
 * order with the same key. ReadSystemEncryptStr joins these to LiveUpdate's shared INI file,
 * reading the key from System/CodeKey2 and decrypting the requested value; GetUpdateUrl uses it
 * for the update address.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LiveUpdate
{
	public static class PrjUtil
	{
	    /// <summary>
	    /// Appends a backslash unless the last character already is one; because IsPathDelimiter
	    /// rejects index 0, an empty string becomes "\" and a lone "\" becomes "\\".
	    /// </summary>
	    public static string IncludeTrailingBackslash(string dirPath)
        {
            var sDirPath = dirPath;
            if (!IsPathDelimiter(sDirPath, sDirPath.Length - 1))
                sDirPath += "\\";
            return sDirPath;
        }

	    /// <summary>
	    /// Same rule, then appends fileName, so "C:\A" and "C:\A\" both give "C:\A\name".
	    /// </summary>
	    public static string IncludeTrailingBackslash(string dirPath, string fileName)
        {
            var sDirPath = dirPath;
            if (!IsPathDelimiter(sDirPath, sDirPath.Length - 1))
                sDirPath += "\\" + fileName;
            else
                sDirPath += fileName;
            return sDirPath;
        }

        public static bool IsPathDelimiter(string s, int index)
        {
            return (index > 0) && (index < s.Length) && (s[index] == '\\');
        }

		/// <summary>
		/// Zero gives "", values under 1024 are plain numbers with no unit. MB and KB use integer
		/// division (1536 gives "1KB"), GB keeps one decimal (1610612736 gives "1.5GB").
		/// </summary>
		public static string GetFileSizeStr(ulong bytes)
		{
			if (bytes == 0)
			{
				return "";
			}
			else if (bytes >= 1024*1024*1024)
			{
				return string.Format("{0:F1}", bytes / 1024d / 1024d / 1024d) + "GB";
			}
			else if (bytes >= 1024*1024)
			{
				return string.Format("{0}", bytes/1024/1024) + "MB";
			}
			else if (bytes >= 1024)
			{
				return string.Format("{0}", bytes/1024) + "KB";
			}
			return string.Format("{0}", bytes);
		}

		public static void OpenURL(string urlPage)
		{
			OpenUrl(urlPage, true);
		}

		/// <summary>
		/// The program is the quoted first token of the registry's http open command, and both
		/// branches start it with the URL as the argument. A missing key or a command without
		/// quotes throws, which falls back to letting the shell open the URL. The result is false
		/// only when that also fails.
		/// </summary>
		public static bool OpenUrl(string url, bool openInNewWindow)
		{
			bool succeeded = true;
			try
			{
				const string keyName = @"http\shell\open\command";
				var rk = Registry.ClassesRoot.OpenSubKey(keyName, false);
				var regValue = (string) rk.GetValue(null, null);
				string navigator = regValue.Split('"')[1]; // 将命令字符串分离 -> ""C:\Program Files\Internet Explorer\IEXPLORE.EXE" %1" -> "C:\Program Files\Internet Explorer\IEXPLORE.EXE"
				if (openInNewWindow)
				{
					var info = new ProcessStartInfo() {FileName = navigator, Arguments = url};
					var newClient = new Process {StartInfo = info};
					newClient.Start();
				}
				else
				{
					Process.Start(navigator, url);
				}
			}
			catch (Exception)
			{
				try
				{
					Process.Start(url);
				}
				catch (Exception)
				{
					succeeded = false;
				}
			}
			return succeeded;
		}

        /// <summary>
        /// Convert.ToByte throws for characters above 255, so the cipher below handles only 8-bit
        /// characters.
        /// </summary>
        public static byte Ord(char c) 
        {
            return Convert.ToByte(c);
        }

        public static char Chr(byte b)
        {
            return Convert.ToChar(b);
        }

        /// <summary>
        /// Reverses the first nSize characters in place; "abcd" with 3 becomes "cbad", and sizes
        /// below 2 change nothing.
        /// </summary>
        public static void ExchangeStr(ref StringBuilder source, int nSize)
        {
            if (nSize >= 2)
            {
                for (var i = 0; i <= (nSize / 2) - 1; i++)
                {
                    var tmp = source[i];
                    source[i] = source[nSize - 1 - i];
                    source[nSize - 1 - i] = tmp;
                }
            }
        }

        /// <summary>
        /// Turns each pair of hex digits into one character ("4142" gives "AB"); a trailing odd
        /// character is ignored.
        /// </summary>
        public static string StringToHexByte(string srcString)
        {
            var Len = srcString.Length/2;
            var Data = new StringBuilder(Len);
            Data.Length = Len;
            for (var i = 0; i < Data.Length; i++)
            {
                Data[i] = Convert.ToChar(Convert.ToByte(srcString.Substring(i*2, 2), 16));
            }
            return Data.ToString();
        }

        /// <summary>
        /// Returns two uppercase hex digits plus a NUL, e.g. 0xAF gives 'A', 'F', '\0'; callers use
        /// only the first two.
        /// </summary>
        public static StringBuilder ByteToHex(byte b)
        {
            var result = new StringBuilder(3);
            result.Length = 3;
            result.Capacity = 3;
            if (b/16 > 9)
            {
                result[0] = Chr((byte) ((b/16 - 10) + Ord('A')));
            }
            else
            {
                result[0] = Chr((byte) ((b/16) + Ord('0')));
            }
            if ((b%16) > 9)
            {
                result[1] = Chr((byte) ((b%16 - 10) + Ord('A')));
            }
            else
            {
                result[1] = Chr((byte) ((b%16) + Ord('0')));
            }
            result[2] = '\0';
            return result;
        }

        /// <summary>
        /// Output is 2*(max(source length, key length)+1) hex digits plus a trailing '\0' from the
        /// padded length; "abc" with key "k" gives orgLen 4 and 9 characters.
        /// </summary>
        public static string EncryStr(string source, string key)
        {
            if (source == "")
            {
                return "";
            }
            var sourceLen = source.Length;
            var keyLen = key.Length;
            int dataLen;

            if (sourceLen > keyLen)
            {
                dataLen = 2*(sourceLen + 1) + 1;
            }
            else
            {
                dataLen = 2*(keyLen + 1) + 1;
            }

            var data = new StringBuilder(dataLen);
            var orgLen = dataLen/2;
            var orgData = new StringBuilder(orgLen);
            var tmpData = new StringBuilder(orgLen);
            orgData.Length = orgLen;
            tmpData.Length = orgLen;
            data.Length = dataLen;

            if ((sourceLen - keyLen) >= 0)
            {
                // The final byte holds the length difference modulo 256, later XORed with every
                // key character so DecryStr can recover the source length.
                orgData[orgLen - 1] = Convert.ToChar(sourceLen - keyLen);
            }
            else
            {
                orgData[orgLen - 1] = Chr(Convert.ToByte(sourceLen - keyLen + 256));
            }

            int i;
            for (i = 0; i <= (keyLen - 1); i++)
            {
                orgData[orgLen - 1] = Chr(Convert.ToByte(Ord(orgData[orgLen - 1]) ^ Ord(key[i])));
            }

            int j;
            for (j = 0; j <= (orgLen - 2); j++)
            {
                // Each payload byte XORs the source and key, both repeated cyclically, with that
                // length byte, so a source shorter than the key is repeated to fill the payload.
                orgData[j] = Chr(Convert.ToByte(Ord(source[j%sourceLen]) ^ Ord(key[j%keyLen]) ^ Ord(orgData[orgLen - 1])));
            }

            var tail = 0;
            var k = 0;
            // Splits the payload into runs whose lengths are key characters modulo 10, cycling
            // through the key, and reverses each run; the last run is cut at the payload end and
            // the length byte never moves.
            while (tail < (orgLen - 1))
            {
                var count = Ord(key[k%keyLen])%10;
                if ((tail + count) > (orgLen - 1))
                {
                    count = (orgLen - 1) - tail;
                }
                tmpData = new StringBuilder(orgData.ToString().Substring(tail, count));
                ExchangeStr(ref tmpData, count);
                for (int m = 0; m <= (count - 1); m++)
                {
                    orgData[tail + m] = tmpData[m];
                }
                tail += count;
                k += 1;
            }

            // Hex encodes all orgLen bytes, including the length byte, into the first 2*orgLen
            // characters.
            for (int L = 0; L <= (orgLen - 1); L++)
            {
                tmpData = ByteToHex(Ord(orgData[L]));
                data[2*L] = tmpData[0];
                data[2*L + 1] = tmpData[1];
            }
            return data.ToString();
        }

        public static string DecryStr(string source, string key)
        {
            var sourceLen = source.Length;
            var keyLen = key.Length;
            // The trailing '\0' that EncryStr leaves makes the input length odd, so halving it
            // gives back the same orgLen.
            var orgLen = sourceLen/2;

            var data = new StringBuilder(StringToHexByte(source));
            var orgData = new StringBuilder(orgLen);
            var tmpData = new StringBuilder(orgLen);
            orgData.Length = orgLen;
            if (orgLen <= 0)
            {
                return "";
            }

            var tail = 0;
            var k = 0;
            // Repeats EncryStr's run splitting with the same key; reversing a run again restores
            // it, so this order must match the encrypting one exactly.
            while (tail < (orgLen - 1))
            {
                var count = Ord(key[k%keyLen])%10;
                if ((tail + count) > (orgLen - 1))
                {
                    count = orgLen - tail - 1;
                    tmpData = new StringBuilder(data.ToString().Substring(tail, count));
                    ExchangeStr(ref tmpData, count);
                    for (var i = 0; i <= (count - 1); i++)
                    {
                        data[tail + i] = tmpData[i];
                    }
                }
                else
                {
                    tmpData = new StringBuilder(data.ToString().Substring(tail, count));
                    ExchangeStr(ref tmpData, count);
                    for (var i = 0; i <= (count - 1); i++)
                    {
                        data[tail + i] = tmpData[i];
                    }
                }
                tail += count;
                k += 1;
            }

            // Undoes the XOR with every key character, and the sbyte cast turns a stored 254 back
            // into -2. Adding the key length restores the source length: "abc" with "k" stores 2
            // and gives 3.
            int len = Ord(data[orgLen - 1]);
            for (var i = 0; i <= (keyLen - 1); i++)
            {
                len ^= Ord(key[i]);
            }
            len = (sbyte) len + keyLen;

            // The buffer is first sized to the larger of payload and source length so indexing
            // cannot overrun, then cut to the real length.
            if (orgLen > len)
            {
                tail = orgLen;
            }
            else
            {
                tail = len;
            }
              orgData.Length = tail;

            for (var i = 0; i <= (orgLen - 2); i++)
            {
                orgData[i] = Chr(Convert.ToByte(Ord(data[i]) ^ Ord(key[i%keyLen]) ^ Ord(data[orgLen - 1])));
            }

            orgData.Length = len;

            return orgData.ToString();
        }

		public static string GetAppCodeKey()
		{
		  // Returns null when the key is absent, which makes ReadSystemEncryptStr return an empty
		  // string instead of decrypting.
		  return LiveUpdate.iniConfig.ReadValue(UpdateConsts.StrSystemSec, UpdateConsts.StrCodeKey2Ident, null);
		}

        public static string ReadSystemEncryptStr(string sectionName, string identName)
        {
            var codeKey = GetAppCodeKey();
            return codeKey != null ? DecryStr(LiveUpdate.iniConfig.ReadValue(sectionName, identName, string.Empty), codeKey) : string.Empty;
        }

		/// <summary>
		/// Missing parts stay 0 and only the first three are returned, so "4.2" gives "4.2.0"; more
		/// than four parts or a non-numeric part throws.
		/// </summary>
		public static string GetFileVersion(string fileName)
		{
			var fi = FileVersionInfo.GetVersionInfo(fileName);
			var ver = fi.FileVersion;
			var items = ver.Split('.');
			var iVer = new int[4];
			for (var i=0; i<items.Length; i++)
				iVer[i] = Convert.ToInt32(items[i]);
			return $"{iVer[0]}.{iVer[1]}.{iVer[2]}";
		}
        /// <summary>
        /// Packs year into the high bits and month and day into one byte each: 1, 2, 3 gives
        /// 65536+512+3 = 66051. GetDateFromInt unpacks it, and month and day must stay below 256.
        /// </summary>
        public static int GetIntOfDate(int year, int month, int day)
        {
            var value = (year << 16) | (month << 8) | day;
            return value;
        }
        public static void GetDateFromInt(int src, ref int year, ref int month, ref int day)
        {
            year = src >> 16;
            month = (src >> 8) & 0xff;
            day = src & 0xff;
        }

	    /// <summary>
	    /// Appends one line to Log\Logout.txt under the startup folder in the system default
	    /// encoding; the file is created if missing, but a missing Log folder makes FileStream
	    /// throw.
	    /// </summary>
	    public static void Logout(string text)
	    {
	        var fs = new FileStream(Path.Combine(Application.StartupPath, @"Log\Logout.txt"), FileMode.Append);
	        var sw = new StreamWriter(fs, Encoding.Default);
	        sw.WriteLine(text);
	        sw.Close();
	        fs.Close();
	    }
	}
}
