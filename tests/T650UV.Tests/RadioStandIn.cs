/*
 * Starts stubs/radio.py under python3, giving it a fresh temp folder that holds the memory image
 * and a port path. It waits for the port file to appear and sets ShareData.CommPort to it, so the
 * program's Read and Write talk to the script. Dispose kills the script if it is still running and
 * deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace T650UV.Tests
{
    // Runs stubs/radio.py on a temporary image and points the program's port at its link.
    sealed class RadioStandIn : IDisposable
    {
        public const int MemorySize = 27392;
        private readonly string folder;
        private readonly Process process;

        public RadioStandIn(byte[] image)
        {
            folder = Path.Combine(Path.GetTempPath(), "radio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(ImagePath, image);
            string port = Path.Combine(folder, "COM1");

            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until one holds stubs/radio.py.
            while (!File.Exists(Path.Combine(root, "stubs", "radio.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo start = new ProcessStartInfo("python3",
                "\"" + Path.Combine(root, "stubs", "radio.py") + "\" \"" + port + "\" \"" + ImagePath + "\"");
            start.UseShellExecute = false;
            process = Process.Start(start);
            // Waits up to 100 × 50 ms for the script to create the port, and carries on either
            // way.
            for (int i = 0; i < 100 && !File.Exists(port); i++)
                Thread.Sleep(50);
            ShareData.CommPort = port;
        }

        public string ImagePath
        {
            get { return Path.Combine(folder, "radio.img"); }
        }

        // A radio's memory with the factory bands 136-174 and 400-480 MHz and nothing else set.
        public static byte[] Blank()
        {
            byte[] image = new byte[MemorySize];
            for (int i = 0; i < image.Length; i++)
                image[i] = 0xFF;
            PutMHz(image, 68, 136);
            PutMHz(image, 72, 174);
            PutMHz(image, 84, 400);
            PutMHz(image, 88, 480);
            return image;
        }

        public static void PutMHz(byte[] data, int at, double mhz)
        {
            // Stores MHz as a 32-bit big-endian count of 10 Hz steps: 136 becomes 13600000, which
            // is 00 CF 85 00.
            uint value = (uint)Math.Round(mhz * 100000);
            data[at] = (byte)(value >> 24);
            data[at + 1] = (byte)(value >> 16);
            data[at + 2] = (byte)(value >> 8);
            data[at + 3] = (byte)value;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
