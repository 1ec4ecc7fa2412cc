// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): the encode and decode
// buffers. Every buffer checks the licence when it is made, and the check refuses: no valid licence
// is present. The members behind that check only need to compile; no codec is written.
using System;
using System.IO;

namespace Com.Garlabex.Asn1.Runtime
{
    public abstract class Asn1MessageBufferBase
    {
        protected Asn1MessageBufferBase()
        {
            Asn1Type.CheckLicense();
        }

        public virtual Asn1BufferContext Context { get { throw Asn1Type.Unlicensed(); } }
    }

    /// <summary>Per-buffer state: the listeners told of each element.</summary>
    public class Asn1BufferContext
    {
        public Asn1EventDispatcher EventDispatcher { get { throw Asn1Type.Unlicensed(); } }
    }

    public class Asn1EventDispatcher
    {
        public virtual void StartElement(string name, int index = -1) { throw Asn1Type.Unlicensed(); }
        public virtual void EndElement(string name, int index = -1) { throw Asn1Type.Unlicensed(); }
    }

    public abstract class Asn1DecodeBuffer : Asn1MessageBufferBase
    {
        public virtual int ByteCount { get { throw Asn1Type.Unlicensed(); } }
    }

    public abstract class Asn1DecodeBitBuffer : Asn1DecodeBuffer
    {
        public virtual int BitOffset { get { throw Asn1Type.Unlicensed(); } }
        public virtual void ByteAlign() { throw Asn1Type.Unlicensed(); }
    }

    public class Asn1BerDecodeBuffer : Asn1DecodeBuffer
    {
        public const int Asn1IndefiniteLength = Asn1Const.Asn1IndefLen;
        public const int INDEFINITE_LENGTH = Asn1Const.Asn1IndefLen;
        public const int INDEFLEN = Asn1Const.Asn1IndefLen;
        public const int IndefiniteLength = Asn1Const.Asn1IndefLen;
        public const int KUndefinedLength = Asn1Const.Asn1IndefLen;
        public const int UNKNOWN_LEN = Asn1Const.Asn1IndefLen;

        public virtual int DecodeTagAndLength(Asn1Tag tag) { throw Asn1Type.Unlicensed(); }
        public virtual int DecodeEnumValue(Asn1Tag tag, bool explicitTagging, int implicitLength) { throw Asn1Type.Unlicensed(); }
        public virtual void Mark() { throw Asn1Type.Unlicensed(); }
        public virtual void Reset() { throw Asn1Type.Unlicensed(); }
    }

    /// <summary>Walks the elements of a constructed BER value.</summary>
    public class Asn1BerDecodeContext
    {
        public Asn1BerDecodeContext(Asn1BerDecodeBuffer buffer, int length) { throw Asn1Type.Unlicensed(); }

        public virtual bool Expired() { throw Asn1Type.Unlicensed(); }
        public virtual bool MatchElemTag(int tagClass, int tagForm, int tagIdCode, IntHolder length, bool advance = true) { throw Asn1Type.Unlicensed(); }
    }

    public class Asn1BerEncodeBuffer : Asn1MessageBufferBase
    {
        public virtual int EncodeTagAndLength(Asn1Tag tag, int length) { throw Asn1Type.Unlicensed(); }
        public virtual int EncodeTagAndLength(int tagClass, int tagForm, int tagIdCode, int length) { throw Asn1Type.Unlicensed(); }
    }

    public class Asn1BerOutputStream : Asn1MessageBufferBase
    {
        public virtual void EncodeCharString(string value, bool explicitTagging, Asn1Tag tag) { throw Asn1Type.Unlicensed(); }
    }

    /// <summary>PER buffers, as 002's bit field printer reads them.</summary>
    public interface Asn1PerMessageBuffer
    {
        Asn1TraceHandler TraceHandler { get; }
    }

    /// <summary>Bit fields recorded while tracing a PER message.</summary>
    public class Asn1TraceHandler
    {
        public Asn1LinkedList BitFieldList { get { throw Asn1Type.Unlicensed(); } }
    }

    public class Asn1LinkedList : System.Collections.ArrayList
    {
        public virtual System.Collections.IEnumerator Iterator() { return GetEnumerator(); }
    }

    public class Asn1PerBitField
    {
        public string Name;
        public int BitOffset;
        public int BitCount;
    }

    public interface Asn1InputStream
    {
    }

