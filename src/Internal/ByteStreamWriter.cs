/*
 * Collects written bytes in a growable in-memory buffer, starting with 128 bytes of capacity, so
 * that a serialized message can be taken out whole as one array.
 */
using System;
using System.Linq;
using System.IO;

namespace PlayerIOClient.Internal
{
    internal class ByteStreamWriter : ByteStreamWriterBase, IDisposable
    {
        private MemoryStream stream;
        public override long Position { get { return stream.Position; } }
        public void SetPosition(int position) { stream.Position = position; }

        public ByteStreamWriter()
        {
            stream = new MemoryStream(128);
        }

        /// <summary>
        /// Returns a copy of everything written so far, starting from offset zero, however Position
        /// has been moved by SetPosition.
        /// </summary>
        public byte[] GetBytes()
        {
            stream.Flush();
            return stream.ToArray();
        }

        public override void Write(byte value)
        {
            stream.WriteByte(value);
        }

        public override void Write(byte[] bytes, int offset, int count)
        {
            stream.Write(bytes, offset, count);
        }

        public void Dispose()
        {
            ((IDisposable)stream).Dispose();
        }


    }
}
