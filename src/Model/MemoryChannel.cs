using System;
using System.Collections.Generic;

namespace Radio.Model
{
    /// <summary>
    /// One channel as the grid shows it: every field is the text of a cell, and the item lists
    /// below give the texts each option may take, in the order of their codes in the memory image.
    /// Like Items, each list is built from the language table currently loaded.
    /// </summary>
    class MemoryChannel
    {
        public string RxFreq = string.Empty;
        public string TxFreq = string.Empty;
        public string Dec = string.Empty;
        public string Enc = string.Empty;
        public string Power = string.Empty;
        public string Wide = string.Empty;
        public string Scan = string.Empty;
        public string Bcl = string.Empty;
        public string ScrbGroup = string.Empty;
        public string Compander = string.Empty;

        /// <summary>
        /// 信道数: CH1..CH16, at 0x100..0x1FF of the image.
        /// </summary>
        public const int RowCount = 16;

        private static readonly double[] ctcss =
        {
            67.0, 69.3, 71.9, 74.4, 77.0, 79.7, 82.5, 85.4, 88.5, 91.5, 94.8, 97.4, 100.0, 103.5,
            107.2, 110.9, 114.8, 118.8, 123.0, 127.3, 131.8, 136.5, 141.3, 146.2, 151.4, 156.7,
            159.8, 162.2, 165.5, 167.9, 171.3, 173.8, 177.3, 179.9, 183.5, 186.2, 189.9, 192.8,
            196.6, 199.5, 203.5, 206.5, 210.7, 218.1, 225.7, 229.1, 233.6, 241.8, 250.3, 254.1
        };

        // DCS codes in octal
        private static readonly string[] dcs =
        {
            "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071",
            "072", "073", "074", "114", "115", "116", "122", "125", "131", "132", "134", "143", "145",
            "152", "155", "156", "162", "165", "172", "174", "205", "212", "223", "225", "226", "243",
            "244", "245", "246", "251", "252", "255", "261", "263", "265", "266", "271", "274", "306",
            "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371", "411",
            "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465",
            "466", "503", "506", "516", "523", "526", "532", "546", "565", "606", "612", "624", "627",
            "631", "632", "654", "662", "664", "703", "712", "723", "731", "732", "734", "743", "754"
        };

        /// <summary>
        /// 亚音: the "off" text, the CTCSS tones ("88.5"), then the DCS codes normal ("D023N") and
        /// inverted ("D023I").
        /// </summary>
        public static string[] QtDqtCode
        {
            get
            {
                List<string> items = new List<string> { Common.dictLang["1028"] };
                foreach (double tone in ctcss) items.Add(tone.ToString("F1"));
                foreach (string code in dcs) items.Add("D" + code + "N");
                foreach (string code in dcs) items.Add("D" + code + "I");
                return items.ToArray();
            }
        }

        public static string[] PowerItems => new string[] { Common.dictLang["1120"], Common.dictLang["1121"] };

        public static string[] WideItems => new string[] { Common.dictLang["1122"], Common.dictLang["1123"] };

        public static string[] CommonItems => Items.CommonItems;

        public static string[] ScanItems => CommonItems;

        /// <summary>
        /// 繁忙锁定: three choices for a two-bit field.
        /// </summary>
        public static string[] BclItems => new string[] { Common.dictLang["1020"], Common.dictLang["1124"], Common.dictLang["1125"] };

        /// <summary>
        /// 加密组: off and groups 1 to 7, for a three-bit field.
        /// </summary>
        public static string[] ScrbGroupItems
        {
            get
            {
                string[] array = new string[8];
                array[0] = Common.dictLang["1020"];
                for (int i = 1; i < 8; i++) array[i] = i.ToString();
                return array;
            }
        }

        public static string[] DialItems => ScrbGroupItems;

        /// <summary>
        /// 清空: every field empty, which SaveCH takes as a deleted channel.
        /// </summary>
        public MemoryChannel Clear()
        {
            RxFreq = TxFreq = Dec = Enc = Power = Wide = Scan = Bcl = ScrbGroup = Compander = string.Empty;
            return this;
        }

        /// <summary>
        /// 调整频率: the typed text as MHz kept inside Common.freqRange, with five decimals;
        /// text that is no number gives the band's lowest frequency.
        /// </summary>
        public static string AdjustFreq(string text)
        {
            decimal freq;
            decimal.TryParse(text, out freq);
            freq = Math.Min(Math.Max(freq, Common.freqRange[0]), Common.freqRange[1]);
            return freq.ToString("F5");
        }
    }
}
