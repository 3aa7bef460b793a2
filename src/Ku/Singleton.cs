// Ku library (the maker's, not to be had here): written again from this program's callers.
namespace Ku
{
    /// <summary>
    /// 单例: one instance of T, made on first use.
    /// </summary>
    public static class Singleton<T> where T : new()
    {
        private static readonly object locker = new object();
        private static T instance;

        public static T Instance
        {
            get
            {
                lock (locker)
                {
                    if (instance == null) instance = new T();
                    return instance;
                }
            }
        }
    }
}
