/*
 * Holds one six-field record (an id, height, width, x, y and a textScripting value) and converts
 * it to and from BER, JSON, PER and XER, with equality, hashing, indexed field access and indented
 * printing. Every decoder first calls Init to null all fields, then fills them one by one and
 * treats all six as required. Height and y must lie in 10..73, and width and x in 10..265. BER,
 * JSON and XER check these ranges explicitly on both decode and encode, while PER passes the
 * bounds to the integer codec. Each binary and XER codec reports each field to the buffer
 * context's event dispatcher through paired StartElement and EndElement calls.
 */
#pragma warning disable 219
#pragma warning disable 162

using System;
using System.IO;

using System.Xml;

using Com.Garlabex.Asn1.Runtime;


namespace braroro.elvovia.its.etsi.ts
{
/// <summary>
/// The fields are public and mutable, and nothing checks them until an encoder runs, so a caller
/// can build an instance that later fails to encode. The textScripting field uses its own type and
/// codecs; this class only wraps its calls.
/// </summary>
public class LayoutComponent : Asn1Seq, Asn1XerDecodeMethod
{
    /// <summary>
    /// Runs once before the first use of the type and hands two values from _IVIValues to Asn1Type,
    /// so every codec call on an instance happens after this setup.
    /// </summary>
    static LayoutComponent()
    {
        Asn1Type._SetKey2(_IVIValues._rtkey);
        Asn1Type._SetLicLocation(_IVIValues._licLocation);
    }
     
    /// <summary>
    /// Required in every encoding; no range check applies in BER, JSON or XER, while PER gives
    /// values 1..8 a compact form behind an extension bit.
    /// </summary>
    public Asn1Integer layoutComponentId;
    /// <summary>
    /// Must lie in 10..73 inclusive; 73 passes but 74 or 9 raises Asn1ConsVioException in the BER,
    /// JSON and XER codecs.
    /// </summary>
    public Asn1Integer height;
    /// <summary>
    /// Must lie in 10..265 inclusive, the same range as x.
    /// </summary>
    public Asn1Integer width;
    /// <summary>
    /// Must lie in 10..265 inclusive, checked like width.
    /// </summary>
    public Asn1Integer x;
    /// <summary>
    /// Must lie in 10..73 inclusive, checked like height.
    /// </summary>
    public Asn1Integer y;
    /// <summary>
    /// Encoded and decoded by its own methods; this class never inspects its value, only whether it
    /// is null.
    /// </summary>
    public LayoutComponent_textScripting textScripting;

    /// <summary>
    /// Fixed name of the type, separate from the element name, which XER encoding can override.
    /// </summary>
    public string AsnTypeName { get { return "LayoutComponent"; } }

  

    #region Constructors
    /// <summary>
    /// Leaves all six fields null; such an instance must be filled or decoded before any encoder is
    /// called.
    /// </summary>
    public LayoutComponent()
    {
        Init();
    }

    /// <summary>
    /// Stores the given objects as they are, so later changes to them show through this instance;
    /// nulls are accepted here and only rejected when encoding.
    /// </summary>
    public LayoutComponent(
        Asn1Integer layoutComponentId_,
        Asn1Integer height_,
        Asn1Integer width_,
        Asn1Integer x_,
        Asn1Integer y_, 
        LayoutComponent_textScripting textScripting_)
    {
        layoutComponentId = layoutComponentId_;
        height = height_;
        width = width_;
        x = x_;
        y = y_;
        textScripting = textScripting_;
    }

  
    /// <summary>
    /// Wraps each long in a new object, but does not check ranges, so for example height 5 is
    /// accepted here and only rejected by an encoder.
    /// </summary>
    public LayoutComponent(
        long layoutComponentId_,
        long height_,
        long width_,
        long x_,
        long y_,
        long textScripting_)
    {
        layoutComponentId = new Asn1Integer(layoutComponentId_);
        height = new Asn1Integer(height_);
        width = new Asn1Integer(width_);
        x = new Asn1Integer(x_);
        y = new Asn1Integer(y_);
        textScripting = new LayoutComponent_textScripting(textScripting_);

    }
    #endregion

    #region Init
    /// <summary>
    /// Each decoder calls this first, so fields left over from an earlier decode cannot survive
    /// into a new result; missing fields then stay null and trigger the required-field checks.
    /// </summary>
    public void Init()
    {
        layoutComponentId = null;
        height = null;
        width = null;
        x = null;
        y = null;
        textScripting = null;
   
    } //End Init method
    #endregion

