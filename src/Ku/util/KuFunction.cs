// Ku library (the maker's, not to be had here): written again from this program's callers.
using System;
using System.Windows.Forms;

namespace Ku.util
{
    public class KuFunction
    {
        /// <summary>
        /// 取位: the width bits of v from bit start (bit 0 the lowest).
        /// </summary>
        public static int GetBit(byte v, int start, int width)
        {
            return (v >> start) & ((1 << width) - 1);
        }

        /// <summary>
        /// 置位: stores value, masked to width bits, at bit start of v and returns the new byte.
        /// </summary>
        public static byte SetBit(ref byte v, int start, int value, int width)
        {
            int mask = ((1 << width) - 1) << start;
            v = (byte)((v & ~mask) | ((value << start) & mask));
            return v;
        }

        /// <summary>
        /// 跨线程调用: runs action on the thread that owns control.
        /// </summary>
        public static void Invoke(Control control, Action action)
        {
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }
    }
}
