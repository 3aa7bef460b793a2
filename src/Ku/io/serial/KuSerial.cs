// Ku library (the maker's, not to be had here): written again from this program's callers.
using System;
using System.IO.Ports;
using System.Threading;

namespace Ku.io.serial
{
    /// <summary>
    /// 串口: a 9600 8N1 serial port whose own reader thread (Mono never raises DataReceived) adds
    /// what arrives to a KuBuffer and hands each packet the protocol decodes to HandleRecv.
    /// </summary>
    public class KuSerial
    {
        private readonly SerialPort port = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
        private readonly KuBuffer buffer = new KuBuffer();
        private IProtocol protocol;
        private volatile bool reading;

        public string PortName
        {
            get { return port.PortName; }
            set { port.PortName = value; }
        }

        public bool IsOpened => port.IsOpen;

        public void Protocol(IProtocol protocol)
        {
            this.protocol = protocol;
        }

        public void Open()
        {
            port.Open();
            buffer.Clear();
            reading = true;
            new Thread(Read) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closes at once: it may run on the reader thread, which then ends by itself.
        /// </summary>
        public virtual void Close()
        {
            reading = false;
            if (port.IsOpen) port.Close();
        }

        public void Write(byte[] datas)
        {
            port.Write(datas, 0, datas.Length);
            OnWrote(datas);
        }

        private void Read()
        {
            byte[] raw = new byte[1024];
            while (reading)
            {
                int count;
                try
                {
                    count = port.Read(raw, 0, raw.Length);
                }
                catch (TimeoutException) { continue; }
                catch (Exception) { return; }
                byte[] datas = new byte[count];
                Array.Copy(raw, datas, count);
                OnRead(datas);
                buffer.Append(datas);
                byte[] packet = protocol.Decode(buffer);
                if (packet != null) HandleRecv(packet);
            }
        }

        /// <summary>
        /// 收到一包数据
        /// </summary>
        protected virtual void HandleRecv(byte[] datas) { }

        /// <summary>
        /// 已发送的原始数据
        /// </summary>
        protected virtual void OnWrote(byte[] datas) { }

        /// <summary>
        /// 已收到的原始数据
        /// </summary>
        protected virtual void OnRead(byte[] datas) { }
    }
}