    #region Equals
    /// <summary>
    /// Compares field by field, where two null fields count as equal and a null against a non-null
    /// field does not; two freshly constructed empty instances are therefore equal.
    /// </summary>
    public override bool Equals(
        object obj)
    {
        // The reference check returns early when both sides are the same object, skipping the six
        // field comparisons.
        if (this == obj)
        {
            return true;
        }
        // Uses is, so an instance of a derived type can compare equal; a null argument fails this
        // test and returns false.
        if (!(obj is LayoutComponent))
        {
            return false;
        }
        LayoutComponent other = (LayoutComponent)obj;
        
         
       if (layoutComponentId == null)
       {
            if (other.layoutComponentId != null)
            {
                return false;
            }
        }
        else if (!layoutComponentId.Equals(other.layoutComponentId))
        {
            return false;
        }
        
         
       if (height == null)
       {
            if (other.height != null)
            {
                return false;
            }
        }
        else if (!height.Equals(other.height))
        {
            return false;
        }
        
         
       if (width == null)
       {
            if (other.width != null)
            {
                return false;
            }
        }
        else if (!width.Equals(other.width))
        {
            return false;
        }
        
         
       if (x == null)
       {
            if (other.x != null)
            {
                return false;
            }
        }
        else if (!x.Equals(other.x))
        {
            return false;
        }
        
         
       if (y == null)
       {
            if (other.y != null)
            {
                return false;
            }
        }
        else if (!y.Equals(other.y))
        {
            return false;
        }
        
         
       if (textScripting == null)
       {
            if (other.textScripting != null)
            {
                return false;
            }
        }
        else if (!textScripting.Equals(other.textScripting))
        {
            return false;
        }
         
        // Reached only when all six fields matched under the null-aware rule above.
        return true;
    } //End Equals
    #endregion

    #region GetHashCode
    /// <summary>
    /// Folds the hash of each non-null field in the same order Equals compares them, so objects
    /// that Equals treats as equal get the same value.
    /// </summary>
    public override int GetHashCode()
    {
        // The start value 1 is returned as is when all fields are null. If only the id is set with
        // hash 7, the result is 31*1+7 = 38.
        int ret = 1;
            
         
       // A null field is skipped entirely instead of adding zero, so the multiplier is applied
       // only for present fields.
       if (layoutComponentId != null)
       {
            ret = 31 * ret + layoutComponentId.GetHashCode();
        }
         
       if (height != null)
       {
            ret = 31 * ret + height.GetHashCode();
        }
         
       if (width != null)
       {
            ret = 31 * ret + width.GetHashCode();
        }
         
       if (x != null)
       {
            ret = 31 * ret + x.GetHashCode();
        }
         
       if (y != null)
       {
            ret = 31 * ret + y.GetHashCode();
        }
         
       if (textScripting != null)
       {
            ret = 31 * ret + textScripting.GetHashCode();
        }

        return ret;
    } //End GetHashCode
    #endregion
   
    /************************************************/
    /* Methods to support sequence of/iterator.     */
    /************************************************/
    #region GetElementCount
    public override int GetElementCount()
    {
        // Must stay equal to the number of cases in GetElementValue and GetElementName, which
        // cover indices 0 to 5.
        return 6;
    } //End GetElementCount
    #endregion

    #region GetElementValue
    public override Object GetElementValue(int index)
    {
        // Index order matches declaration order and the wire order of BER, PER and XER; 0 is the
        // id and 5 is textScripting.
        switch (index)
        {
            case 0:
                return layoutComponentId;
            case 1:
                return height;
            case 2:
                return width;
            case 3:
                return x;
            case 4:
                return y;
            case 5:
                return textScripting;
            // Any index outside 0..5, including negative ones, yields null rather than throwing.
            default:
                return null;
        }
    } //End GetElementValue
    #endregion
    #region GetElementName
    public override string GetElementName(int index)
    {
        // Names match the JSON keys and XER element names used by the codecs.
        switch (index)
        {
            case 0:
                return ("layoutComponentId");
            case 1:
                return ("height");
            case 2:
                return ("width");
            case 3:
                return ("x");
            case 4:
                return ("y");
            case 5:
                return ("textScripting");
            default:
                return null;
        }
    } //End GetElementName
    #endregion

