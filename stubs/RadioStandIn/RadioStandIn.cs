// Stand-in for the radio (a device, not to be had here): a console program on the far end of the
// serial link that answers the clone protocol of Serial1 from an 8 KB raw image file. The file is
// loaded at start (all 0xFF when it does not exist) and saved whenever a session ends with 'E'.
//   usage: mono RadioStandIn.exe <far end of the link> <image file>
using System;
using System.IO;

namespace RadioStandIn
{
    public class RadioStandIn
    {
        private readonly string linkPath;
        private readonly string imagePath;
        private readonly byte[] image = new byte[8192];
        // The link is read through one stream and answered through another: one stream for both
        // would write back, with each answer, the bytes it had read.
        private Stream input, output;

        public RadioStandIn(string linkPath, string imagePath)
        {
            this.linkPath = linkPath;
            this.imagePath = imagePath;
            if (File.Exists(imagePath)) File.ReadAllBytes(imagePath).CopyTo(image, 0);
            else for (int i = 0; i < image.Length; i++) image[i] = 0xFF;
        }

        public static void Main(string[] args)
        {
            new RadioStandIn(args[0], args[1]).Run();
        }

        /// <summary>
        /// Answers sessions until the link closes: a 7-byte head (0x06), then 0x02 (the 8 bytes at
        /// 0xD8), 'R' hi lo n ('W' hi lo n and n bytes), 'W' hi lo n data (stored, 0x06) and 'E'
        /// (0x06, image saved, the session over).
        /// </summary>
        public void Run()
        {
            using (input = new FileStream(linkPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (output = new FileStream(linkPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                while (Take(7) != null)
                {
                    Reply(0x06);
                    for (byte[] cmd = Take(1); cmd != null; cmd = Take(1))
                    {
                        if (cmd[0] == 0x02)
                        {
                            Reply(Slice(0xD8, 8));
                        }
                        else if (cmd[0] == 'R' || cmd[0] == 'W')
                        {
                            byte[] head = Take(3);
                            if (head == null) return;
                            int addr = head[0] * 256 + head[1], n = head[2];
                            if (cmd[0] == 'R')
                            {
                                Reply(new byte[] { (byte)'W', head[0], head[1], head[2] });
                                Reply(Slice(addr, n));
                                continue;
                            }
                            byte[] data = Take(n);
                            if (data == null) return;
                            data.CopyTo(image, addr);
                            Reply(0x06);
                        }
                        else if (cmd[0] == 'E')
                        {
                            Reply(0x06);
                            File.WriteAllBytes(imagePath, image);
                            break;
                        }
                    }
                }
            }
        }

        private byte[] Slice(int addr, int n)
        {
            byte[] data = new byte[n];
            Array.Copy(image, addr, data, 0, n);
            return data;
        }

        // Exactly n bytes, or null once the link has closed.
        private byte[] Take(int n)
        {
            byte[] data = new byte[n];
            for (int got = 0; got < n; )
            {
                int count;
                try
                {
                    count = input.Read(data, got, n - got);
                }
                catch (IOException)
                {
                    return null;
                }
                if (count <= 0) return null;
                got += count;
            }
            return data;
        }

        private void Reply(params byte[] data)
        {
            output.Write(data, 0, data.Length);
            output.Flush();
        }
    }
}
