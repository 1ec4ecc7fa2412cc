// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): the built-in ASN.1 value
// types the generated ETSI ITS types derive from. Values, equality, hashing and printing work; the
// codec overloads are reached only through a buffer, and no buffer is made without a licence.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Com.Garlabex.Asn1.Runtime
{
    [Serializable]
    public class Asn1Integer : Asn1Type
    {
        public long mValue;

        public Asn1Integer() { }
        public Asn1Integer(long value_) { mValue = value_; }

        public virtual long Value { get { return mValue; } set { mValue = value; } }

        public virtual void Decode(Asn1PerDecodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }

        public override bool Equals(object obj) { return obj is Asn1Integer && ((Asn1Integer)obj).mValue == mValue; }
        public override int GetHashCode() { return mValue.GetHashCode(); }
        public override string ToString() { return mValue.ToString(); }
    }

    [Serializable]
    public class Asn1Enumerated : Asn1Type
    {
        public int mValue;

        public Asn1Enumerated() { }
        public Asn1Enumerated(int value_) { mValue = value_; }

        public static readonly Asn1Tag _TAG = new Asn1Tag(Asn1Tag.CLASS_UNIV, Asn1Tag.FORM_PRIM, 10);

        public virtual int Value { get { return mValue; } set { mValue = value; } }

        public override bool Equals(object obj) { return obj is Asn1Enumerated && ((Asn1Enumerated)obj).mValue == mValue; }
        public override int GetHashCode() { return mValue; }
        public override string ToString() { return mValue.ToString(); }
    }

    [Serializable]
    public class Asn1Boolean : Asn1Type
    {
        public bool mValue;

        public Asn1Boolean() { }
        public Asn1Boolean(bool value_) { mValue = value_; }

        public override bool Equals(object obj) { return obj is Asn1Boolean && ((Asn1Boolean)obj).mValue == mValue; }
        public override int GetHashCode() { return mValue ? 1 : 0; }
        public override string ToString() { return mValue ? "TRUE" : "FALSE"; }
    }

    [Serializable]
    public class Asn1Null : Asn1Type
    {
        public static readonly Asn1Null NULL_VALUE = new Asn1Null();

        public override bool Equals(object obj) { return obj is Asn1Null; }
        public override int GetHashCode() { return 0; }
        public override string ToString() { return "NULL"; }
    }

    /// <summary>Bit string: numbits bits, most significant bit of mValue[0] first.</summary>
    [Serializable]
    public class Asn1BitString : Asn1Type
    {
        public int numbits;
        public byte[] mValue;
        public bool trimZeroBits;

        public Asn1BitString() { }

        public Asn1BitString(int numbits_, byte[] data)
        {
            numbits = numbits_;
            mValue = data;
        }

        public Asn1BitString(bool[] bitValues)
        {
            numbits = bitValues.Length;
            mValue = new byte[(numbits + 7) / 8];
            for (int i = 0; i < numbits; i++)
                Set(i, bitValues[i]);
        }

        /// <summary>Bits written as '0' and '1' characters.</summary>
        public Asn1BitString(string value_) : this(Array.ConvertAll(value_.ToCharArray(), c => c == '1')) { }

        public Asn1BitString(BitArray bitArray)
        {
            numbits = bitArray.Length;
            mValue = new byte[(numbits + 7) / 8];
            for (int i = 0; i < numbits; i++)
                Set(i, bitArray[i]);
        }

        public virtual int Length { get { return numbits; } }

        public virtual void DecodeString(Asn1JsonDecodeBuffer buffer, long size) { throw Unlicensed(); }
        public virtual void Decode(Asn1PerDecodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void EncodeAsString(Asn1JsonOutputStream outstream) { throw Unlicensed(); }

        /// <summary>Sets or clears a bit, growing the string when the bit lies past its end.</summary>
        public virtual void Set(int bitno, bool value)
        {
            int needed = bitno / 8 + 1;
            if (mValue == null || mValue.Length < needed)
            {
                byte[] grown = new byte[needed];
                if (mValue != null) Array.Copy(mValue, grown, mValue.Length);
                mValue = grown;
            }
            byte mask = (byte)(0x80 >> (bitno % 8));
            if (value) mValue[bitno / 8] |= mask;
            else mValue[bitno / 8] &= (byte)~mask;
            if (bitno >= numbits) numbits = bitno + 1;
        }

        public virtual bool IsSet(int bitno)
        {
            if (bitno < 0 || bitno >= numbits || mValue == null || bitno / 8 >= mValue.Length) return false;
            return (mValue[bitno / 8] & (0x80 >> (bitno % 8))) != 0;
        }

        public override bool Equals(object obj)
        {
            Asn1BitString other = obj as Asn1BitString;
            if (other == null || other.numbits != numbits) return false;
            for (int i = 0; i < numbits; i++)
                if (IsSet(i) != other.IsSet(i)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int h = numbits;
            for (int i = 0; i < numbits; i++)
                if (IsSet(i)) h = 31 * h + i;
            return h;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("'");
            for (int i = 0; i < numbits; i++) sb.Append(IsSet(i) ? '1' : '0');
            return sb.Append("'B").ToString();
        }
    }

    [Serializable]
    public class Asn1OctetString : Asn1Type
    {
        public byte[] mValue;

        public Asn1OctetString() { }
        public Asn1OctetString(byte[] data) { mValue = data; }
        public Asn1OctetString(byte[] data, int offset, int nbytes)
        {
            mValue = new byte[nbytes];
            Array.Copy(data, offset, mValue, 0, nbytes);
        }

        /// <summary>Value given as hexadecimal text.</summary>
        public Asn1OctetString(string value_) { mValue = Convert.FromHexString(value_); }

        public virtual int Length { get { return mValue == null ? 0 : mValue.Length; } }

        public virtual void DecodeAsHex(Asn1JsonDecodeBuffer buffer) { throw Unlicensed(); }
        public virtual void Decode(Asn1PerDecodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void EncodeAsHex(Asn1JsonOutputStream outstream) { throw Unlicensed(); }

        public override bool Equals(object obj)
        {
            Asn1OctetString other = obj as Asn1OctetString;
            if (other == null) return false;
            if (mValue == null || other.mValue == null) return mValue == other.mValue;
            return ((IStructuralEquatable)mValue).Equals(other.mValue, StructuralComparisons.StructuralEqualityComparer);
        }

        public override int GetHashCode()
        {
            return mValue == null ? 0 : ((IStructuralEquatable)mValue).GetHashCode(StructuralComparisons.StructuralEqualityComparer);
        }

        public override string ToString() { return mValue == null ? "" : Convert.ToHexString(mValue); }
    }

    /// <summary>Character strings: the text is held in mValue.</summary>
    [Serializable]
    public abstract class Asn1CharString : Asn1Type
    {
        public string mValue;

        protected Asn1CharString(short typeCode) { mValue = ""; }
        protected Asn1CharString(string data, short typeCode) { mValue = data; }

        public virtual int Length { get { return mValue == null ? 0 : mValue.Length; } }

        public virtual void Decode(Asn1PerDecodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer, long lower, long upper) { throw Unlicensed(); }
        public virtual void Decode(Asn1PerDecodeBuffer buffer, Asn1CharSet charSet) { throw Unlicensed(); }
        public virtual void Decode(Asn1PerDecodeBuffer buffer, Asn1CharSet charSet, long lower, long upper) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer, Asn1CharSet charSet) { throw Unlicensed(); }
        public virtual void Encode(Asn1PerEncodeBuffer buffer, Asn1CharSet charSet, long lower, long upper) { throw Unlicensed(); }

        public override bool Equals(object obj)
        {
            return obj is Asn1CharString && string.Equals(((Asn1CharString)obj).mValue, mValue);
        }

        public override int GetHashCode() { return mValue == null ? 0 : mValue.GetHashCode(); }
        public override string ToString() { return mValue; }
    }

    [Serializable]
    public abstract class Asn18BitCharString : Asn1CharString
    {
        protected Asn18BitCharString(short typeCode) : base(typeCode) { }
        protected Asn18BitCharString(string data, short typeCode) : base(data, typeCode) { }

        public virtual void Decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength, Asn1Tag tag) { throw Unlicensed(); }
        public virtual int Encode(Asn1BerEncodeBuffer buffer, bool explicitTagging, Asn1Tag tag) { throw Unlicensed(); }
    }

    [Serializable]
    public class Asn1IA5String : Asn18BitCharString
    {
        public Asn1IA5String() : base(22) { }
        public Asn1IA5String(string data) : base(data, 22) { }
    }

    [Serializable]
    public class Asn1VisibleString : Asn18BitCharString
    {
        public Asn1VisibleString() : base(26) { }
        public Asn1VisibleString(string data) : base(data, 26) { }
    }

    [Serializable]
    public class Asn1NumericString : Asn18BitCharString
    {
        public Asn1NumericString() : base(18) { }
        public Asn1NumericString(string data) : base(data, 18) { }
    }

    [Serializable]
    public class Asn1UTF8String : Asn1CharString
    {
        public Asn1UTF8String() : base(12) { }
        public Asn1UTF8String(string data) : base(data, 12) { }
    }

    /// <summary>SEQUENCE: the generated types hold the fields and their equality.</summary>
    [Serializable]
    public abstract class Asn1Seq : Asn1Type
    {
        public virtual void Init() { }
        public virtual int GetElementCount() { return 0; }
        public virtual object GetElementValue(int index) { return null; }
        public virtual string GetElementName(int index) { return null; }
    }

    /// <summary>SEQUENCE OF: the generated types hold the elements array.</summary>
    [Serializable]
    public abstract class Asn1SeqOf : Asn1Type
    {
        public virtual Asn1Type[] GetElementValues() { return null; }
    }

    /// <summary>CHOICE: choiceID (1-based) names the alternative held in element.</summary>
    [Serializable]
    public abstract class Asn1Choice : Asn1Type
    {
        protected int choiceID;
        protected Asn1Type element;

        public abstract string ElemName { get; }

        public virtual Asn1Type GetElement() { return element; }

        public virtual void SetElement(int choiceId_, Asn1Type element_)
        {
            choiceID = choiceId_;
            element = element_;
        }

        public override bool Equals(object obj)
        {
            Asn1Choice other = obj as Asn1Choice;
            if (other == null || other.GetType() != GetType() || other.choiceID != choiceID) return false;
            return element == null ? other.element == null : element.Equals(other.element);
        }

        public override int GetHashCode() { return 31 * choiceID + (element == null ? 0 : element.GetHashCode()); }

        public override void Print(TextWriter _out, string _varName, int _level)
        {
            Indent(_out, _level);
            _out.WriteLine(_varName + " {");
            if (element != null) element.Print(_out, ElemName, _level + 1);
            Indent(_out, _level);
            _out.WriteLine("}");
        }
    }

    /// <summary>Open type: an encoded value carried as octets.</summary>
    [Serializable]
    public class Asn1OpenType : Asn1OctetString
    {
        public Asn1OpenType() { }
        public Asn1OpenType(byte[] data) : base(data) { }

        public virtual void SetCharData(string text, int kind) { throw Unlicensed(); }
        public virtual void EncodeAsExtension(Asn1JsonOutputStream outstream) { throw Unlicensed(); }
        public virtual void EncodeAsExtension(Asn1XerEncoder buffer) { throw Unlicensed(); }
        public virtual void EncodeAsExtension(Asn1PerEncodeBuffer buffer) { throw Unlicensed(); }
        public virtual void DecodeExtension(Asn1JsonDecodeBuffer buffer, string name) { throw Unlicensed(); }
    }

    /// <summary>Unknown alternative of an extensible CHOICE, kept as an open type.</summary>
    [Serializable]
    public class Asn1ChoiceExt : Asn1OpenType
    {
    }

    /// <summary>Unknown extension elements of an extensible type, kept as open types.</summary>
    [Serializable]
    public class Asn1OpenExt : Asn1Type
    {
        public ArrayList mValue = new ArrayList();

        public virtual void SetOpenType(Asn1OpenType openType, int index)
        {
            while (mValue.Count <= index) mValue.Add(null);
            mValue[index] = openType;
        }

        public virtual int DecodeEventComponent(Asn1BerDecodeBuffer buffer) { throw Unlicensed(); }
        public virtual void DecodeOpenType(Asn1PerDecodeBuffer buffer, bool fragmentation, int index) { throw Unlicensed(); }
        public virtual void Encode(Asn1JsonOutputStream outstream, bool commaBefore) { throw Unlicensed(); }
        public virtual void EncodeExtBits(Asn1PerEncodeBuffer buffer) { throw Unlicensed(); }
        public virtual void DecodeExtension(Asn1JsonDecodeBuffer buffer, string name) { throw Unlicensed(); }

        public override bool Equals(object obj)
        {
            Asn1OpenExt other = obj as Asn1OpenExt;
            if (other == null || other.mValue.Count != mValue.Count) return false;
            for (int i = 0; i < mValue.Count; i++)
                if (!Equals(mValue[i], other.mValue[i])) return false;
            return true;
        }

        public override int GetHashCode() { return mValue.Count; }

        public override void Print(TextWriter _out, string _varName, int _level)
        {
            for (int i = 0; i < mValue.Count; i++)
                if (mValue[i] != null) ((Asn1Type)mValue[i]).Print(_out, _varName + "[" + i + "]", _level);
        }
    }
}
