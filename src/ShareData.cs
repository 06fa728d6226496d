/*
 * Holds the program's shared state (the 26240-byte DataList image, the language choice, the port
 * name and the frequency limits) and builds the radio's serial frames. Each Make method packs its
 * arguments into a payload and hands it to MakeFrame. MakeFrame adds a 0x7D header, the command
 * byte, the big-endian payload length and a trailing sum byte. CheckSum recomputes that sum for a
 * frame.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace T650UV
{
    /// <summary>
    /// 全局共享数据
    /// </summary>
    public static class ShareData
    {
        public const int cnChannelListStartH = 0x04;   //信道数据起始地址 0x0480
        public const int cnChannelListStartL = 0x80;
        public const int cnChannelNameStartH = 0x42;   //信道名称起始地址 0x42F0
        public const int cnChannelNameStartL = 0xF0;

        /// <summary>
        /// DataList index 0 matches radio address 1152: the tests copy DataList to image offset
        /// 1152, and 1152 + 26240 equals the 27392-byte image size.
        /// </summary>
        public static byte[] DataList = new byte[26240];   //对讲机数据,从地址1152开始
        public static bool English = false;                 //false中文 true英文
        public static bool ExitApp = false;
        public static string ErrorInfo = "";
        public static string CommPort = "COM1";
        public static double RadioFreqLow = 136;            //MHz
        public static double RadioFreqHigh = 520;

        //是否数字
        public static bool IsNumeric(string str)
        {
            double d;
            return double.TryParse(str, out d);
        }

        //配置文件路径
        public static string GetIniPath()
        {
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Setup.ini");
        }

        //握手
        public static byte[] MakeHandshake()
        {
            return MakeFrame(0x01, new byte[0]);
        }

        //读数据
        public static byte[] MakeRead(ushort address, byte len)
        {
            // The address goes high byte first. For example, MakeRead(0x0480, 64) gives 7D 02 00
            // 03 04 80 40 46, where 0x46 is the low byte of 326.
            return MakeFrame(0x02, new byte[] { (byte)(address >> 8), (byte)address, len });
        }

        //写数据
        public static byte[] MakeWrite(ushort address, byte[] data)
        {
            byte[] payload = new byte[data.Length + 2];
            payload[0] = (byte)(address >> 8);
            payload[1] = (byte)address;
            Array.Copy(data, 0, payload, 2, data.Length);
            return MakeFrame(0x03, payload);
        }

        //结束
        public static byte[] MakeClose()
        {
            return MakeFrame(0x04, new byte[0]);
        }

        //校验:最后一个字节是前面所有字节和的低字节
        public static bool CheckSum(byte[] frame)
        {
            if (frame == null || frame.Length < 2)
                return false;
            // The sum covers every byte but the last, header included, so any single changed byte
            // makes this false.
            return frame[frame.Length - 1] == Sum(frame, frame.Length - 1);
        }

        //帧格式:0x7D,命令,长度(高,低),数据,校验
        private static byte[] MakeFrame(byte command, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 5];
            frame[0] = 0x7D;
            frame[1] = command;
            frame[2] = (byte)(payload.Length >> 8);
            frame[3] = (byte)payload.Length;
            Array.Copy(payload, 0, frame, 4, payload.Length);
            frame[frame.Length - 1] = Sum(frame, frame.Length - 1);
            return frame;
        }

        private static byte Sum(byte[] data, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
                sum += data[i];
            // The cast keeps only the low 8 bits, so the sum wraps modulo 256.
            return (byte)sum;
        }
    }
}