    /************************************************/
    /* BER Methods                                  */
    /************************************************/
    #region Decode
    public override void Decode(
        Asn1BerDecodeBuffer buffer,
        bool explicitTagging,
        int implicitLength) 
    {
        // With explicit tagging the outer SEQUENCE tag is read and its length used; otherwise the
        // caller has already consumed the tag and passes the length in.
        int size = (explicitTagging) ?
                 MatchTag(buffer, Asn1Tag.SEQUENCE) :
                 implicitLength;

        // Clears the fields before reading so that a decode which throws partway leaves only the
        // fields read so far set.
        Init();		
        // Limits element matching to the size bytes of this sequence, so tags of a following
        // structure are not taken as fields.
        Asn1BerDecodeContext lcontext = new Asn1BerDecodeContext (buffer, size);
        IntHolder llength = new IntHolder();

         
// Expects context-specific primitive tag 0. Tags 0 to 5 are matched strictly in order, so a
// missing or reordered field raises Asn1MissingRequiredException.
if (lcontext.MatchElemTag(
    Asn1Tag.CTXT, 
    Asn1Tag.PRIM, 
    0,
    llength,
    true))
{
  {
    // Records the byte count before decoding so that the bytes actually consumed can be compared
    // with the declared length.
    int llen = buffer.ByteCount;
    buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
    layoutComponentId = new Asn1Integer();
    layoutComponentId.Decode(buffer, false, llength.mValue);
    buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
    // If the tag declared 2 bytes but the integer decoder consumed 1, this throws
    // Asn1InvalidLengthException; the check is skipped when the length is -9999.
    if ((buffer.ByteCount - llen) != llength.mValue && llength.mValue != -9999)
        throw new Asn1InvalidLengthException();
  }
}
else
{
    throw new Asn1MissingRequiredException(buffer);
}
        
         
if (lcontext.MatchElemTag(
    Asn1Tag.CTXT, 
    Asn1Tag.PRIM, 
    1,
    llength,
    true))
{
  {
    int llen = buffer.ByteCount;
    buffer.Context.EventDispatcher.StartElement("height", -1);
    height = new Asn1Integer();
    height.Decode(buffer, false, llength.mValue);
    // The range check runs after decoding but before EndElement, so listeners see a start event
    // without a matching end when the value is out of range.
    if (height.mValue < 10 || height.mValue > 73) {
      throw new Asn1ConsVioException("height.mValue", height.mValue);
    }
    buffer.Context.EventDispatcher.EndElement("height", -1);
    if ((buffer.ByteCount - llen) != llength.mValue && llength.mValue != -9999)
        throw new Asn1InvalidLengthException();
  }
}
else
{
    throw new Asn1MissingRequiredException(buffer);
}
        
         
if (lcontext.MatchElemTag(
    Asn1Tag.CTXT, 
    Asn1Tag.PRIM, 
    2,
    llength,
    true))
{
  {
    int llen = buffer.ByteCount;
    buffer.Context.EventDispatcher.StartElement("width", -1);
    width = new Asn1Integer();
    width.Decode(buffer, false, llength.mValue);
    if (width.mValue < 10 || width.mValue > 265) {
      throw new Asn1ConsVioException("width.mValue", width.mValue);
    }
    buffer.Context.EventDispatcher.EndElement("width", -1);
    if ((buffer.ByteCount - llen) != llength.mValue && llength.mValue != -9999)
        throw new Asn1InvalidLengthException();
  }
}
else
{
    throw new Asn1MissingRequiredException(buffer);
}
        
         
if (lcontext.MatchElemTag(
    Asn1Tag.CTXT, 
    Asn1Tag.PRIM, 
    3,
    llength,
    true))
{
  {
    int llen = buffer.ByteCount;
    buffer.Context.EventDispatcher.StartElement("x", -1);
    x = new Asn1Integer();
    x.Decode(buffer, false, llength.mValue);
    if (x.mValue < 10 || x.mValue > 265) {
      throw new Asn1ConsVioException("x.mValue", x.mValue);
    }
    buffer.Context.EventDispatcher.EndElement("x", -1);
    if ((buffer.ByteCount - llen) != llength.mValue && llength.mValue != -9999)
        throw new Asn1InvalidLengthException();
  }
}
else
{
    throw new Asn1MissingRequiredException(buffer);
}
        
         
if (lcontext.MatchElemTag(
    Asn1Tag.CTXT, 
    Asn1Tag.PRIM, 
    4,
    llength,
    true))
{
  {
    int llen = buffer.ByteCount;
    buffer.Context.EventDispatcher.StartElement("y", -1);
    y = new Asn1Integer();
    y.Decode(buffer, false, llength.mValue);
    if (y.mValue < 10 || y.mValue > 73) {
      throw new Asn1ConsVioException("y.mValue", y.mValue);
    }
    buffer.Context.EventDispatcher.EndElement("y", -1);
    if ((buffer.ByteCount - llen) != llength.mValue && llength.mValue != -9999)
        throw new Asn1InvalidLengthException();
  }
}
else
{
    throw new Asn1MissingRequiredException(buffer);
}
        
         
if (lcontext.MatchElemTag(
    Asn1Tag.CTXT, 
    Asn1Tag.PRIM, 
    5,
    llength,
    true))
{
  {
    int llen = buffer.ByteCount;
    buffer.Context.EventDispatcher.StartElement("textScripting", -1);
    // The nested value reads its own content with the implicit length from tag 5, and is held to
    // that length by the check below.
    textScripting = new LayoutComponent_textScripting();
    textScripting.Decode(buffer, false, llength.mValue);
    buffer.Context.EventDispatcher.EndElement("textScripting", -1);
    if ((buffer.ByteCount - llen) != llength.mValue && llength.mValue != -9999)
        throw new Asn1InvalidLengthException();
  }
}
else
{
    throw new Asn1MissingRequiredException(buffer);
}
         
        
        // When the outer tag was read here and its size came back as -9999, an end-of-contents tag
        // must follow the last field, and MatchTag consumes it.
        if (explicitTagging && (size == -9999)) {
            MatchTag(buffer, Asn1Tag.EOC);
        }
    } //End Decode
    #endregion

