using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Drarorix.Tests.Software
{
    /// <summary>
    /// Writes small shell link (.lnk) files for the tests: a header, a LinkInfo with a local or
    /// network target, then the working folder and arguments as StringData.
    /// </summary>
    internal static class ShortcutFile
    {
        public static void Write(string path, string target, string arguments, string workingDirectory, bool network = false, bool unicode = true)
        {
            var bytes = new List<byte>();
            var header = new byte[0x4C];
            BitConverter.GetBytes(0x4C).CopyTo(header, 0);
            new Guid("00021401-0000-0000-C000-000000000046").ToByteArray().CopyTo(header, 4);
            BitConverter.GetBytes(0x2 | 0x10 | 0x20 | (unicode ? 0x80 : 0)).CopyTo(header, 0x14);
            bytes.AddRange(header);
            bytes.AddRange(network ? NetworkLinkInfo(target) : LocalLinkInfo(target));
            foreach (string text in new[] { workingDirectory, arguments })
            {
                bytes.AddRange(BitConverter.GetBytes((ushort)text.Length));
                bytes.AddRange((unicode ? Encoding.Unicode : Encoding.Default).GetBytes(text));
            }
            bytes.AddRange(new byte[4]);
            File.WriteAllBytes(path, bytes.ToArray());
        }

        // LinkInfo with a VolumeID and a LocalBasePath; the common path suffix is empty.
        private static byte[] LocalLinkInfo(string target)
        {
            var volume = new byte[0x11];
            BitConverter.GetBytes(0x11).CopyTo(volume, 0);
            BitConverter.GetBytes(3).CopyTo(volume, 4);
            BitConverter.GetBytes(0x10).CopyTo(volume, 12);
            return LinkInfo(0x1, volume, Ansi(target), new byte[0], Ansi(""));
        }

        // LinkInfo with a CommonNetworkRelativeLink (\\server\share) and the rest as suffix.
        private static byte[] NetworkLinkInfo(string target)
        {
            int split = target.IndexOf('\\', target.IndexOf('\\', 2) + 1);
            byte[] netName = Ansi(target.Substring(0, split));
            var link = new byte[0x14 + netName.Length];
            BitConverter.GetBytes(link.Length).CopyTo(link, 0);
            BitConverter.GetBytes(0x14).CopyTo(link, 8);
            netName.CopyTo(link, 0x14);
            return LinkInfo(0x2, new byte[0], new byte[0], link, Ansi(target.Substring(split + 1)));
        }

        // A 0x1C-byte header, then each non-empty block, its offset written in the header.
        private static byte[] LinkInfo(int flags, params byte[][] blocks)
        {
            var bytes = new List<byte>(new byte[0x1C]);
            var offsets = new int[blocks.Length];
            for (int i = 0; i < blocks.Length; i++)
            {
                offsets[i] = blocks[i].Length == 0 ? 0 : bytes.Count;
                bytes.AddRange(blocks[i]);
            }
            byte[] result = bytes.ToArray();
            BitConverter.GetBytes(result.Length).CopyTo(result, 0);
            BitConverter.GetBytes(0x1C).CopyTo(result, 4);
            BitConverter.GetBytes(flags).CopyTo(result, 8);
            for (int i = 0; i < blocks.Length; i++)
            {
                BitConverter.GetBytes(offsets[i]).CopyTo(result, 0x0C + 4 * i);
            }
            return result;
        }

        private static byte[] Ansi(string text)
        {
            return Encoding.Default.GetBytes(text + "\0");
        }
    }
}
