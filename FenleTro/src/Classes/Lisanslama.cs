/*
 * Checks and stores a licence key tied to this machine. The constructor reads a fingerprint string
 * and keeps every second dash-separated segment as the reduced value. A licence is a hex string:
 * HexStrToStr turns it into chars, and EnDeCrypt runs those chars through RC4 keyed by the fixed
 * password. The licence is valid when that result equals the reduced value. AddLicence makes the
 * same check and then writes the decoded, still-encrypted text to a hidden file next to the
 * executable.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenleTro.Classes
{
    public class Lisanslama
    {
        private const int N = 256;
        /// <summary>
        /// RC4 permutation of 0..255. RC4Initialize rebuilds it at the start of every EnDeCrypt
        /// call, and the call then changes it while it runs.
        /// </summary>
        private int[] sbox;
        private readonly string password = "LICENCE_KEY_PLACEHOLDER";
        private readonly string fingerPrintValue = string.Empty;
        private string reducedFingerPrintValue = string.Empty;


        public Lisanslama()
        {
           fingerPrintValue = FingerPrint.Value();
           // GetReducedFingerPrintValue appends onto this same field, so the result is correct
           // only while the field is still empty here.
           reducedFingerPrintValue = GetReducedFingerPrintValue();
        }


        internal string FingerPrintValue
        {
            get { return fingerPrintValue; }
        }

        internal string ReducedFingerPrintValue
        {
            get { return reducedFingerPrintValue; }
        }

        /// <summary>
        /// Keeps the segments at odd indexes after empty ones are dropped: "AA-BB-CC-DD" splits
        /// into {AA,BB,CC,DD} and yields "BBDD".
        /// </summary>
        private string GetReducedFingerPrintValue()
        {
            string[] split = fingerPrintValue.Split(new[]{'-'}, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < split.Length; i++)
            {
                if(i % 2 == 1)
                    reducedFingerPrintValue += split[i];
            }

            return reducedFingerPrintValue;
        }

        
        /// <summary>
        /// RC4 key scheduling: the password repeats to fill 256 key slots, then the identity
        /// permutation is shuffled with b = (b + S[a] + K[a]) mod 256.
        /// </summary>
        private void RC4Initialize()
        {
            sbox = new int[N];
            int[] key = new int[N];
            int passwordLen = password.Length;

            for (int a = 0; a < N; a++)
            {
                key[a] = (int) password[a%passwordLen];
                sbox[a] = a;
            }

            int b = 0;
            for (int a = 0; a < N; a++)
            {
                b = (b + sbox[a] + key[a])%N;
                int temp = sbox[a];
                sbox[a] = sbox[b];
                sbox[b] = temp;
            }
        }

        internal bool AddLicence(string licence)
        {
            try
            {
                string strLicence = HexStrToStr(licence);
                // The licence matches only if its decrypted text equals the reduced fingerprint
                // exactly.
                if (reducedFingerPrintValue == EnDeCrypt(strLicence))
                {
                    FileInfo fileInfo = new FileInfo(GetLicenceFilePath());
                    if (fileInfo.Exists)
                    {
                        // A read-only file would make Delete throw, so the attributes are cleared
                        // before deleting.
                        fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.Hidden & ~ FileAttributes.ReadOnly & ~FileAttributes.Archive;
                        fileInfo.Delete();
                    }

                    StreamWriter sw = fileInfo.CreateText();
                    // The file holds the decoded chars, not the hex text that was passed in.
                    sw.Write(strLicence);
                    sw.Close();

                    fileInfo.Attributes |= FileAttributes.Hidden;
                    return true;
                }
                
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// XOR with the keystream undoes itself, so the same call both encrypts and decrypts.
        /// Because the sbox is rebuilt first, every call starts from the same state.
        /// </summary>
        internal string EnDeCrypt(string text)
        {
            RC4Initialize();
            int a = 0, j = 0;
            int t = 0;
            StringBuilder result = new StringBuilder();
            
            for (int i = 0; i < text.Length; i++)
            {
                a = (a + 1)%N;
                j = (j + sbox[a])%N;

                int temp = sbox[a];
                sbox[a] = sbox[j];
                sbox[j] = temp;

                t = sbox[(sbox[a] + sbox[j])%N];

                // Only the low eight bits can change, since t is in the range 0..255.
                int ch = ((int) text[i] ^ t);
                result.Append(Convert.ToChar(ch));
            }

            return result.ToString();
        }

        internal bool IsLicenceValid(string licence)
        {
            try
            {
				if (reducedFingerPrintValue == EnDeCrypt(HexStrToStr(licence)))
                {
                    return true;
				}
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        internal static string GetDemoFilePath()
        {
            return Application.StartupPath + @"\FenleTro1.dat";
        }

        internal static string GetLicenceFilePath()
        {
            return Application.StartupPath + @"\FenleTro.dat";
        }

        internal static string HexStrToStr(string hexStr)
        {
            StringBuilder result = new StringBuilder();

            // Two hex digits make one char: "4142" gives "AB". Odd-length or non-hex input makes
            // Substring or ToInt32 throw.
            for (int i = 0; i < hexStr.Length; i += 2)
            {
                int value = Convert.ToInt32(hexStr.Substring(i, 2), 16);
                result.Append(Convert.ToChar(value));
            }

            return result.ToString();
        }

        internal static string StrToHexStr(string str)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                int value = Convert.ToInt32(str[i]);
                // X2 pads each value to at least two uppercase digits: 'A' (65) gives "41". A char
                // above 0xFF gives more than two digits.
                result.Append(String.Format("{0:X2}", value));
            }

            return result.ToString();
        }
    }
}
