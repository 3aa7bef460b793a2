// Ku library (the maker's, not to be had here): written again from this program's callers.
namespace Ku
{
    /// <summary>
    /// 日志: a named log; the program only creates it.
    /// </summary>
    public class KuLog
    {
        /// <summary>
        /// 日志名
        /// </summary>
        public string Name { get; }

        public KuLog(string name)
        {
            Name = name;
        }
    }
}
