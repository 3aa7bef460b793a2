/*
 * Maps settings, a clone password, a band code and channel records to fixed offsets in one shared
 * static 8192-byte memory image, converting between raw bytes and the text values the rest of the
 * program uses. Loads and saves work in place on dataBuffer, so whatever filled the buffer
 * beforehand determines what the loaders return. Settings sit in bytes 0xF0–0xF7, the band block
 * in 0xD8–0xDF, one scan bit per channel in 0xE0–0xEF, and 16-byte channel records from 0x100.
 * LoadFreqRange sets Common.freqRange, which the frequency decoders check against, so it must run
 * before LoadCH.
 */
using Ku.util;
using Radio.Model;
using System;
using System.Linq;
using System.Text;

namespace Radio
{
    class ModData
    {
        /// <summary>
        /// Shared image read and written by every accessor below; it is never reallocated, so all
        /// callers see the same bytes.
        /// </summary>
        public static byte[] dataBuffer = new byte[8192];

        public const int addrClonePsw = 0xC0;       //加密密码 7字节
        public const int addrFreqRange = 0xD8;      //出厂频段 8字节
        /// <summary>
        /// Sixteen bytes of one bit each, enough scan flags for channel indices 0 to 127.
        /// </summary>
        public const int addrChScanList = 0xE0;     //扫描开关 16字节

        /// <summary>
        /// Channel records are 16 bytes each, so channel n starts at 0x100 + 16 * n.
        /// </summary>
        public const int addrCh = 0x100;            //信道信息: 256

        /// <summary>
        /// Zeroes the 16 scan-list bytes, switching scan off for every channel without touching the
        /// records themselves.
        /// </summary>
        internal static void Init()
        {
            for (int i = addrChScanList; i < 0xF0; i++) dataBuffer[i] = 0;
        }

        /// <summary>
        /// Byte 0xF0 is shared by six load/save pairs that use different position arguments (1, 2,
        /// 3, 4 with width 2, 6 and 7); each pair passes the same position and width to GetBit and
        /// SetBit, so a saved value reads back through its own loader.
        /// </summary>
        internal static int LoadSpecialCode()
        {
            return KuFunction.GetBit(dataBuffer[0xF0], 1, 1);
        }

