// Stand-in for the Unity engine: time, application platform, system information and URL escaping.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Application
    {
        /// <summary>The player of the OS this runs on; the setter is stand-in only.</summary>
        public static RuntimePlatform platform { get; set; } =
            RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer :
            RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
    }

    public static class SystemInfo
    {
        public static string deviceModel => $"{RuntimeInformation.OSArchitecture} {deviceType}";
        public static string deviceName => Environment.MachineName;
        /// <summary>
        /// Only Handheld or Desktop in this stub, chosen from Application.platform; Unity reads the
        /// device itself and can also give Console or Unknown.
        /// </summary>
        public static DeviceType deviceType =>
            Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer
                ? DeviceType.Handheld : DeviceType.Desktop;
        /// <summary>
        /// A SHA-1 hex of the machine name in this stub, so two machines with the same name share
        /// it; Unity gives an identifier of the device.
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get { using (var sha = SHA1.Create()) return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)).Select(b => b.ToString("x2"))); }
        }
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static string processorType =>
            ProcLine("/proc/cpuinfo", "model name") ?? Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER")
            ?? RuntimeInformation.ProcessArchitecture.ToString();
        /// <summary>MB, from /proc/meminfo where present.</summary>
        public static int systemMemorySize =>
            long.TryParse(ProcLine("/proc/meminfo", "MemTotal")?.Split(' ')[0], out var kb) ? (int)(kb / 1024) : 0;
        /// <summary>MB; not readable from .NET Standard.</summary>
        public static int graphicsMemorySize => 0;

        static string ProcLine(string file, string key)
        {
            try
            {
                var line = File.ReadLines(file).FirstOrDefault(l => l.StartsWith(key));
                return line?.Substring(line.IndexOf(':') + 1).Trim();
            }
            catch { return null; }
        }
    }

    public class WWW
    {
        /// <summary>Like Unity's, null gives null.</summary>
        public static string EscapeURL(string s) => s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+");
    }
}
