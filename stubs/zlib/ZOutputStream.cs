// Stand-in for the zlib.net library (namespace zlib): the ZOutputStream and zlibConst that the code
// uses for message bodies. It writes and reads real zlib data (RFC 1950): a two-byte header, the
// deflate data, and the Adler-32 of the uncompressed bytes, handing the deflate work on to
// System.IO.Compression.DeflateStream.
using System;
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public static class zlibConst
    {
        public const int Z_DEFAULT_COMPRESSION = -1;
    }

    /// <summary>
    /// With a compression level it compresses what is written to it into the stream that it wraps.
    /// Without one it decompresses: what is written to it is zlib data, and the uncompressed bytes
    /// go to the wrapped stream on finish(). Close() finishes and closes the wrapped stream.
    /// </summary>
    public class ZOutputStream : Stream
    {
        readonly Stream output;
        readonly CompressionLevel? level; // set when compressing
        DeflateStream deflate;            // made at the first write when compressing
        readonly MemoryStream compressed; // when decompressing: the zlib data written so far
        uint adler = 1;
        bool finished;

        public ZOutputStream(Stream output)
        {
            this.output = output;
            compressed = new MemoryStream();
        }

        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            // Header: deflate with a 32K window, then the level hint (0 fastest .. 3 best) and check bits.
            int hint = level == zlibConst.Z_DEFAULT_COMPRESSION || level == 6 ? 2 : level <= 1 ? 0 : level <= 5 ? 1 : 3;
            int flags = hint << 6;
            flags += 31 - (0x78 * 256 + flags) % 31;
            output.WriteByte(0x78);
            output.WriteByte((byte)flags);
            this.level = level == 0 ? CompressionLevel.NoCompression : level >= 1 && level <= 3 ? CompressionLevel.Fastest : CompressionLevel.Optimal;
        }

        static uint Adler32(uint adler, byte[] buffer, int offset, int count)
        {
            uint a = adler & 0xFFFF, b = adler >> 16;
            for (int i = offset; i < offset + count; i++)
            {
                a = (a + buffer[i]) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (finished) throw new ObjectDisposedException(GetType().Name);
            if (level == null)
            {
                compressed.Write(buffer, offset, count);
                return;
            }
            if (count == 0) return;
            adler = Adler32(adler, buffer, offset, count);
            if (deflate == null) deflate = new DeflateStream(output, level.Value, true);
            deflate.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            if (deflate != null && !finished) deflate.Flush();
            output.Flush();
        }

        public void finish()
        {
            if (finished) return;
            finished = true;
            if (level != null)
            {
                // The last deflate block; with no data, an empty one. The wrapped stream stays open.
                if (deflate != null) deflate.Dispose();
                else output.Write(new byte[] { 3, 0 }, 0, 2);
                output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
                output.Flush();
                return;
            }
            byte[] data = compressed.ToArray();
            if (data.Length < 6 || (data[0] & 0x0F) != 8 || (data[0] * 256 + data[1]) % 31 != 0 || (data[1] & 0x20) != 0)
                throw new IOException("The data is not zlib data.");
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(data, 2, data.Length - 6), CompressionMode.Decompress))
            {
                byte[] buffer = new byte[8192];
                int read;
                while ((read = inflate.Read(buffer, 0, buffer.Length)) > 0)
                {
                    adler = Adler32(adler, buffer, 0, read);
                    output.Write(buffer, 0, read);
                }
            }
            int end = data.Length - 4;
            if (adler != (uint)(data[end] << 24 | data[end + 1] << 16 | data[end + 2] << 8 | data[end + 3]))
                throw new IOException("The zlib data fails its Adler-32 check.");
            output.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing) finish();
            }
            finally
            {
                if (disposing) output.Close();
                base.Dispose(disposing);
            }
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return !finished; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
