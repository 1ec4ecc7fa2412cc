using System.IO;
namespace Com.Garlabex.Asn1.Runtime
{
    /// <summary>
    /// Input stream class used to decode ASN.1 packed encoding rules messages. This
    /// class implements the Asn1InputStream interface and can be used with the Asn1File
    /// I/O API to decode an unlimited number of messages from a file.
    /// </summary>
    public class Asn1PerInputStream : Asn1PerDecodeBuffer, Asn1InputStream
    {
        /// <summary>
        /// Create PER decode buffer from a C# input stream.
        /// </summary>
        /// <param name="istream">Input stream.</param>
        /// <param name="aligned">Use aligned coding rules.</param>
        public Asn1PerInputStream(Stream istream, bool aligned) : base(istream, aligned)
        {

        }

        /// <summary>
        /// Function: available
        /// Description: This function returns the number of bytes currently available
        /// in the input stream.
        /// </summary>
        public virtual int Available()
        {
            Stream istream = GetInputStream();
            // Length and Position need a seekable stream; the count is cast to int, so more than
            // int.MaxValue remaining bytes do not fit.
            if (istream != null)
                return (int)(istream.Length - istream.Position);
            // Without an underlying stream, zero is reported as the available byte count.
            return 0;
        }

        /// <summary>
        /// Function: close
        /// Description: This function closes a PER input stream by closing the 
        /// underlying C# input stream object.
        /// </summary>
        public virtual void Close()
        {
            Stream istream = GetInputStream();
            // Close does nothing when there is no underlying stream.
            if (istream != null)
                istream.Close();
        }

        /// <summary>
        /// Function: mark
        /// Description: This function marks the current position in the decode buffer.
        /// </summary>
        public override void Mark()
        {
            // Mark, Reset and Skip are overridden only to make them public through this class; the
            // behaviour is that of Asn1PerDecodeBuffer.
            base.Mark();
        }

        /// <summary>
        /// Function: markSupported
        /// Description: This function returns true if a mark can be set on
        /// the stream.
        /// </summary>
        public virtual bool MarkSupported()
        {
            Stream istream = GetInputStream();
            // Mark and Reset rely on seeking back, so only a seekable stream supports a mark.
            if (istream != null && istream.CanSeek)
                return true;
            return false;
        }

        /// <summary>
        /// Function: reset
        /// Description: This function resets PER decode buffer to the previously
        /// marked position (if any). If no mark has been set, it resets the
        /// message buffer back to its initial state.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
        }

        /// <summary>
        /// Function: skip
        /// Description: This function efficiently moves to a designated position
        /// in a PER input stream by skipping the specified number of octets.
        /// This function is significantly faster than reading a specified number
        /// of octets.
        /// </summary>
        /// <param name="nbytes">Number of bytes to skip.</param>
        public override long Skip(long nbytes)
        {
            return base.Skip(nbytes);
        }
    }
}
