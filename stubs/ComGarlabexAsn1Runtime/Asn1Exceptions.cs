// Stand-in for the Com.Garlabex.Asn1 runtime (third party, not served): the exceptions the
// generated types throw.
using System;

namespace Com.Garlabex.Asn1.Runtime
{
    [Serializable]
    public class Asn1Exception : Exception
    {
        public Asn1Exception() { }
        public Asn1Exception(string message) : base(message) { }
    }

    /// <summary>A value outside its constraint.</summary>
    [Serializable]
    public class Asn1ConsVioException : Asn1Exception
    {
        public Asn1ConsVioException(string name, long value) : base("constraint violation: " + name + " = " + value) { }
        public Asn1ConsVioException(string name, string value) : base("constraint violation: " + name + " = " + value) { }
    }

    [Serializable]
    public class Asn1MissingRequiredException : Asn1Exception
    {
        public Asn1MissingRequiredException() : base("missing required element") { }
        public Asn1MissingRequiredException(string name) : base("missing required element: " + name) { }
        public Asn1MissingRequiredException(Asn1BerDecodeBuffer buffer) : base("missing required element") { }
    }

    [Serializable]
    public class Asn1InvalidLengthException : Asn1Exception
    {
        public Asn1InvalidLengthException() : base("invalid length") { }
    }

    [Serializable]
    public class Asn1SetDuplicateException : Asn1Exception
    {
        public Asn1SetDuplicateException(string name) : base("duplicate element: " + name) { }
    }

    [Serializable]
    public class Asn1InvalidEnumException : Asn1Exception
    {
        public Asn1InvalidEnumException(long value) : base("invalid enumerated value: " + value) { }
    }

    [Serializable]
    public class Asn1InvalidChoiceOptionException : Asn1Exception
    {
        public Asn1InvalidChoiceOptionException() : base("invalid choice option") { }
        public Asn1InvalidChoiceOptionException(Asn1MessageBufferBase buffer, Asn1Tag tag) : base("invalid choice option: " + tag) { }
        public Asn1InvalidChoiceOptionException(Asn1MessageBufferBase buffer, long index) : base("invalid choice option: " + index) { }
    }

    /// <summary>An XML element the type does not hold.</summary>
    [Serializable]
    public class Asn1XmlUnexpElemExc : Asn1Exception
    {
        public Asn1XmlUnexpElemExc(string name) : base("unexpected element: " + name) { }
    }
}