    #region Encode
    public override int Encode(
        Asn1BerEncodeBuffer buffer, 
        bool explicitTagging) 
    {
        // Collects the total bytes written, including every field tag and length, and is returned
        // to the caller.
        int encodedLength = 0;
            
         
// Fields are written last to first, and each value is written before its tag and length; the
// result is in field order only because this buffer is filled from its end toward the front.
buffer.Context.EventDispatcher.StartElement("textScripting", -1);
int textScripting_len = textScripting.Encode(buffer, false);
encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT,
    Asn1Tag.PRIM, 5, textScripting_len);
encodedLength += textScripting_len;
buffer.Context.EventDispatcher.EndElement("textScripting", -1);
         
buffer.Context.EventDispatcher.StartElement("y", -1);
// The range check runs before any byte of y is written, but fields already written stay in the
// buffer when it throws.
if (y.mValue < 10 || y.mValue > 73) {
  throw new Asn1ConsVioException("y.mValue", y.mValue);
}
int y_len = y.Encode(buffer, false);
encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT,
    Asn1Tag.PRIM, 4, y_len);
encodedLength += y_len;
buffer.Context.EventDispatcher.EndElement("y", -1);
         
buffer.Context.EventDispatcher.StartElement("x", -1);
if (x.mValue < 10 || x.mValue > 265) {
  throw new Asn1ConsVioException("x.mValue", x.mValue);
}
int x_len = x.Encode(buffer, false);
encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT,
    Asn1Tag.PRIM, 3, x_len);
encodedLength += x_len;
buffer.Context.EventDispatcher.EndElement("x", -1);
         
buffer.Context.EventDispatcher.StartElement("width", -1);
if (width.mValue < 10 || width.mValue > 265) {
  throw new Asn1ConsVioException("width.mValue", width.mValue);
}
int width_len = width.Encode(buffer, false);
encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT,
    Asn1Tag.PRIM, 2, width_len);
encodedLength += width_len;
buffer.Context.EventDispatcher.EndElement("width", -1);
         
buffer.Context.EventDispatcher.StartElement("height", -1);
if (height.mValue < 10 || height.mValue > 73) {
  throw new Asn1ConsVioException("height.mValue", height.mValue);
}
int height_len = height.Encode(buffer, false);
encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT,
    Asn1Tag.PRIM, 1, height_len);
encodedLength += height_len;
buffer.Context.EventDispatcher.EndElement("height", -1);
         
buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
int layoutComponentId_len = layoutComponentId.Encode(buffer, false);
encodedLength += buffer.EncodeTagAndLength(Asn1Tag.CTXT,
    Asn1Tag.PRIM, 0, layoutComponentId_len);
