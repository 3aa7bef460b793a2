/*
 * Loads and saves application settings as JSON in res/config.json under the app directory, using
 * Newtonsoft.Json. LoadAppConfig replaces the whole AppConfig instance and copies its curlang into
 * the static lang; SaveAppConfig copies lang back before writing, so the language chosen at run
 * time persists.
 */
using Ku.file;
using Newtonsoft.Json;
using System.IO;

namespace Radio
{
    public class Config
    {
        /// <summary>
        /// Holds defaults until LoadAppConfig runs; Serial1 reads clonetimeout and clonehead from
        /// here.
        /// </summary>
        public static AppConfig appconfg = new AppConfig();
        /// <summary>
        /// 当前语言
        /// </summary>
        public static string lang = "CHS";
        /// <summary>
        /// 加载配置
        /// </summary>
        public static void LoadAppConfig()
        {
            string file = Path.Combine(Common.appDir, "res", "config.json");
            string data = File.ReadAllText(file);
            // Fields absent from the JSON keep the initializer values of AppConfig.
            appconfg = JsonConvert.DeserializeObject<AppConfig>(data);
            lang = appconfg.curlang;
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        public static void SaveAppConfig()
        {
            // Without this sync a language changed through lang would be lost on the next load.
            appconfg.curlang = lang;
            string file = Path.Combine(Common.appDir, "res", "config.json");
            string data = JsonConvert.SerializeObject(appconfg);
            File.WriteAllText(file, data);
        }
    }

    /// <summary>
    /// Public fields are what Newtonsoft serializes; the clonehead byte array is written as a
    /// Base64 string.
    /// </summary>
    public class AppConfig {
        /// <summary>
        /// 日期
        /// </summary>
        public string date = "2021-03-31";
        /// <summary>
        /// 软件名
        /// </summary>
        public string softname = "Radio";
        /// <summary>
        /// 版本
        /// </summary>
        public string version = "1.0.0.0";
        /// <summary>
        /// 当前语言
        /// </summary>
        public string curlang = "ENG";

        /// <summary>
        /// 克隆超时，秒
        /// </summary>
        public int clonetimeout = 1;
        /// <summary>
        /// 克隆机型头部数据
        /// </summary>
        public byte[] clonehead = { 0x02, 0x50, 0x47, 0x41, 0x35, 0x38, 0x38 };

        /// <summary>
        /// 语言索引
        /// </summary>
        public int lang;
        /// <summary>
        /// 调试模式
        /// </summary>
        public int debug;

        public int port = 1;// COM1
    }
}
