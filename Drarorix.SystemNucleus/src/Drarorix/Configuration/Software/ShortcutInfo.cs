using System;
using System.IO;
using System.Text;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// What a shell link (.lnk) file starts, read from the file itself: the header, the target's
    /// item list (skipped), the link information (the target's path) and the strings that follow
    /// (relative path, working folder, arguments).
    /// </summary>
    public class ShortcutInfo
    {
        private const int HeaderSize = 0x4C;
        private const int HasLinkTargetIDList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int HasName = 0x4;
        private const int HasRelativePath = 0x8;
        private const int HasWorkingDir = 0x10;
        private const int HasArguments = 0x20;
        private const int IsUnicode = 0x80;

        /// <summary>
        /// Reads a .lnk file; a file that is not a shell link throws InvalidDataException.
        /// </summary>
        public ShortcutInfo(string shortcutPath)
        {
            ShortcutPath = shortcutPath;
            byte[] data = File.ReadAllBytes(shortcutPath);
            if (data.Length < HeaderSize || BitConverter.ToInt32(data, 0) != HeaderSize)
            {
                throw new InvalidDataException(string.Format("{0} is not a shell link file.", shortcutPath));
            }
            int flags = BitConverter.ToInt32(data, 0x14);
            int pos = HeaderSize;
            if ((flags & HasLinkTargetIDList) != 0)
            {
                pos += 2 + BitConverter.ToUInt16(data, pos);
            }
            if ((flags & HasLinkInfo) != 0)
            {
                Target = ReadLinkInfo(data, pos);
                pos += BitConverter.ToInt32(data, pos);
            }
            bool unicode = (flags & IsUnicode) != 0;
            ReadString(data, ref pos, unicode, (flags & HasName) != 0);
            string relativePath = ReadString(data, ref pos, unicode, (flags & HasRelativePath) != 0);
            WorkingDirectory = ReadString(data, ref pos, unicode, (flags & HasWorkingDir) != 0);
            Arguments = ReadString(data, ref pos, unicode, (flags & HasArguments) != 0);
            if (string.IsNullOrEmpty(Target) && relativePath != null)
            {
                Target = Path.Combine(Path.GetDirectoryName(shortcutPath), relativePath);
            }
        }

        /// <summary>
        /// The .lnk file.
        /// </summary>
        public string ShortcutPath { get; private set; }

        /// <summary>
        /// The path of what the link starts.
        /// </summary>
        public string Target { get; private set; }

        public string Arguments { get; private set; }

        public string WorkingDirectory { get; private set; }

        /// <summary>
        /// The target from a LinkInfo structure: the local base path, or the network share's
        /// name, followed by the common path suffix. Unicode copies are used when present.
        /// </summary>
        private static string ReadLinkInfo(byte[] data, int start)
        {
            int headerSize = BitConverter.ToInt32(data, start + 4);
            int linkFlags = BitConverter.ToInt32(data, start + 8);
            bool unicodeOffsets = headerSize >= 0x24;
            string suffix = unicodeOffsets && BitConverter.ToInt32(data, start + 0x20) != 0
                ? ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x20), true)
                : ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x18), false);
            if ((linkFlags & 0x1) != 0)
            {
                string basePath = unicodeOffsets && BitConverter.ToInt32(data, start + 0x1C) != 0
                    ? ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x1C), true)
                    : ReadZeroTerminated(data, start + BitConverter.ToInt32(data, start + 0x10), false);
                return basePath + suffix;
            }
            if ((linkFlags & 0x2) != 0)
            {
                int link = start + BitConverter.ToInt32(data, start + 0x14);
                int netNameOffset = BitConverter.ToInt32(data, link + 8);
                string netName = netNameOffset > 0x14
                    ? ReadZeroTerminated(data, link + BitConverter.ToInt32(data, link + 0x14), true)
                    : ReadZeroTerminated(data, link + netNameOffset, false);
                return suffix.Length == 0 ? netName : netName.TrimEnd('\\') + @"\" + suffix;
            }
            return null;
        }

        private static string ReadZeroTerminated(byte[] data, int start, bool unicode)
        {
            int end = start;
            int width = unicode ? 2 : 1;
            while (end + width <= data.Length && (data[end] != 0 || (unicode && data[end + 1] != 0)))
            {
                end += width;
            }
            return (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, start, end - start);
        }

        /// <summary>
        /// One StringData entry (a character count, then the characters), when the flag says it
        /// is there; null otherwise.
        /// </summary>
        private static string ReadString(byte[] data, ref int pos, bool unicode, bool present)
        {
            if (!present)
            {
                return null;
            }
            int length = BitConverter.ToUInt16(data, pos) * (unicode ? 2 : 1);
            string text = (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, pos + 2, length);
            pos += 2 + length;
            return text;
        }
    }
}
