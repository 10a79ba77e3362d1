// Stand-in for VeloceBuffer of the maker's VeloceDiversLib, which can't be had here.
// It holds the one member FendeZo calls: reading a text field out of a fixed-size Veloce record.
using System;
using System.Text;

namespace VeloceDiversLib
{
    public static class VeloceBuffer
    {
        static readonly Encoding Windows1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// The text at offset: single-byte Windows-1252 characters up to the first NUL or length bytes,
        /// never past the end of the buffer, with trailing spaces trimmed.
        /// </summary>
        public static string ReadString(byte[] buffer, int offset, int length)
        {
            int end = Math.Min(buffer.Length, offset + length);
            int nul = offset < end ? Array.IndexOf(buffer, (byte)0, offset, end - offset) : -1;
            if (nul >= 0) end = nul;
            return end > offset ? Windows1252.GetString(buffer, offset, end - offset).TrimEnd(' ') : "";
        }
    }
}