    public class Asn1PerDecodeBuffer : Asn1DecodeBitBuffer, Asn1PerMessageBuffer
    {
        public Asn1PerDecodeBuffer(byte[] data, bool aligned) { }
        public Asn1PerDecodeBuffer(Stream istream, bool aligned) { }

        public virtual Asn1TraceHandler TraceHandler { get { throw Asn1Type.Unlicensed(); } }
        protected virtual Stream GetInputStream() { throw Asn1Type.Unlicensed(); }
        public virtual void Mark() { throw Asn1Type.Unlicensed(); }
        public virtual void Reset() { throw Asn1Type.Unlicensed(); }
        public virtual long Skip(long nbytes) { throw Asn1Type.Unlicensed(); }

        public virtual short TypeCode { get { throw Asn1Type.Unlicensed(); } set { throw Asn1Type.Unlicensed(); } }
        public virtual bool DecodeBit(string eName) { throw Asn1Type.Unlicensed(); }
        public virtual long DecodeConsWholeNumber(long range) { throw Asn1Type.Unlicensed(); }
        public virtual long DecodeConsWholeNumber(long range, string name) { throw Asn1Type.Unlicensed(); }
        public virtual long DecodeLength() { throw Asn1Type.Unlicensed(); }
        public virtual int DecodeSmallLength() { throw Asn1Type.Unlicensed(); }
        public virtual int DecodeSmallNonNegWholeNumber() { throw Asn1Type.Unlicensed(); }
        public virtual long DecodeUnconsLength() { throw Asn1Type.Unlicensed(); }
        public virtual void SetSizeConstraint(long lower, long upper) { throw Asn1Type.Unlicensed(); }
    }

    public class Asn1PerEncodeBuffer : Asn1MessageBufferBase, Asn1PerMessageBuffer
    {
        public Asn1PerEncodeBuffer(bool aligned) { }

        public virtual byte[] MsgCopy { get { throw Asn1Type.Unlicensed(); } }
        public virtual int MsgByteCnt { get { throw Asn1Type.Unlicensed(); } }
        public virtual byte[] Buffer { get { throw Asn1Type.Unlicensed(); } }
        public virtual void ByteAlign() { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeBit(bool value, string eName = null) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeConsWholeNumber(long value, long range) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeConsWholeNumber(long value, long range, string name) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeLength(long length) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeSmallLength(long length) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeSmallNonNegWholeNumber(long value) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeUnconsLength(long length) { throw Asn1Type.Unlicensed(); }
        public virtual void SetSizeConstraint(long lower, long upper) { throw Asn1Type.Unlicensed(); }

        public virtual Asn1TraceHandler TraceHandler { get { throw Asn1Type.Unlicensed(); } }
    }

    public class Asn1JsonDecodeBuffer : Asn1DecodeBuffer
    {
        public virtual bool NextCharacterIs(char c) { throw Asn1Type.Unlicensed(); }
        public virtual bool NextCharacterIsNot(char c) { throw Asn1Type.Unlicensed(); }
        public virtual void ReadCharacter(char c) { throw Asn1Type.Unlicensed(); }
        public virtual void ReadNull() { throw Asn1Type.Unlicensed(); }
        public virtual string ReadString() { throw Asn1Type.Unlicensed(); }

        public class Asn1JsonTag { }
    }

    public class Asn1JsonOutputStream : Asn1MessageBufferBase
    {
        public virtual void IncrLevel() { throw Asn1Type.Unlicensed(); }
        public virtual void DecrLevel() { throw Asn1Type.Unlicensed(); }
        public virtual void Indent() { throw Asn1Type.Unlicensed(); }
        public virtual void Write(char c) { throw Asn1Type.Unlicensed(); }
        public virtual void Write(string s) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeString(string s) { throw Asn1Type.Unlicensed(); }
    }

    /// <summary>XER encoders.</summary>
    public interface Asn1XerEncoder
    {
        Asn1BufferContext Context { get; }
        void IncrLevel();
        void DecrLevel();
        void EncodeStartElement(string elemName);
        void EncodeEndElement(string elemName);
        void EncodeNamedValue(string name, string elemName);
    }

    public class Asn1XmlXerEncoder : Asn1MessageBufferBase, Asn1XerEncoder
    {
        public virtual void IncrLevel() { throw Asn1Type.Unlicensed(); }
        public virtual void DecrLevel() { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeStartElement(string elemName) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeEndElement(string elemName) { throw Asn1Type.Unlicensed(); }
        public virtual void EncodeNamedValue(string name, string elemName) { throw Asn1Type.Unlicensed(); }
    }
}
