/*
 * Writes the given memory to a temp file and starts stubs/radio with that file and a fresh device
 * path. The constructor blocks until the program prints its first line of output. Memory rereads
 * the file each time it is accessed, and Dispose kills the process and deletes both paths.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace QUADATIX.Tests
{
    // Runs stubs/radio on a fresh image; the port it links is listed by SerialPort.GetPortNames().
    sealed class RadioStub : IDisposable
    {
        static int next = 80;
        readonly Process process;
        public readonly string Image = Path.GetTempFileName();
        /// <summary>
        /// The shared counter starts at 80, so the first stub gets /dev/ttyUSB81 and the next gets
        /// 82.
        /// </summary>
        public readonly string Port = "/dev/ttyUSB" + Interlocked.Increment(ref next);

        public RadioStub(byte[] memory)
        {
            File.WriteAllBytes(Image, memory);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' directory. If no stubs/radio file exists anywhere,
            // GetDirectoryName ends at null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs", "radio"))) { dir = Path.GetDirectoryName(dir); }
            var start = new ProcessStartInfo(Path.Combine(dir, "stubs", "radio"), Image + " " + Port) { UseShellExecute = false, RedirectStandardOutput = true };
            process = Process.Start(start);
            process.StandardOutput.ReadLine();
        }

        public static byte[] Blank()
        {
            byte[] memory = new byte[1024];
            for (int i = 0; i < memory.Length; i++) { memory[i] = 0xFF; }
            return memory;
        }

        public byte[] Memory { get { return File.ReadAllBytes(Image); } }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
            File.Delete(Image);
        }
    }
}
