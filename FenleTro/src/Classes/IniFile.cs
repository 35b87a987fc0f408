/*
 * Reads and writes single key values in an INI file by editing its lines as plain text. Every call
 * reads the whole file again, so no state is kept between calls besides Path. Both operations find
 * the section header with BolumSatiriniBul, then scan that section's lines with AnahtarSatiriniBul
 * until the next header. The write method changes only the one line it replaces or inserts, then
 * writes every line back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FenleTro.Classes
{
    /// <summary>
    /// INI dosyasından bölüm/anahtar ile değer okur ve yazar. Bölüm ve anahtar adlarında büyük/küçük
    /// harf ayrımı yoktur; olmayan anahtar için "" döner. Yazarken dosyanın geri kalanı korunur.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Public and writable. Changing it points later reads and writes at another file, since
        /// nothing from the old file is kept.
        /// </summary>
        public string Path;

        public IniFile(string iniPath)
        {
            Path = iniPath;
        }

        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(Path))
                return string.Empty;

            // The whole file is read on each call. A byte order mark, if present, is still
            // detected, even though writes never add one.
            string[] satirlar = File.ReadAllLines(Path, Encoding.UTF8);
            int anahtarSatiri = AnahtarSatiriniBul(satirlar, section, key);
            if (anahtarSatiri < 0)
                return string.Empty;

            string satir = satirlar[anahtarSatiri];
            // The value is everything after the first '=', trimmed. For example, "Sunucu = a=b "
            // gives "a=b". The key scan only accepts lines with '=' past position 0, so IndexOf
            // never returns -1 here.
            return satir.Substring(satir.IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> satirlar = File.Exists(Path) ? new List<string>(File.ReadAllLines(Path, Encoding.UTF8)) : new List<string>();
            // The caller's casing of key is used in the new line. When an existing line is
            // replaced, its own spacing and casing around '=' are replaced too.
            string yeniSatir = key + "=" + value;

            // The lookup uses an array copy of the list. Indexes stay valid because the list is
            // not changed between the search and the write.
            int anahtarSatiri = AnahtarSatiriniBul(satirlar.ToArray(), section, key);
            if (anahtarSatiri >= 0)
            {
                satirlar[anahtarSatiri] = yeniSatir;
            }
            else
            {
                int bolumSatiri = BolumSatiriniBul(satirlar.ToArray(), section);
                if (bolumSatiri < 0)
                {
                    // A missing section is appended, with its header and the key line, at the end
                    // of the file.
                    satirlar.Add("[" + section + "]");
                    satirlar.Add(yeniSatir);
                }
                else
                {
                    // Bölümün son dolu satırından sonra eklenir.
                    int ekle = bolumSatiri + 1;
                    // Example: for ["[A]", "x=1", "", "[B]"], writing y gives ekle = 2. The blank
                    // line is skipped and "[B]" stops the scan, so y=2 goes after x=1 and the
                    // blank separator stays before [B]. An empty section inserts right after its
                    // header.
                    for (int i = bolumSatiri + 1; i < satirlar.Count && !BolumBasligi(satirlar[i]); i++)
                    {
                        if (satirlar[i].Trim().Length > 0)
                            ekle = i + 1;
                    }
                    satirlar.Insert(ekle, yeniSatir);
                }
            }

            // Written as UTF-8 without a byte order mark. The whole file is rewritten, so every
            // line not touched above is kept as read.
            File.WriteAllLines(Path, satirlar.ToArray(), new UTF8Encoding(false));
        }

        private static bool BolumBasligi(string satir)
        {
            string s = satir.Trim();
            // Only a line that, after trimming, both starts with '[' and ends with ']' counts as a
            // header. A line like "[A] ; note" ends a section only if it passes this test.
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private static int BolumSatiriniBul(string[] satirlar, string section)
        {
            for (int i = 0; i < satirlar.Length; i++)
            {
                string s = satirlar[i].Trim();
                // The name inside the brackets is trimmed and compared ignoring case, so "[ Genel
                // ]" matches "genel". With duplicate sections, the first one is used.
                if (BolumBasligi(s) && string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int AnahtarSatiriniBul(string[] satirlar, string section, string key)
        {
            int bolumSatiri = BolumSatiriniBul(satirlar, section);
            if (bolumSatiri < 0)
                return -1;

            // Only lines up to the next header are searched. The first match wins when a key
            // repeats.
            for (int i = bolumSatiri + 1; i < satirlar.Length && !BolumBasligi(satirlar[i]); i++)
            {
                string s = satirlar[i].Trim();
                // Lines starting with ';' are comments and are never matched, even when they
                // contain '='.
                if (s.StartsWith(";"))
                    continue;
                int esittir = s.IndexOf('=');
                // esittir > 0 ignores lines that start with '=' and lines with no '='. Key names
                // are trimmed and compared ignoring case.
                if (esittir > 0 && string.Equals(s.Substring(0, esittir).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
