// Ku library (the maker's, not to be had here): written again from this program's callers.
using System.Collections.Generic;

namespace Ku.io.serial
{
    /// <summary>
    /// 接收缓存: the bytes received and not yet consumed, oldest first.
    /// </summary>
    public class KuBuffer
    {
        private readonly List<byte> data = new List<byte>();

        public int DataCount => data.Count;

        public void Append(byte[] bytes)
        {
            data.AddRange(bytes);
        }

        /// <summary>
        /// Index of the first value at or after start, or -1.
        /// </summary>
        public int Find(byte value, int start)
        {
            return data.IndexOf(value, start);
        }

        /// <summary>
        /// Drops the first count bytes.
        /// </summary>
        public void Remove(int count)
        {
            data.RemoveRange(0, count);
        }

        public byte Get(int index)
        {
            return data[index];
        }

        public byte[] GetArray(int len)
        {
            return GetArray(len, 0);
        }

        /// <summary>
        /// A copy of len bytes from offset; the buffer keeps them.
        /// </summary>
        public byte[] GetArray(int len, int offset)
        {
            return data.GetRange(offset, len).ToArray();
        }

        public void Clear()
        {
            data.Clear();
        }
    }
}