        internal static void SaveSpecialCode(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF0], 1, v, 1);
        }

        internal static int LoadCodeSwitch()
        {
            return KuFunction.GetBit(dataBuffer[0xF0], 2, 1);
        }

        internal static void SaveCodeSwitch(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF0], 2, v, 1);
        }
        internal static int LoadPowSave()
        {
            return KuFunction.GetBit(dataBuffer[0xF0], 3, 1);
        }

        internal static void SavePowSave(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF0], 3, v, 1);
        }

        /// <summary>
        /// Voice is the only field of byte 0xF0 with width 2, so it spans positions 4 and 5.
        /// </summary>
        internal static int LoadVoice()
        {
            return KuFunction.GetBit(dataBuffer[0xF0], 4, 2);
        }

        internal static void SaveVoice(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF0], 4, v, 2);
        }

        internal static int LoadVoxFunc()
        {
            return KuFunction.GetBit(dataBuffer[0xF0], 6, 1);
        }

        internal static void SaveVoxFunc(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF0], 6, v, 1);
        }
        internal static int LoadScrambleEnable()
        {
            return KuFunction.GetBit(dataBuffer[0xF0], 7, 1);
        }

        internal static void SaveScrambleEnable(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF0], 7, v, 1);
        }
        /// <summary>
        /// Whole-byte settings occupy 0xF1 to 0xF4 and are returned as 0 to 255.
        /// </summary>
        internal static int LoadTOT()
        {
            return dataBuffer[0xF1];
        }

        /// <summary>
        /// The cast keeps only the low 8 bits, so saving 300 stores 44 and LoadTOT then returns 44.
        /// </summary>
        internal static void SaveTOT(int v)
        {
            dataBuffer[0xF1] = (byte)v;
        }

        internal static int LoadTotWarnTime()
        {
            return dataBuffer[0xF2];
        }

        internal static void SaveTotWarnTime(int v)
        {
            dataBuffer[0xF2] = (byte)v;
        }

        internal static int LoadSQL()
        {
            return dataBuffer[0xF3];
        }

        internal static void SaveSQL(int v)
        {
            dataBuffer[0xF3] = (byte)v;
        }

        internal static int LoadVoxLevel()
        {
            return dataBuffer[0xF4];
        }

        internal static void SaveVoxLevel(int v)
        {
            dataBuffer[0xF4] = (byte)v;
        }

        /// <summary>
        /// Byte 0xF5 carries two 3-wide fields, at positions 0 and 4.
        /// </summary>
        internal static int LoadSideKey()
        {
            return KuFunction.GetBit(dataBuffer[0xF5], 0, 3);
        }

        internal static void SaveSideKey(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF5], 0, v, 3);
        }

        internal static int LoadSideKey2()
        {
            return KuFunction.GetBit(dataBuffer[0xF5], 4, 3);
        }

        internal static void SaveSideKey2(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF5], 4, v, 3);
        }

        /// <summary>
        /// Byte 0xF7 holds a 3-wide field at position 0 and four 1-wide fields at positions 4 to 7.
        /// </summary>
        internal static int LoadTopKey()
        {
            return KuFunction.GetBit(dataBuffer[0xF7], 0, 3);
        }

        internal static void SaveTopKey(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF7], 0, v, 3);
        }

        internal static int LoadRemoteAlarm()
        {
            return KuFunction.GetBit(dataBuffer[0xF7], 4, 1);
        }

        internal static void SaveRemoteAlarm(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF7], 4, v, 1);
        }

        internal static int LoadRogerTone()
        {
            return KuFunction.GetBit(dataBuffer[0xF7], 5, 1);
        }

        internal static void SaveRogerTone(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF7], 5, v, 1);
        }

        internal static int LoadBeep()
        {
            return KuFunction.GetBit(dataBuffer[0xF7], 6, 1);
        }

        internal static void SaveBeep(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF7], 6, v, 1);
        }

        internal static int LoadTopKey2()
        {
            return KuFunction.GetBit(dataBuffer[0xF7], 7, 1);
        }

        internal static void SaveTopKey2(int v)
        {
            KuFunction.SetBit(ref dataBuffer[0xF7], 7, v, 1);
        }



        /// <summary>
        /// Reads six bytes from 0xC0, treating 0xFF as an empty byte, so an erased area yields an
        /// empty string.
        /// </summary>
        internal static string LoadClonePsw()
        {
            return LoadTextFromAddress(addrClonePsw, 6);
        }

        /// <summary>
        /// Erases six bytes to 0xFF and then copies as many bytes as the encoding of psw produces.
        /// </summary>
        internal static void SaveClonePsw(string psw)
        {
            SaveTextInAddress(psw, addrClonePsw, 6);
        }

        //获取机型
        internal static void GetModel(byte v)
        {
            // Common.curModel ends up 0; SaveFreqRange encodes it at 0xDB as 0x30 + model, giving
            // 0x30.
            Common.curModel = 0;
        }

        /// <summary>
        /// Looks up the byte at 0xDD in the band-code table; with its single entry 0x33, a match
        /// gives index 0 and no match (say 0x00) runs i to 1, which is reset to 0, so the result is
        /// 0 either way.
        /// </summary>
        internal static int LoadFreqRange()
        {
            byte[] bandCodes = { 0x33 };

            var i = 0;
            for (; i < bandCodes.Length; i++)
            {
                if (dataBuffer[0xDD] == bandCodes[i]) break;
            }

            if (i == bandCodes.Length) i = 0;
            // Side effect that the frequency decoders depend on for their range check.
            Common.freqRange = Common.freqRanges[i];
            return i;
        }

        /// <summary>
        /// Writes all eight bytes of the band block 0xD8–0xDF; only index 0 has a band code here,
        /// so a larger index throws IndexOutOfRangeException at bandCodes if it does not already
        /// throw at Common.freqRanges.
        /// </summary>
        internal static void SaveFreqRange(int freqIndex)
        {
            byte[] bandCodes = { 0x33 };
            Common.freqRange = Common.freqRanges[freqIndex];
            dataBuffer[addrFreqRange] = 0x50;
            dataBuffer[0xD9] = 0x33;    //范围代码
            dataBuffer[0xDA] = 0x32;
            dataBuffer[0xDB] = (byte)(0x30 + Common.curModel);    //机型代码
            dataBuffer[0xDC] = 0x37;
            dataBuffer[0xDD] = bandCodes[freqIndex];
            dataBuffer[0xDE] = 0xF8;
            dataBuffer[0xDF] = 0xFF;
        }


        /// <summary>
        /// 读取指定ID信道
        /// </summary>
        internal static MemoryChannel LoadCH(int index)
        {
            int addr, type;
            byte[] raw;

            MemoryChannel ch = new MemoryChannel();

            // Index 3, for example, gives 0x100 + 48 = 0x130.
            addr = addrCh + 16 * index;

            try
            {
                // The flag at position 6 of the record's last byte selects the layout: 0 is a
                // short form holding one frequency as a plain integer, 1 holds BCD receive and
                // transmit frequencies plus two tone words.
                type = KuFunction.GetBit(dataBuffer[addr + 15], 6, 1);
                if (type == 0)
                {
                    raw = new byte[4];
                    Buffer.BlockCopy(dataBuffer, addr, raw, 0, 4);
                    ch.RxFreq = FreqFromBinaryData(raw);
                    // An undecodable or out-of-range receive frequency marks the slot as unused,
                    // returned as a cleared channel.
                    if (string.IsNullOrEmpty(ch.RxFreq))
                        return ch.Clear();

                    // The short form stores a single frequency, so transmit is decoded from the
                    // same four bytes as receive.
                    ch.TxFreq = FreqFromBinaryData(raw);
                    ch.Dec = ch.Enc = Common.dictLang["1341"];
                }
                else
                {
                    raw = new byte[4];
                    Buffer.BlockCopy(dataBuffer, addr, raw, 0, 4);
                    ch.RxFreq = FreqFromData(raw);
                    if (string.IsNullOrEmpty(ch.RxFreq))
                        return ch.Clear();

                    Buffer.BlockCopy(dataBuffer, addr + 4, raw, 0, 4);
                    ch.TxFreq = FreqFromData(raw);

                    raw = new byte[2];
                    Buffer.BlockCopy(dataBuffer, addr + 8, raw, 0, 2);
                    // QtDqtFromData masks raw[1] in place, which is harmless here because the next
                    // copy overwrites raw.
                    ch.Dec = QtDqtFromData(raw);

                    // Without a transmit frequency the encode tone is left empty rather than
                    // decoded.
                    if (string.IsNullOrEmpty(ch.TxFreq)) ch.Enc = string.Empty;
                    else
                    {
                        Buffer.BlockCopy(dataBuffer, addr + 10, raw, 0, 2);
                        ch.Enc = QtDqtFromData(raw);
                    }
                }

                type = KuFunction.GetBit(dataBuffer[addr + 12], 0, 3);
                // Byte 12 packs three fields: a 3-wide value at position 0, a 2-wide value at
                // position 4 and a 1-wide value at position 6.
                ch.ScrbGroup = MemoryChannel.DialItems[type];

                type = KuFunction.GetBit(dataBuffer[addr + 12], 4, 2);
                // A stored value past the BCL list falls back to its first entry instead of
                // throwing.
                if (type >= MemoryChannel.BclItems.Length) type = 0;
                ch.Bcl = MemoryChannel.BclItems[type];

                type = KuFunction.GetBit(dataBuffer[addr + 12], 6, 1);
                ch.Compander = MemoryChannel.CommonItems[type];

                type = KuFunction.GetBit(dataBuffer[addr + 13], 0, 1);
                ch.Wide = MemoryChannel.WideItems[type];

                type = KuFunction.GetBit(dataBuffer[addr + 13], 1, 1);
                ch.Power = MemoryChannel.PowerItems[type];

                // The scan setting comes from the separate bitmap at 0xE0, not from the record.
                type = GetScanFlag(index);
                ch.Scan = MemoryChannel.ScanItems[type];
            }
            catch
            {
                return ch.Clear();
            }

            return ch;
        }

        #region 写入信道信息

        /// <summary>
        /// 写入指定信道
        /// </summary>
        /// <param name="index">指定索引</param>
        /// <param name="ch">信道</param>
        internal static void SaveCH(int index, MemoryChannel ch)
        {

            int addr = addrCh + 16 * index;

            // An empty receive frequency erases the record to 0xFF and turns its scan bit off.
            if (string.IsNullOrEmpty(ch.RxFreq))
            {
                //清空
                for (int i = 0; i < 16; i++)
                {
                    dataBuffer[addr + i] = 0xFF;
                }
                SetScanFlag(index, 0);

                return;
            }

            if (!ch.Dec.Equals(Common.dictLang["1341"]))
            {
                // Sets the layout flag to the BCD form, then writes receive at offsets 0–3,
                // transmit at 4–7, decode tone at 8–9 and encode tone at 10–11.
                KuFunction.SetBit(ref dataBuffer[addr + 15], 6, 1, 1);

                byte[] raw = FreqToData(ch.RxFreq);
                for (int i = 0; i < raw.Length; i++) dataBuffer[addr + i] = raw[i];
                raw = FreqToData(ch.TxFreq);
                for (int i = 0; i < raw.Length; i++) dataBuffer[addr + 4 + i] = raw[i];
                raw = QtDqtToData(ch.Dec);
                for (int i = 0; i < raw.Length; i++) dataBuffer[addr + 8 + i] = raw[i];
                raw = QtDqtToData(ch.Enc);
                for (int i = 0; i < raw.Length; i++) dataBuffer[addr + 10 + i] = raw[i];
            }

            // Each option is stored as its position in its item list; text not found in the list
            // leaves that field's existing bits unchanged.
            for (int i = 0; i < MemoryChannel.ScrbGroupItems.Length; i++)
            {
                if (ch.ScrbGroup.Equals(MemoryChannel.ScrbGroupItems[i]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 12], 0, i, 3);
                    break;
                }
            }

            for (int i = 0; i < MemoryChannel.BclItems.Length; i++)
            {
                if (ch.Bcl.Equals(MemoryChannel.BclItems[i]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 12], 4, i, 2);
                    break;
                }
            }

            for (int i = 0; i < MemoryChannel.CommonItems.Length; i++)
            {
                if (ch.Compander.Equals(MemoryChannel.CommonItems[i]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 12], 6, i, 1);
                    break;
                }
            }

            for (int i = 0; i < MemoryChannel.WideItems.Length; i++)
            {
                if (ch.Wide.Equals(MemoryChannel.WideItems[i]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 13], 0, i, 1);
                    break;
                }
            }

            for (int i = 0; i < MemoryChannel.PowerItems.Length; i++)
            {
                if (ch.Power.Equals(MemoryChannel.PowerItems[i]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 13], 1, i, 1);
                    break;
                }
            }

            // The scan choice goes to the bitmap, using its position in ScanItems as the flag
            // value.
            for (int i = 0; i < MemoryChannel.ScanItems.Length; i++)
            {
                if (ch.Scan.Equals(MemoryChannel.ScanItems[i]))
                {
                    SetScanFlag(index, i);
                    break;
                }
            }
        }

        #endregion

        #region 信道扫描标识
        /// <summary>
        /// Channel index 10, for example, maps to byte 0xE0 + 1 and position 2.
        /// </summary>
        private static int GetScanFlag(int index)
        {
            int addr = index / 8;
            int pos = index % 8;
            return KuFunction.GetBit(dataBuffer[addrChScanList + addr], pos, 1);
        }

        private static void SetScanFlag(int index, int value)
        {
            int addr = index / 8;
            int pos = index % 8;

            KuFunction.SetBit(ref dataBuffer[addrChScanList + addr], pos, value, 1);
        }
        #endregion

        #region 扩展信道
        /// <summary>
        /// The integer is divided by 100000, so 14652000 becomes "146.52000"; a value outside
        /// Common.freqRange (bounds inclusive) or any conversion failure returns an empty string,
        /// which LoadCH treats as an unused channel.
        /// </summary>
        private static string FreqFromBinaryData(byte[] data)
        {
            try
            {
                decimal f = KuConvert.BytesToInt(data) / 100000m;
                if ((f < Common.freqRange[0]) || (f > Common.freqRange[1]))
                    throw new Exception("Frequency out of range!");

                return f.ToString("F5");
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 从频率数据得到频率值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string FreqFromData(byte[] data)
        {
            try
            {
                // Same scaling and range rule as the integer form, but the four bytes are read as
                // BCD digits: digits 14652000 give "146.52000".
                decimal f = KuConvert.BcdToDec(data) / 100000m;
                if ((f < Common.freqRange[0]) || (f > Common.freqRange[1])) throw new Exception("Frequency out of range!");

                return f.ToString("F5");
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 根据频率值获得频率数据
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static byte[] FreqToData(string text)
        {
            // The 0xFF fill is returned when the text does not parse or cannot be converted.
            byte[] raw = { 0xFF, 0xFF, 0xFF, 0xFF };

            try
            {
                // "146.52" becomes 14652000 before BCD encoding; digits beyond the fifth decimal
                // are truncated by the int cast.
                raw = KuConvert.BcdFromDec((int)(decimal.Parse(text) * 100000), 4);
            }
            catch { }

            return raw;
        }

        /// <summary>
        /// 从Dqt/Qt数据得到实际亚音
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string QtDqtFromData(byte[] data)
        {
            string str;
            string prefix = string.Empty;
            string end = string.Empty;

            try
            {
                if (data[1] == 0xFF)
                {
                    return MemoryChannel.QtDqtCode[0];
                }
                else if (data[1] >= 0xA0)
                {
                    prefix = "D";
                    end = "I";
                    // Masking keeps only bit 0 of the high byte, leaving a 9-bit code; this
                    // changes the caller's array.
                    data[1] &= 0x01;
                }
                else if (data[1] >= 0x20)
                {
                    prefix = "D";
                    end = "N";
                    data[1] &= 0x01;
                }

                int value = data[1] * 256 + data[0];

                // {0x75, 0x03} gives 885 and "88.5"; {0x13, 0x20} gives code 19, octal "23",
                // padded to "D023N".
                if (string.IsNullOrEmpty(prefix))
                    str = (value / 10.0).ToString("F1");
                else
                    str = prefix + Convert.ToString(value, 8).PadLeft(3, '0') + end;

                return str;
            }
            catch
            {
                // A buffer shorter than two bytes lands here and yields the no-tone entry.
                return MemoryChannel.QtDqtCode[0];
            }
        }

        /// <summary>
        /// 根据亚音得到Dqt/Qt数据
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static byte[] QtDqtToData(string value)
        {
            byte[] raw = new byte[2];
            // Empty text and the no-tone entry both encode as 0xFF 0xFF, which QtDqtFromData maps
            // back to the no-tone entry.
            if (string.IsNullOrEmpty(value) || value.Equals(MemoryChannel.QtDqtCode[0]))
            {
                return new byte[] { 0xFF, 0xFF };
            }

            byte flag;
            int code;
            if (value.EndsWith("N"))
            {
                flag = 0x20;
                // Reads the three octal digits after the leading character: "D023N" gives 19,
                // stored as {0x13, 0x20}.
                code = Convert.ToInt16(value.Substring(1, 3), 8);
            }
            else if (value.EndsWith("I"))
            {
                flag = 0xA0;
                code = Convert.ToInt16(value.Substring(1, 3), 8);
            }
            else //CTCSS
            {
                flag = 0x00;
                // "88.5" gives 885, stored as {0x75, 0x03}; text that is not a number throws
                // FormatException to the caller.
                code = (int)(double.Parse(value) * 10);
            }
            raw[0] = (byte)(code % 256);
            raw[1] = (byte)(code / 256);
            // Adding the flag to a high byte of 0 or 1 gives 0x20/0x21 or 0xA0/0xA1, which the
            // decoder's thresholds and bit-0 mask turn back into the same code.
            raw[1] += flag;

            return raw;
        }

        /// <summary>
        /// 从指定地址中的数据读取文本数据
        /// </summary>
        /// <param name="addr">起始地址</param>
        /// <param name="len">文本最大字节</param>
        /// <returns></returns>
        private static string LoadTextFromAddress(int addr, int len)
        {
            byte[] raw = new byte[len];
            Buffer.BlockCopy(dataBuffer, addr, raw, 0, len);
            //将0xFF转化为0x00
            for (int i = 0; i < len; i++)
            {
                if (raw[i] == 0xFF) raw[i] = 0x00;
            }

            // Only trailing NULs are trimmed; a 0x00 or 0xFF byte in the middle stays in the
            // string as a NUL character.
            return Encoding.Default.GetString(raw).TrimEnd('\0');
        }

        /// <summary>
        /// 保存文本数据到指定地址
        /// </summary>
        /// <param name="s">文本</param>
        /// <param name="addr">文本存放起始地址</param>
        /// <param name="len">文本最大字节</param>
        private static void SaveTextInAddress(string s, int addr, int len)
        {
            // Erasing the whole field first means a shorter string leaves 0xFF after its end,
            // which reads back as nothing.
            for (int i = 0; i < len; i++)
            {
                dataBuffer[addr + i] = 0xFF;
            }

            if (!string.IsNullOrEmpty(s))
            {
                byte[] raw = Encoding.Default.GetBytes(s);
                Buffer.BlockCopy(raw, 0, dataBuffer, addr, raw.Length);
            }
        }

        /// <summary>
        /// 从指定地址中的数据读取Hex文本数据
        /// </summary>
        /// <param name="addr">起始地址</param>
        /// <param name="len">文本最大字节</param>
        /// <returns></returns>
        private static string LoadHexFromAddress(int addr, int len)
        {
            StringBuilder sb = new StringBuilder();

            // One hex digit per byte, stopping at the first byte above 0x0F, so {0x01, 0x0A, 0xFF}
            // reads as "1A".
            for (int i = 0; i < len; i++)
            {
                if (dataBuffer[addr + i] > 0x0F) break;
                sb.Append(dataBuffer[addr + i].ToString("X1"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 保存Hex文本数据到指定地址
        /// </summary>
        /// <param name="s">Hex文本</param>
        /// <param name="addr">文本存放起始地址</param>
        /// <param name="len">文本最大字节</param>
        private static void SaveHexInAddress(string s, int addr, int len)
        {
            // Always writes exactly len bytes: characters past len are dropped, unused positions
            // become 0xFF, and a character that is not a hex digit throws FormatException before
            // anything is written.
            byte[] raw = new byte[len];
            for (int i = 0; i < len; i++)
            {
                if (i < s.Length) raw[i] = Convert.ToByte(s.Substring(i, 1), 16);
                else raw[i] = 0xFF;
            }

            Buffer.BlockCopy(raw, 0, dataBuffer, addr, raw.Length);
        }
    }
}
