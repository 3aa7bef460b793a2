/*
 * Runs a clone session with a radio over a serial port as a step state machine: each step sends
 * one request frame, Protocol1 decodes the matching reply, and HandleRecv picks the next step and
 * calls Transfer to send it. Data moves between the radio and ModData.dataBuffer in 16-byte blocks
 * from addrBegin up to addrEnd. Start sends the configured header and launches a polling thread
 * that watches dtBak, the time of the last send, to retry or fail on timeouts. The current step
 * lives in the Protocol1 instance, so decoding and stepping share it. The progress object must be
 * set before Start, since start, progress, stop and errors are all reported to it.
 */
using Ku;
using Ku.io.serial;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Radio
{


    /// <summary>
    /// Callers set cloneFlag, addrBegin, addrEnd, the passwords, flagWritePsw and progress before
    /// Start; addrEnd is overwritten once the model is known to be 1 or 2.
    /// </summary>
    public class Serial1 : KuSerial
    {
        #region 权限相关
        /// <summary>
        /// 超级密码
        /// </summary>
        const string SUPERPSW = "<SUPER_PASSWORD>";
        /// <summary>
        /// 克隆密码
        /// </summary>
        internal string clonePsw = "";
        /// <summary>
        /// 新克隆密码
        /// </summary>
        internal string clonePswNew = "";
        #endregion
        //
        #region 克隆相关
        /// <summary>
        /// 克隆方式
        /// </summary>
        internal ECloneFlag cloneFlag;
        /// <summary>
        /// 起始地址
        /// </summary>
        internal int addrBegin;
        /// <summary>
        /// 结束地址
        /// </summary>
        internal int addrEnd;
        /// <summary>
        /// 是否写入密码
        /// </summary>
        internal bool flagWritePsw;
        #endregion
        //
        internal IProgress progress;
        /// <summary>
        /// 错误次数
        /// </summary>
        int errCount;
        /// <summary>
        /// 错误次数最大值
        /// </summary>
        internal int errorCount_Max = 3;// 默认3次
        /// <summary>
        /// 协议编解码
        /// </summary>
        Protocol1 coder;
        /// <summary>
        /// 上一次发送时间
        /// </summary>
        DateTime dtBak;
        /// <summary>
        /// 前一次步骤
        /// </summary>
        EStep bakStep;
        /// <summary>
        /// 当前步骤
        /// </summary>
        internal EStep curStep
        {
            // Stored in coder so that Decode sees the same step the state machine sets.
            get { return coder.step; }
            set { coder.step = value; }
        }
        /// <summary>
        /// 当前地址
        /// </summary>
        int addr;
        /// <summary>
        /// 超时监测标识
        /// </summary>
        bool flagCheckTimeout;
        /// <summary>
        /// 构造器
        /// </summary>
        public Serial1()
        {
            coder = new Protocol1();
            // The same Protocol1 instance that curStep reads and writes is handed to the base
            // class here.
            Protocol(coder);
        }
        /// <summary>
        /// 开始克隆数据
        /// </summary>
        public void Start()
        {
            // Opening only when needed lets Start run on a port that is already open.
            if (!IsOpened) Open();

            // Resetting step, address and error count lets one instance run several sessions in a
            // row.
            curStep = EStep.Start;//起始地址
            addr = addrBegin;
            errCount = 0;//清空错误次数

            // Sending before the thread starts also sets dtBak, so the first timeout check
            // measures from this send.
            Transfer();

            new Thread(CheckTimeout).Start();
            progress.OnStart();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public override void Close()
        {
            flagCheckTimeout = false;
            base.Close();
        }
        /// <summary>
        /// 检测超时
        /// 代码中使用DateTime差时间计算方法，不要单使用Thread.Sleep来超时调度，因为UI卡住可能会造成时钟的影响
        /// </summary>
        private void CheckTimeout()
        {
            // Set inside the thread; Close, the End step and both error paths clear it to end the
            // loop.
            flagCheckTimeout = true;
            try
            {
                while (flagCheckTimeout)
                {
                    // With clonetimeout 1 this fires once at least one second has passed since the
                    // last send.
                    if (dtBak.AddSeconds(Config.appconfg.clonetimeout) <= DateTime.Now)
                    {
                        //握手阶段超时则重发
                        if (curStep != EStep.Start || ++errCount >= errorCount_Max)
                        {
                            // Outside the Start step the first timeout fails the session. In
                            // Start, errCount rises only here, so with errorCount_Max 3 the header
                            // is resent after the first and second timeouts, and the third throws.
                            throw new Exception(Common.dictLang["9003"]);
                        }
                        // Resending also resets dtBak, giving the retry a full timeout window.
                        Transfer();
                    }
                    // Polling every 100 ms means a timeout is noticed up to about 100 ms late.
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including a missing language key, stops the loop and goes to
                // OnError.
                flagCheckTimeout = false;
                progress.OnError(ex);
            }
        }
        /// <summary>
        /// 传输
        /// </summary>
        void Transfer()
        {
            // Sends one frame chosen by the current step; a step with no case still restamps
            // dtBak.
            switch (curStep)
            {
                #region 握手部分
                case EStep.Start:
                    Write(coder.DataOfHead()); break;
                case EStep.Stx:
                    Write(coder.DataOfStx()); break;
                case EStep.Ack:
                    Write(coder.DataOfAck()); break;
                #endregion
                #region 读写密码部分
                case EStep.ReadPsw:
                    Write(coder.DataOfReadPsw()); break;
                case EStep.WritePsw:
                    // The new password is what gets written, not clonePsw.
                    Write(coder.DataOfWritePsw(clonePswNew)); break;
                #endregion

                #region 读写数据部分
                case EStep.ReadData:
                    // addr is advanced in HandleRecv once the reply is stored, not here.
                    Write(coder.DataOfReadData(addr, 16)); break;
                case EStep.WriteData:
                    int size = 16;
                    // Unlike reading, the address advances at send time, so when the
                    // acknowledgement arrives addr already points past the block; from addrBegin
                    // 0, addr is 16 after the first send.
                    Write(coder.DataOfWriteData(addr, size));
                    addr += size;
                    SkipAddr(); // 跳过密码数据块
                    break;
                #endregion
                #region  End/Exit1
                case EStep.End:
                    Write(coder.DataOfEnd());
                    // Polling stops and completion is reported as soon as the end byte is written,
                    // without waiting for its reply.
                    flagCheckTimeout = false;
                    progress.OnStop();
                    break;
                    #endregion
            }

            // Every send, retries included, restarts the timeout window.
            dtBak = DateTime.Now;
        }
        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="datas"></param>
        protected override void HandleRecv(byte[] datas)
        {
            base.HandleRecv(datas);

            try
            {
                // Dispatches on the step whose reply has just been decoded, sets the next step,
                // then falls through to Transfer to send it.
                switch (coder.step)
                {
                    case EStep.Start:// Write/First->Ack
                        // bakStep also records the step for the Ack case to resume.
                        bakStep = EStep.Stx;
                        curStep = bakStep; break;
                    case EStep.Stx://Write/First->Read/Second:Read the machine model.
                        if (cloneFlag == ECloneFlag.Read)
                        {
                            // On a read the model comes from byte 3 of the 8-byte reply; on a
                            // write curModel keeps its current value.
                            ModData.GetModel(datas[3]);
                        }
                        // Model 1 gives addrEnd 2048 and model 2 gives 768; any other model keeps
                        // the caller's addrEnd.
                        if (Common.curModel == 1) { addrEnd = 512 * 4; }// 2KB
                        else if (Common.curModel == 2) { addrEnd = 256 * 3; }// 768Byte
                        bakStep = EStep.ReadPsw;
                        curStep = bakStep; break;
                    case EStep.Ack:
                        // Ack resumes whichever step was saved in bakStep.
                        curStep = bakStep; break;
                    case EStep.ReadPsw:
                        // A rejected password lands in the catch below, which sends the end byte.
                        if (!CheckPsw(datas)) { throw new Exception(Common.dictLang["9006"]); }

                        // The password is rewritten only on write sessions with flagWritePsw set.
                        if (flagWritePsw && cloneFlag == ECloneFlag.Write)
                        {
                            bakStep = EStep.WritePsw;
                        }
                        else
                        {
                            bakStep = cloneFlag == ECloneFlag.Read ? EStep.ReadData : EStep.WriteData;
                            // Resets addr so the data phase begins at addrBegin.
                            addr = addrBegin;
                        }
                        curStep = bakStep;
                        break;
                    case EStep.WritePsw:
                        curStep = cloneFlag == ECloneFlag.Read ? EStep.ReadData : EStep.WriteData;
                        break;
                    case EStep.ReadData:
                        // Stores payload bytes at consecutive addresses; a 16-byte reply at addr
                        // 32 fills 32 to 47 and leaves addr at 48.
                        for (int i = 0; i < datas.Length; i++) { ModData.dataBuffer[addr++] = datas[i]; }
                        // Reports bytes done against the total; with addrBegin 0 and addrEnd 768
                        // the first block reports (16, 768).
                        progress.OnProgress(addr - addrBegin, addrEnd - addrBegin);
                        // The run ends only when addr lands exactly on addrEnd; SkipAddr runs
                        // after this check.
                        if (addr == addrEnd)
                        {
                            curStep = EStep.End;
                        }
                        else { SkipAddr(); }

                        break;
                    case EStep.WriteData:
                        // addr was already advanced in Transfer, so the count includes the block
                        // just acknowledged; >= also ends a run that jumped past addrEnd.
                        progress.OnProgress(addr - addrBegin, addrEnd - addrBegin);
                        if (addr >= addrEnd)
                        {
                            curStep = EStep.End;
                        }
                        break;
                    default:
                        // Replies in other steps, such as End, return without sending, so the
                        // session goes quiet after the end frame.
                        return;
                }

                Transfer();
            }
            catch (Exception ex)
            {
                // Any failure sends the end byte, stops timeout polling and reports the exception,
                // leaving the step unchanged.
                Write(coder.DataOfEnd());
                flagCheckTimeout = false;
                progress.OnError(ex);
            }
        }

        /// <summary>
        /// 跳过密码数据块
        /// </summary>
        private void SkipAddr()
        {
            // Only an exact match jumps; if addrClonePsw is 192, addr 192 becomes 208 and that
            // block is neither read nor written in the data phase.
            if (addr == ModData.addrClonePsw)
            {
                //跳过此数据
                addr += 16;
                return;
            }
        }
        /// <summary>
        /// 校验密码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool CheckPsw(byte[] data)
        {
            //特殊密码通知
            if (clonePsw.Equals(SUPERPSW)) { return true; }

            //当用户设为无密码，无需校验
            int i = 0;
            // Counts leading 0xff bytes among the first six; six in a row means the radio holds no
            // password, so any entry is accepted.
            for (i = 0; i < 6; i++)
            {
                if (data[i] != 0xff) break;
            }
            //无密码类型
            if (i == 6)
            {
                return true;
            }

            // The entered password's ASCII bytes overwrite the start of a 0xff-filled six-byte
            // buffer, so "12" is compared as '1', '2' and then four 0xff bytes.
            byte[] psw = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            if (clonePsw.Length > 0)
            {
                Buffer.BlockCopy(Encoding.ASCII.GetBytes(clonePsw), 0, psw, 0, clonePsw.Length);
            }

            for (i = 0; i < psw.Length; i++)
            {
                // One mismatching byte among the six rejects the password.
                if (data[i] != psw[i]) { return false; }
            }

            return true;
        }
        /// <summary>
        /// 写回调
        /// </summary>
        /// <param name="datas"></param>
        protected override void OnWrote(byte[] datas)
        {
            base.OnWrote(datas);
        }

        /// <summary>
        /// 读回调
        /// </summary>
        /// <param name="datas"></param>
        protected override void OnRead(byte[] datas)
        {
            base.OnRead(datas);
        }

        /// <summary>
        /// 克隆流程步骤
        /// </summary>
        internal enum EStep
        {
            /// <summary>
            /// Sessions run Start, Stx, ReadPsw, optionally WritePsw, then ReadData or WriteData,
            /// and finally End; Ack resumes bakStep.
            /// </summary>
            Idle,
            Start,
            Stx,
            Ack,
            ReadPsw,
            WritePsw,
            ReadData,
            WriteData,
            End
        }

        /// <summary>
        /// 编解码
        /// </summary>
        class Protocol1 : IProtocol
        {
            /// <summary>
            /// Shared with Serial1.curStep; it selects which reply shape Decode waits for.
            /// </summary>
            internal EStep step;

            /// <summary>
            /// 解码
            /// </summary>
            /// <param name="buffer"></param>
            /// <returns></returns>
            public byte[] Decode(KuBuffer buffer)
            {
                // Acknowledgement-only steps return this empty array, so HandleRecv still runs
                // with no payload.
                byte[] packet = new byte[] { };
                switch (step)
                {
                    case EStep.Start:
                        // Waits for a 0x06 byte anywhere in the buffer.
                        if (buffer.Find(0x06, 0) < 0) { return null; }
                        break;
                    case EStep.Stx:
                        // The Stx reply is a fixed 8 bytes; HandleRecv reads the model from index
                        // 3.
                        if (buffer.DataCount < 8) { return null; }
                        packet = buffer.GetArray(8);
                        break;
                    case EStep.Ack:
                        if (buffer.Find(0x06, 0) < 0) { return null; }
                        break;
                    case EStep.ReadPsw:

                        // Waits for a 0x57 byte, then a 4-byte header whose byte 3 is the payload
                        // length, then the full payload; a length of 16 needs 20 buffered bytes
                        // and yields the 16 after the header.
                        int p = buffer.Find(0x57, 0);
                        if (p < 0) { return null; }
                        buffer.Remove(p);
                        if (buffer.DataCount < 4) { return null; }
                        int len = buffer.Get(3);
                        if (buffer.DataCount < len + 4) { return null; }
                        packet = buffer.GetArray(len, 4);
                        break;

                    // Data replies use the same framing as the password reply.
                    case EStep.ReadData:
                        var index = buffer.Find(0x57, 0);
                        if (index < 0) { return null; }
                        buffer.Remove(index);
                        if (buffer.DataCount < 4) { return null; }
                        int l = buffer.Get(3);
                        if (buffer.DataCount < l + 4) { return null; }
                        packet = buffer.GetArray(l, 4);
                        break;
                    case EStep.WritePsw:
                        if (buffer.Find(0x06, 0) < 0) { return null; }
                        break;
                    case EStep.WriteData:
                        if (buffer.Find(0x06, 0) < 0) { return null; }
                        break;
                    case EStep.End:
                        if (buffer.Find(0x06, 0) < 0) { return null; }
                        break;
                }
                // Clears the buffer after every complete reply, dropping any extra bytes that
                // arrived with it.
                buffer.Clear();
                return packet;
            }

            /// <summary>
            /// 编码
            /// </summary>
            /// <param name="name"></param>
            /// <param name="args"></param>
            /// <returns></returns>
            public List<byte[]> Encode(string name, params object[] args)
            {
                return null;
            }

            /// <summary>
            /// 发送的数据/Write/First
            /// </summary>
            /// <returns></returns>
            internal byte[] DataOfHead()
            {
                // Read from the loaded configuration on each call, so the header follows
                // config.json.
                return Config.appconfg.clonehead;
            }

            /// <summary>
            /// 发送的数据/Write/Second
            /// </summary>
            /// <returns></returns>
            internal byte[] DataOfStx()
            {
                return new byte[] { 0x02 };
            }

            internal byte[] DataOfAck()
            {
                return new byte[] { 0x06 };
            }
            internal byte[] DataOfEnd()
            {
                return new byte[] { 0x45 };
            }

            internal byte[] DataOfReadPsw()
            {
                // Uses the same four-byte layout as DataOfReadData: command byte, address high
                // byte, address low byte, length.
                return new byte[] { 0x52, 0x00, 0xC0, 0x10 };
            }

            internal byte[] DataOfWritePsw(string psw)
            {
                //为了支持0个密码位的存在，尽量通过buffer copy纳入该情形，而不是直接拼数据字符串
                byte[] data = new byte[4 + 16] { 0x57, 0x00, 0xC0, 0x10, 0xc7, 0x0c, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                //支持密码为空，反之则copy用户密码
                byte[] psw_buf = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                // A non-empty password replaces the buffer with its ASCII bytes, so its length
                // sets how much is copied, and the loop pads the rest with 0xff. "1234" fills
                // bytes 4 to 7 and 0xff fills 8 to 19; an empty password leaves 4 to 19 all 0xff.
                if (psw.Length > 0) { psw_buf = Encoding.ASCII.GetBytes(psw); }
                Buffer.BlockCopy(psw_buf, 0, data, 4, psw_buf.Length);
                //后面补齐为0XFF
                for (int i = 4 + psw_buf.Length; i < data.Length; i++)
                {
                    data[i] = 0xff;
                }

                return data;
            }
            /// <summary>
            /// 读数据命令
            /// </summary>
            /// <param name="addr"></param>
            /// <param name="length"></param>
            /// <returns></returns>
            internal byte[] DataOfReadData(int addr, int length)
            {
                // Splits the address into high and low bytes: addr 784 with length 16 gives 0x52,
                // 0x03, 0x10, 0x10.
                return new byte[] { 0x52, (byte)(addr / 16 / 16), (byte)(addr % (16 * 16)), (byte)length };
            }

            internal byte[] DataOfWriteData(int addr, int length)
            {
                byte[] data = new byte[4 + length];
                data[0] = 0x57;
                // Same header layout as a read, followed by length bytes of payload, so length 16
                // gives a 20-byte frame.
                data[1] = (byte)(addr / 256);
                data[2] = (byte)(addr % 256);
                data[3] = (byte)(length);
                for (int i = 4; i < data.Length;)
                {
                    // addr is the parameter copy here, so advancing it leaves Serial1.addr alone;
                    // Transfer advances that itself.
                    data[i++] = ModData.dataBuffer[addr++];
                }

                return data;

            }
        }
    }
}
