/*
 * Keeps nine process-wide on/off flags. DegerleriAyarla sets them together from one string, and
 * internal static properties read or overwrite them one at a time. Because the flags are static,
 * all callers share one set, and each starts as false.
 */
using System;
using System.Windows.Forms;
using FenleTro.Classes;

namespace FenleTro
{
    public class ModulYonetimi
    {
        static bool satisHizmetMasrafKarlilikRaporu;
        static bool subeIslemleri;
        static bool kasiyerMutabakatlari;
        static bool primDagilimlari;
        static bool stokRaporlari;
        static bool satisRaporlari;
        static bool karlilikRaporlari;
        static bool analizler;
        static bool kasayaCariKartAktarimi;
        


        #region Modul Methods

        internal static bool SatisHizmetMasrafKarlilikRaporu
        {
            get { return satisHizmetMasrafKarlilikRaporu; }
            set { satisHizmetMasrafKarlilikRaporu = value; }
        }

        internal static bool SubeIslemleri
        {
            get { return subeIslemleri; }
            set { subeIslemleri = value; }
        }

        internal static bool KasiyerMutabakatlari
        {
            get { return kasiyerMutabakatlari; }
            set { kasiyerMutabakatlari = value; }
        }

        internal static bool PrimDagilimlari
        {
            get { return primDagilimlari; }
            set { primDagilimlari = value; }
        }

        internal static bool StokRaporlari
        {
            get { return stokRaporlari; }
            set { stokRaporlari = value; }
        }

        internal static bool SatisRaporlari
        {
            get { return satisRaporlari; }
            set { satisRaporlari = value; }
        }

        internal static bool KarlilikRaporlari
        {
            get { return karlilikRaporlari; }
            set { karlilikRaporlari = value; }
        }

        internal static bool Analizler
        {
            get { return analizler; }
            set { analizler = value; }
        }

        internal static bool KasayaCariKartAktarimi
        {
            get { return kasayaCariKartAktarimi; }
            set { kasayaCariKartAktarimi = value; }
        }
        


        #endregion

        /// <summary>
        /// The input is either the literal "hop" or hex digits whose bits map, in order, onto the
        /// flags assigned below, with bit 0 going to subeIslemleri.
        /// </summary>
        internal static void DegerleriAyarla(string hexStr)
        {
            // This literal sets all nine flags and returns before any hex parsing.
            if (hexStr == "hop")
            {
                subeIslemleri = true;
                kasiyerMutabakatlari = true;
                primDagilimlari = true;
                stokRaporlari = true;
                satisRaporlari = true;
                karlilikRaporlari = true;
                satisHizmetMasrafKarlilikRaporu = true;
                analizler = true;
                kasayaCariKartAktarimi = true;
                return;
            }
            // Trimmed input is padded on the right to four digits, and each digit expands to four
            // bits. For example, "A" becomes "A000" and then "1010000000000000", which turns on
            // only subeIslemleri and primDagilimlari. A non-hex digit makes the conversion throw,
            // and null input fails at Trim.
            var binaryStr = UniqueValue.HexStrToBinaryStr(hexStr.Trim().PadRight(4, '0'));
            // Only four-digit input yields 16 bits, so anything longer leaves every flag
            // unchanged; bits 9 to 15 are never read.
            if (binaryStr.Length == 16)
            {
                subeIslemleri = binaryStr[0] == '1';
                kasiyerMutabakatlari = binaryStr[1] == '1';
                primDagilimlari = binaryStr[2] == '1';
                stokRaporlari = binaryStr[3] == '1';
                satisRaporlari = binaryStr[4] == '1';
                karlilikRaporlari = binaryStr[5] == '1';
                satisHizmetMasrafKarlilikRaporu = binaryStr[6] == '1';
                analizler = binaryStr[7] == '1';
                kasayaCariKartAktarimi = binaryStr[8] == '1';
            }
        }
    }
}
