using FenleTro.Classes;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace FenleTro
{
    /// <summary>
    /// Cihaza ile ilgili dusuk duzeyde ki islemleri gerceklestirmek icin kullanilmaktadir. Parmak izi gibi cihaza ozgu degerleri cekmektedir.
    /// </summary>
    class UniqueValue
    {
        //The N constant defines the size of RC4 matrix.
        private const int N = 256;
        //Array sbox used for the calculations is the identity substitution.
        private int[] sbox;
        //Uygulamaya ozgu key. Kesinlikle degistirilmemelidir.
        private readonly string appCode = "APP_CODE_PLACEHOLDER";

        /// <summary>
        /// Read once in the constructor; every check and file layout below derives from it.
        /// </summary>
        private readonly string fingerPrintValue = string.Empty;

        private string reducedFingerPrintValue = string.Empty;

        internal UniqueValue()
        {
            // The reduced value must be built after the fingerprint is read, because it is derived
            // from it.
            fingerPrintValue = FingerPrint.Value();
            reducedFingerPrintValue = GetReducedFingerPrintValue();
        }

        /// <summary>
        /// FingerPrintValue gets unique value which belongs to the device.
        /// </summary>
        internal string FingerPrintValue
        {
            get
            {
                return fingerPrintValue;
            }
        }

        /// <summary>
        /// ReducedFingerPrintValue gets shorter format of "FingerPrintValue".
        /// </summary>
        internal string ReducedFingerPrintValue
        {
            get { return reducedFingerPrintValue; }
        }
        /// <summary>
        /// "FingerPrintValue" in varsayilan formattan kisaltilmis formata getirmek icin kullanilan metot.
        /// </summary>
        private string GetReducedFingerPrintValue()
        {
            // Keeps only the odd-indexed parts joined together. For example, "AAAA-BBBB-CCCC-DDDD"
            // gives "BBBBDDDD". It appends to the field, so it must run only once.
            string[] splittedFingerPrintValues = fingerPrintValue.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < splittedFingerPrintValues.Length; i++)
            {
                if (i % 2 == 1)
                {
                    reducedFingerPrintValue += splittedFingerPrintValues[i];
                }
            }
            return reducedFingerPrintValue;
        }
        /// <summary>
        /// RC4 algoritması baslangıcı için ilk islem olarak gecmektedir.
        /// Algoritmanın rassallıgı buradaki kodlamadan kaynaklanmaktadır.
        /// </summary>
        private void RC4Initialize()
        {
            //Create arrays
            sbox = new int[N];
            var appCodeArray = new int[N];

            //Initialize arrays
            // dynamic keyArray size
            int codeLength = appCode.Length;

            for (int i = 0; i < N; i++)
            {
                // The code repeats to fill all 256 entries. Changing appCode changes every key
                // stream, so stored licence and module files will no longer verify.
                appCodeArray[i] = appCode[i % codeLength];
                sbox[i] = i;
            }

            //mix keystream with the key code
            var j = 0;
            for (int i = 0; i < N; i++)
            {
                j = (j + sbox[i] + appCodeArray[i]) % N;
                var tempSBox = sbox[i];
                sbox[i] = sbox[j];
                sbox[j] = tempSBox;
            }
        }

        /// <summary>
        /// Lisans kodunu lisans dosyasina yazilir.
        /// </summary>
        internal bool AddLicence(string licence)
        {
            try
            {
                // Encoding process
                string licenceStr = HexStrToStr(licence);
                // The licence is hex. Decoding it and running it back through RC4 must give
                // exactly the reduced fingerprint.
                if (reducedFingerPrintValue == EnDeCrypt(licenceStr))
                {
                    FileInfo fileInfo = new FileInfo(GetLicenceFilePath());

                    if (fileInfo.Exists)
                    {
                        // Hidden and ReadOnly are cleared first, because Delete fails on a
                        // read-only file.
                        fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly;
                        fileInfo.Delete();
                    }

                    StreamWriter licenceFile = fileInfo.CreateText();
                    // The decoded string is stored, not the hex text that was passed in.
                    licenceFile.Write(licenceStr);
                    licenceFile.Close();
                    // Hidden is set only after the writer is closed.
                    fileInfo.Attributes = fileInfo.Attributes | FileAttributes.Hidden;

                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any failure, including bad hex or file errors, is reported as false and not
                // rethrown.
                return false;
            }
        }

        internal bool AddModuleInfoByCode2(string code2)
        {
            try
            {
                // Encoding process
                string modulesStr = HexStrToStr(code2);
                // After decryption, characters 4 to 15 reversed must equal the first 12 characters
                // of the reduced fingerprint. Text shorter than 16 characters, or a fingerprint
                // shorter than 12, throws and ends up returning false.
                if (reducedFingerPrintValue.Substring(0, 12) == CommonHelper.ReverseString(EnDeCrypt(modulesStr).Substring(4, 12)))
                {
                    FileInfo fileInfo = new FileInfo(GetModuleFilePath());

                    if (fileInfo.Exists)
                    {
                        fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly;
                        fileInfo.Delete();
                    }

                    StreamWriter licenceFile = fileInfo.CreateText();
                    licenceFile.Write(modulesStr);
                    licenceFile.Close();
                    fileInfo.Attributes = fileInfo.Attributes | FileAttributes.Hidden;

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
        /// Modul bilgisini dosyaya ekler.
        /// </summary>
        internal bool AddModuleInfo(string modulesCode)
        {
            try
            {
                // Layout before encryption: the module code, then the first 12 fingerprint
                // characters reversed. A four-character code matches what GetModulesString reads
                // back.
                string modulesLicence = EnDeCrypt(string.Format("{0}{1}", modulesCode, CommonHelper.ReverseString(reducedFingerPrintValue.Substring(0, 12))));

                FileInfo fileInfo = new FileInfo(GetModuleFilePath());

                if (fileInfo.Exists)
                {
                    fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.Hidden & ~FileAttributes.ReadOnly;
                    fileInfo.Delete();
                }

                StreamWriter moduleFile = fileInfo.CreateText();
                moduleFile.Write(modulesLicence);
                moduleFile.Close();
                fileInfo.Attributes = fileInfo.Attributes | FileAttributes.Hidden;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // RC4 Allgoritmasi.
        // Enkript ve Dekript icin kullanilmaktadir.
        // Enkript edilmek istenen String parametre ile gonderilmektedir.
        internal string EnDeCrypt(string text)
        {
            // RC4 Baslangici.
            // RC4 algoritmasinin rassalliginin tash edildigi kisim.
            RC4Initialize();
            // sbox is rebuilt on every call, so the output depends only on the text. Because the
            // key stream is XORed in, running the result through again restores the input.
            var i = 0;
            var j = 0;
            var ret = 0;

            var sb = new StringBuilder();

            for (var m = 0; m < text.Length; m++)
            {
                i = (i + 1) % N;
                j = (j + sbox[i]) % N;
                var tempSBox = sbox[i];
                sbox[i] = sbox[j];
                sbox[j] = tempSBox;
                ret = sbox[(sbox[i] + sbox[j]) % N];
                // Only the low 8 bits change, since ret is always 0 to 255.
                var cipher = text[m] ^ ret;
                sb.Append(Convert.ToChar(cipher));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Modul kodunu geri dondurur.
        /// </summary>
        internal string GetModulesString(string modulesLicence)
        {
            try
            {
                string modulesStr = EnDeCrypt(HexStrToStr(modulesLicence));
                // The 16-character minimum covers the 4-character module code plus 12 check
                // characters.
                if (modulesStr.Length >= 16 && CommonHelper.ReverseString(modulesStr.Substring(4, 12)) == reducedFingerPrintValue.Substring(0, 12))
                {
                    // The first four characters are the module code, the input format of
                    // ModulYonetimi.DegerleriAyarla.
                    return modulesStr.Substring(0, 4);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Verilen lisans kodunu kontrol eder.
        /// </summary>
        /// <param name="licence"></param>
        /// <returns></returns>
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

        /// <summary>
        /// Demo dosyasının yolunu getirir.
        /// </summary>
        internal static string GetDemoFilePath()
        {
            // Each file sits next to the executable and is named from the product name: no suffix
            // for the licence, "1" for demo, "2" for modules.
            return System.IO.Path.Combine(Application.StartupPath, string.Format("{0}1.dat", CommonHelper.AssemblyProduct));
        }

        /// <summary>
        /// Lisans dosyasının yolunu getirir.
        /// </summary>
        internal static string GetLicenceFilePath()
        {
            return System.IO.Path.Combine(Application.StartupPath, string.Format("{0}.dat", CommonHelper.AssemblyProduct));
        }

        /// <summary>
        /// Modul dosyasının yolunu getirir.
        /// </summary>
        internal static string GetModuleFilePath()
        {
            return System.IO.Path.Combine(Application.StartupPath, string.Format("{0}2.dat", CommonHelper.AssemblyProduct));
        }

        //// converts HexString to String ///
        internal static string HexStrToStr(string hexStr)
        {
            var sb = new StringBuilder();

            // Reads two hex digits per character, so "4142" gives "AB". An odd length throws at
            // Substring.
            for (var i = 0; i < hexStr.Length; i += 2)
            {
                var d = Convert.ToInt32(hexStr.Substring(i, 2), 16);
                sb.Append(Convert.ToChar(d));
            }
            return sb.ToString();
        }

        //// converts String to HexString ///
        internal static string StrToHexStr(string str)
        {
            var sb = new StringBuilder();

            for (var i = 0; i < str.Length; i++)
            {
                int d = Convert.ToInt32(str[i]);
                // Characters above 0xFF produce more than two digits, so converting back with
                // HexStrToStr matches only for characters up to 0xFF.
                sb.Append(string.Format("{0:X2}", d));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex değerini binary değere çevirir.
        /// </summary>
        internal static string HexStrToBinaryStr(string hexStr)
        {
            // Each hex digit becomes four bits, so "A" gives "1010". A non-hex digit throws
            // FormatException.
            return string.Join(string.Empty, hexStr.Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));
        }
    }
}