encodedLength += layoutComponentId_len;
buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
        
        // The SEQUENCE tag and length wrap the total of all six fields and are added last, so they
        // come first in the output; without explicit tagging the caller adds its own tag.
        if (explicitTagging) {
            encodedLength += buffer.EncodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
        }
        
        return encodedLength;
    } //End Encode
    #endregion

    /************************************************/
    /* JSON Methods                                 */
    /************************************************/
    #region Decode
    public override void Decode(Asn1JsonDecodeBuffer buffer) {
        // Keys may arrive in any order, so presence is tracked with flags and checked after the
        // closing brace.
        Init();

        // One flag per field, using the same indices as GetElementValue; a repeated key throws
        // Asn1SetDuplicateException.
        bool[] found = new bool[6];
        String elemName = null;

        buffer.ReadCharacter('{');
        // An empty object skips the loop, and the first required check below then throws for
        // layoutComponentId.
        if (buffer.NextCharacterIsNot('}')) {
            while(true) {
                elemName = buffer.ReadString();
                buffer.ReadCharacter(':');
                if (elemName.Equals("layoutComponentId")) {
                    if (found[0] == true) throw new Asn1SetDuplicateException("layoutComponentId");
                    found[0] = true;
                    layoutComponentId = new Asn1Integer();
                    layoutComponentId.Decode(buffer);
                } else if (elemName.Equals("height")) {
                    if (found[1] == true) throw new Asn1SetDuplicateException("height");
                    found[1] = true;
                    height = new Asn1Integer();
                    height.Decode(buffer);
                    if (height.mValue < 10 || height.mValue > 73) {
                        throw new Asn1ConsVioException("height.mValue", height.mValue);
                    }
                } else if (elemName.Equals("width")) {
                    if (found[2] == true) throw new Asn1SetDuplicateException("width");
                    found[2] = true;
                    width = new Asn1Integer();
                    width.Decode(buffer);
                    if (width.mValue < 10 || width.mValue > 265) {
                        throw new Asn1ConsVioException("width.mValue", width.mValue);
                    }
                } else if (elemName.Equals("x")) {
                    if (found[3] == true) throw new Asn1SetDuplicateException("x");
                    found[3] = true;
                    x = new Asn1Integer();
                    x.Decode(buffer);
                    if (x.mValue < 10 || x.mValue > 265) {
                        throw new Asn1ConsVioException("x.mValue", x.mValue);
                    }
                } else if (elemName.Equals("y")) {
                    if (found[4] == true) throw new Asn1SetDuplicateException("y");
                    found[4] = true;
                    y = new Asn1Integer();
                    y.Decode(buffer);
                    if (y.mValue < 10 || y.mValue > 73) {
                        throw new Asn1ConsVioException("y.mValue", y.mValue);
                    }
                } else if (elemName.Equals("textScripting")) {
                    if (found[5] == true) throw new Asn1SetDuplicateException("textScripting");
                    found[5] = true;
                    textScripting = new LayoutComponent_textScripting();
                    textScripting.Decode(buffer);
                } else {
                    // Any key other than the six field names throws, so extra members in the input
                    // are rejected.
                    throw new Asn1Exception("unexpected elem: "+elemName);
                }
                // A comma continues the loop; anything else ends it, and the next character must
                // then be the closing brace.
                if (!buffer.NextCharacterIs(',')) break;
                buffer.ReadCharacter(',');
            }
        }
        buffer.ReadCharacter('}');

        // Checked in field order, so with several fields missing only the first one is named in
        // the exception.
        if (layoutComponentId == null) {
            throw new Asn1MissingRequiredException("layoutComponentId");
        }

        if (height == null) {
            throw new Asn1MissingRequiredException("height");
        }

        if (width == null) {
            throw new Asn1MissingRequiredException("width");
        }

        if (x == null) {
            throw new Asn1MissingRequiredException("x");
        }

        if (y == null) {
            throw new Asn1MissingRequiredException("y");
        }

        if (textScripting == null) {
            throw new Asn1MissingRequiredException("textScripting");
        }
    } //End Decode
    #endregion


    #region Encode
    public override void Encode(Asn1JsonOutputStream outStream) {
        // Writes the fields in declaration order. The first has no leading comma, each later one
        // is preceded by a comma and a new indented line.
        outStream.Write('{');
        outStream.IncrLevel();
        outStream.Indent();
        
        // Each field is checked just before it is written, so a missing or out-of-range field
        // leaves partial JSON already in the stream.
        if (layoutComponentId == null) {
            throw new Asn1MissingRequiredException("layoutComponentId");
        }
        outStream.Write('"');
        outStream.Write("layoutComponentId");
        outStream.Write("\":");
        layoutComponentId.Encode(outStream);
        
        if (height == null) {
            throw new Asn1MissingRequiredException("height");
        }
        outStream.Write(',');
        outStream.Indent();
        outStream.Write('"');
        outStream.Write("height");
        outStream.Write("\":");
        if (height.mValue < 10 || height.mValue > 73) {
            throw new Asn1ConsVioException("height.mValue", height.mValue);
        }
        height.Encode(outStream); 
        
        if (width == null) {
            throw new Asn1MissingRequiredException("width");
        }
        outStream.Write(',');
        outStream.Indent();
        outStream.Write('"');
        outStream.Write("width");
        outStream.Write("\":");
        if (width.mValue < 10 || width.mValue > 265) {
            throw new Asn1ConsVioException("width.mValue", width.mValue);
        }
        width.Encode(outStream); 
        
        if (x == null) {
            throw new Asn1MissingRequiredException("x");
        }
        outStream.Write(',');
        outStream.Indent();
        outStream.Write('"');
        outStream.Write("x");
        outStream.Write("\":");
        if (x.mValue < 10 || x.mValue > 265) {
            throw new Asn1ConsVioException("x.mValue", x.mValue);
        }
        x.Encode(outStream); 
        
        if (y == null) {
            throw new Asn1MissingRequiredException("y");
        }
        outStream.Write(',');
        outStream.Indent();
        outStream.Write('"');
        outStream.Write("y");
        outStream.Write("\":");
        if (y.mValue < 10 || y.mValue > 73) {
            throw new Asn1ConsVioException("y.mValue", y.mValue);
        }
        y.Encode(outStream); 
        
        if (textScripting == null) {
            throw new Asn1MissingRequiredException("textScripting");
        }
        outStream.Write(',');
        outStream.Indent();
        outStream.Write('"');
        outStream.Write("textScripting");
        outStream.Write("\":");
        textScripting.Encode(outStream); 
        
        // Decreases the nesting level before indenting, so the closing brace lines up with the
        // opening one.
        outStream.DecrLevel();
        outStream.Indent();
        outStream.Write('}');
    } //End Encode
    #endregion

    /************************************************/
    /* PER Methods                                  */
    /************************************************/
    #region Decode
    public override void Decode(Asn1PerDecodeBuffer buffer) 
    {
        // Fields are read in fixed order with no presence bits, because all six are required in
        // this encoding.
        Init();
        
         
        buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
        layoutComponentId = new Asn1Integer();
        // One bit selects the form. Clear means a value in 1..8 decoded within those bounds, set
        // means an unconstrained integer, mirroring the encoder below.
        if (buffer.DecodeBit("extbit") == (bool)false) {
            layoutComponentId.Decode(buffer, (long)1, (long)8);
        } else {
            layoutComponentId.Decode(buffer);
        }
        buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
        
         
        buffer.Context.EventDispatcher.StartElement("height", -1);
        height = new Asn1Integer();
        // The bounds are passed to the integer decoder rather than checked afterwards, as the PER
        // form depends on the range.
        height.Decode(buffer, (long)10, (long)73);
        buffer.Context.EventDispatcher.EndElement("height", -1);
        
         
        buffer.Context.EventDispatcher.StartElement("width", -1);
        width = new Asn1Integer();
        width.Decode(buffer, (long)10, (long)265);
        buffer.Context.EventDispatcher.EndElement("width", -1);
        
         
        buffer.Context.EventDispatcher.StartElement("x", -1);
        x = new Asn1Integer();
        x.Decode(buffer, (long)10, (long)265);
        buffer.Context.EventDispatcher.EndElement("x", -1);
        
         
        buffer.Context.EventDispatcher.StartElement("y", -1);
        y = new Asn1Integer();
        y.Decode(buffer, (long)10, (long)73);
        buffer.Context.EventDispatcher.EndElement("y", -1);
        
         
        buffer.Context.EventDispatcher.StartElement("textScripting", -1);
        textScripting = new LayoutComponent_textScripting();
        textScripting.Decode(buffer);
        buffer.Context.EventDispatcher.EndElement("textScripting", -1);
    } //End Decode
    #endregion

    #region Encode
    /// <summary>
    /// Must write fields in the same order and with the same bounds that the PER decoder reads, or
    /// the bit stream cannot be read back.
    /// </summary>
    public override void Encode(Asn1PerEncodeBuffer buffer)
    {
        
         
if (layoutComponentId != null) {
    buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
    bool extbit;
    // The value 5 lies in 1..8, so the bit is clear and it is encoded within 1..8; 12 or 0 sets
    // the bit and is encoded without bounds.
    if ((layoutComponentId.mValue >= 1 && layoutComponentId.mValue <= 8)) {
        extbit = false;
    } else {
        extbit = true;
    }
    buffer.EncodeBit(extbit, "extbit_1");
    if (extbit == false) {
        layoutComponentId.Encode(buffer, 1, 8);
    } else {
        layoutComponentId.Encode(buffer);
    }
    buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
} else {
    throw new Asn1MissingRequiredException("layoutComponentId");
}
        
         
if (height != null) {
    buffer.Context.EventDispatcher.StartElement("height", -1);
    // Unlike the other codecs, no explicit range check precedes this call; the bounds go to the
    // integer encoder instead.
    height.Encode(buffer, (long)10, (long)73);
    buffer.Context.EventDispatcher.EndElement("height", -1);
} else {
    throw new Asn1MissingRequiredException("height");
}
        
         
if (width != null) {
    buffer.Context.EventDispatcher.StartElement("width", -1);
    width.Encode(buffer, (long)10, (long)265);
    buffer.Context.EventDispatcher.EndElement("width", -1);
} else {
    throw new Asn1MissingRequiredException("width");
}
        
         
if (x != null) {
    buffer.Context.EventDispatcher.StartElement("x", -1);
    x.Encode(buffer, (long)10, (long)265);
    buffer.Context.EventDispatcher.EndElement("x", -1);
} else {
    throw new Asn1MissingRequiredException("x");
}
        
         
if (y != null) {
    buffer.Context.EventDispatcher.StartElement("y", -1);
    y.Encode(buffer, (long)10, (long)73);
    buffer.Context.EventDispatcher.EndElement("y", -1);
} else {
    throw new Asn1MissingRequiredException("y");
}
        
         
if (textScripting != null) {
    buffer.Context.EventDispatcher.StartElement("textScripting", -1);
    textScripting.Encode(buffer);
    buffer.Context.EventDispatcher.EndElement("textScripting", -1);
} else {
    throw new Asn1MissingRequiredException("textScripting");
}
    } //End Encode
    #endregion

    /************************************************/
    /* XER Methods                                  */
    /************************************************/

    #region DecodeDocument
    public void DecodeDocument(XmlReader reader)
    {
        // Moves to the first node and requires an element start there, then decodes that element
        // as the wrapper of the record.
        reader.Read();
        if (!reader.IsStartElement())
            throw new Asn1Exception("start tag expected");

        Decode(reader, false);
    } //End DecodeDocument
    #endregion

    #region Decode
    /// <summary>
    /// With asGroup false the reader sits on the wrapper element, which is entered here and left at
    /// the end. With asGroup true the reader already sits on the first child and the wrapper is
    /// left alone.
    /// </summary>
    public void Decode(XmlReader reader, bool asGroup)
    {
        Init();

        // An empty wrapper such as an element with no children cannot hold the required first
        // field, so it fails before reading further.
        if (!asGroup && reader.IsEmptyElement)
        {
            throw new Asn1MissingRequiredException("layoutComponentId");
        }

        String elemName = null;

        if (!asGroup)
        {
            // Steps into the wrapper and skips whitespace and comments, so the reader rests on the
            // first child or the closing tag.
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                throw new XmlException("tag expected");
        }

        // Children must appear in declaration order; finding a different element name at any
        // position throws Asn1XmlUnexpElemExc.
        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            
            if (elemName.Equals("layoutComponentId")) {
                layoutComponentId = new Asn1Integer();
                // Reads the element text and moves the reader past its end tag, so the next child
                // can be tested.
                String layoutComponentId_Str = reader.ReadElementContentAsString();
                layoutComponentId.DecodeXER(layoutComponentId_Str, null);
                // After each field the reader must rest on the next element or on the closing tag;
                // text between fields raises XmlException.
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        } else {
            // Reaching the closing tag before this field means it is absent, which is reported as
            // a missing required field.
            throw new Asn1MissingRequiredException("layoutComponentId");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            
            if (elemName.Equals("height")) {
                height = new Asn1Integer();
                String height_Str = reader.ReadElementContentAsString();
                height.DecodeXER(height_Str, null);
                if (height.mValue < 10 || height.mValue > 73) {
                    throw new Asn1ConsVioException("height.mValue", height.mValue);
                }
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        } else {
            throw new Asn1MissingRequiredException("height");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            
            if (elemName.Equals("width")) {
                width = new Asn1Integer();
                String width_Str = reader.ReadElementContentAsString();
                width.DecodeXER(width_Str, null);
                if (width.mValue < 10 || width.mValue > 265) {
                    throw new Asn1ConsVioException("width.mValue", width.mValue);
                }
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        } else {
            throw new Asn1MissingRequiredException("width");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            
            if (elemName.Equals("x")) {
                x = new Asn1Integer();
                String x_Str = reader.ReadElementContentAsString();
                x.DecodeXER(x_Str, null);
                if (x.mValue < 10 || x.mValue > 265) {
                    throw new Asn1ConsVioException("x.mValue", x.mValue);
                }
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        } else {
            throw new Asn1MissingRequiredException("x");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            
            if (elemName.Equals("y")) {
                y = new Asn1Integer();
                String y_Str = reader.ReadElementContentAsString();
                y.DecodeXER(y_Str, null);
                if (y.mValue < 10 || y.mValue > 73) {
                    throw new Asn1ConsVioException("y.mValue", y.mValue);
                }
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        } else {
            throw new Asn1MissingRequiredException("y");
        }
        if (reader.NodeType == XmlNodeType.Element)
        {
            elemName = reader.LocalName;
            
            if (elemName.Equals("textScripting")) {
                textScripting = new LayoutComponent_textScripting();
                // The nested value reads its own element with asGroup false, so it leaves the
                // reader after its own closing tag.
                textScripting.Decode(reader, false);
                reader.MoveToContent();
                if (reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
                    throw new XmlException("tag expected");
            } else {
                throw new Asn1XmlUnexpElemExc(elemName);
            }
        } else {
            throw new Asn1MissingRequiredException("textScripting");
        }
        if (!asGroup) {
        
            // A seventh child element is rejected instead of being silently skipped.
            if (reader.NodeType == XmlNodeType.Element)
                throw new Asn1XmlUnexpElemExc(reader.LocalName);
        
            // Consumes the wrapper's closing tag so the caller continues after this record.
            reader.Read();
        }
    } //End Decode
    #endregion

    #region Encode
    public override void Encode(Asn1XerEncoder buffer, string elemName)
    {
        

        // A null name falls back to the type name; callers nesting this record pass the field name
        // instead.
        if (elemName == null) {
            elemName = "LayoutComponent";
        }
        // Children are written in the same order the XER decoder expects them.
        buffer.EncodeStartElement(elemName);
        buffer.IncrLevel();
                
buffer.Context.EventDispatcher.StartElement("layoutComponentId", -1);
layoutComponentId.Encode(buffer, "layoutComponentId");
buffer.Context.EventDispatcher.EndElement("layoutComponentId", -1);
                
buffer.Context.EventDispatcher.StartElement("height", -1);
if (height.mValue < 10 || height.mValue > 73) {
  throw new Asn1ConsVioException("height.mValue", height.mValue);
}
height.Encode(buffer, "height");
buffer.Context.EventDispatcher.EndElement("height", -1);
                
buffer.Context.EventDispatcher.StartElement("width", -1);
if (width.mValue < 10 || width.mValue > 265) {
  throw new Asn1ConsVioException("width.mValue", width.mValue);
}
width.Encode(buffer, "width");
buffer.Context.EventDispatcher.EndElement("width", -1);
                
buffer.Context.EventDispatcher.StartElement("x", -1);
if (x.mValue < 10 || x.mValue > 265) {
  throw new Asn1ConsVioException("x.mValue", x.mValue);
}
x.Encode(buffer, "x");
buffer.Context.EventDispatcher.EndElement("x", -1);
                
buffer.Context.EventDispatcher.StartElement("y", -1);
if (y.mValue < 10 || y.mValue > 73) {
  throw new Asn1ConsVioException("y.mValue", y.mValue);
}
y.Encode(buffer, "y");
buffer.Context.EventDispatcher.EndElement("y", -1);
                
buffer.Context.EventDispatcher.StartElement("textScripting", -1);
textScripting.Encode(buffer, "textScripting");
buffer.Context.EventDispatcher.EndElement("textScripting", -1);
        

        // The level is decreased before the end tag is written, so the closing tag is indented
        // like the opening one.
        buffer.DecrLevel();
        buffer.EncodeEndElement(elemName);
    } //End Encode
    #endregion

    /************************************************/
    /* Print to console method                      */
    /************************************************/
    #region Print
    public override void Print(
        TextWriter _out, string _varName, int _level)
    {
        // Prints the variable name and an opening brace at the given depth, then each field one
        // level deeper.
        Indent(_out, _level);
        _out.WriteLine(_varName + " {");
        
         
        // Null fields are left out of the printout rather than shown as empty, so a partly filled
        // instance prints only its set fields.
        if (layoutComponentId != null) {
            layoutComponentId.Print(_out, "layoutComponentId", _level+1);
        }
        
         
        if (height != null) {
            height.Print(_out, "height", _level+1);
        }
        
         
        if (width != null) {
            width.Print(_out, "width", _level+1);
        }
        
         
        if (x != null) {
            x.Print(_out, "x", _level+1);
        }
        
         
        if (y != null) {
            y.Print(_out, "y", _level+1);
        }
        
         
        if (textScripting != null) {
            textScripting.Print(_out, "textScripting", _level+1);
        }
        
        // The closing brace uses the same depth as the opening line, keeping nested prints
        // aligned.
        Indent(_out, _level);
        _out.WriteLine("}");
    } //End Print
    #endregion

} //End class LayoutComponent

} //End namespace

#pragma warning restore 219
#pragma warning restore 162
