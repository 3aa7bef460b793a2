/*
 * Holds the application's shared static state: logger, install directory, language strings,
 * frequency ranges and the current radio model. Init must run before any language lookup, because
 * LoadAppConfig sets Config.lang and InitLang then builds the dictionary that other code, such as
 * the clone error messages in Serial1, reads by key.
 */
using Ku;
using Ku.file;
using Radio.Model;
using System;
using System.Collections.Generic;
using System.IO;

namespace Radio
{
    class Common
    {
        /// <summary>
        /// 日志
        /// </summary>
        public static KuLog logger = new KuLog("");
        /// <summary>
        /// app目录
        /// </summary>
        public static string appDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// logo路径
        /// </summary>
        public static string LogoPath => Path.Combine(appDir, "res", "logo.ico");
        /// <summary>
        /// 语言字典
        /// </summary>
        public static Dictionary<string, string> dictLang = new Dictionary<string, string>();
        /// <summary>
        /// 频段范围
        /// </summary>
        public static int[][] freqRanges = { new int[] { 400, 470 } };
        /// <summary>
        /// 当前频段范围
        /// </summary>
        public static int[] freqRange;
        /// <summary>
        /// 当前机型
        /// </summary>
        public static int curModel = 0;
        /// <summary>
        /// 特殊码型状态
        /// </summary>
        public static int flagSpecialCode = 0;
        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            //读取配置
            Config.LoadAppConfig();
            // Must come after LoadAppConfig, because the language file name is built from the
            // Config.lang value that call sets.
            InitLang();
        }
        /// <summary>
        /// Saves six default channels through ModData.SaveCH at indexes 0 to 5, reusing one
        /// MemoryChannel object and reassigning every field before each save.
        /// </summary>
        private static void InitChDatas()
        {
            int index = 0;
            // Indexes 0 to 2 get 149.02500, 149.03750 and 149.05000, each 0.0125 above the last.
            double freq = 149.025;
            MemoryChannel model = new MemoryChannel();
            //star:共3条星标
            for (index = 0; index < 3; index++)
            {
                // "F5" gives five decimals, so 149.025 becomes "149.02500"; the transmit frequency
                // mirrors the receive one.
                model.RxFreq = freq.ToString("F5");
                model.TxFreq = model.RxFreq;
                model.Dec = MemoryChannel.QtDqtCode[0];
                model.Enc = model.Dec;
                model.Wide = MemoryChannel.WideItems[0];
                model.Power = MemoryChannel.PowerItems[0];
                model.Scan = MemoryChannel.ScanItems[1];
                model.Bcl = MemoryChannel.CommonItems[0];

                ModData.SaveCH(index, model);
                freq += 0.0125;
            }
            // The second group restarts here, so indexes 3 to 5 get 149.08750, 149.10000 and
            // 149.11250.
            freq = 149.0875;
            //普通信道:共3条信道
            for (index = 3; index < 6; index++)
            {
                model.RxFreq = freq.ToString("F5");
                model.TxFreq = model.RxFreq;
                model.Dec = MemoryChannel.QtDqtCode[0];
                model.Enc = model.Dec;
                model.Wide = MemoryChannel.WideItems[0];
                model.Power = MemoryChannel.PowerItems[0];
                model.Scan = MemoryChannel.ScanItems[1];
                model.Bcl = MemoryChannel.CommonItems[0];

                ModData.SaveCH(index, model);
                freq += 0.0125;
            }
        }
        /// <summary>
        /// 初始化语言
        /// </summary>
        public static void InitLang()
        {
            // With Config.lang "CHS" this reads res/CHS.CSV under the app directory.
            string file = Path.Combine(appDir, "res", Config.lang + ".CSV");
            // The whole dictionary is replaced, so keys from the previous language do not survive
            // a switch.
            dictLang = new KuCSV2(file).Dict;
        }
        /// <summary>
        /// 格式化频段范围
        /// </summary>
        /// <param name="freqRange"></param>
        /// <returns></returns>
        public static string FormatFreqRange(int[] freqRange)
        {
            // Needs at least two elements; {400, 470} gives "400 - 470 MHz".
            return string.Format("{0} - {1} MHz", freqRange[0], freqRange[1]);
        }
    }
}
