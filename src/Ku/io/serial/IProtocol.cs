// Ku library (the maker's, not to be had here): written again from this program's callers.
using System.Collections.Generic;

namespace Ku.io.serial
{
    /// <summary>
    /// 协议: frames what a KuSerial receives.
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// One packet taken from buffer, or null while it is not complete.
        /// </summary>
        byte[] Decode(KuBuffer buffer);

        List<byte[]> Encode(string name, params object[] args);
    }
}
