/*
 * Holds a REST body in one of three shapes, text, raw bytes or form fields, with an optional
 * content type, media type and encoding. Each constructor fills one value property only.
 * ToHttpContent checks bytes first, then form, then string; ToString checks string first, then
 * bytes, then form. Every property skips nulls in Json.NET output, so serialized content shows
 * only the shape in use.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    public class RestContent : IRestResponseContent
    {
        #region Ctors

        public RestContent()
        {
        }

        /// <summary>
        /// create a content with a string
        /// </summary>
        /// <param name="content"></param>
        public RestContent(string content, RestContentType contentType)
            : this(content, contentType, default)
        {
        }

        /// <summary>
        /// The two-argument string constructor passes default(RestEncoding), so its Encoding is
        /// never null; only the parameterless and byte constructors leave it null.
        /// </summary>
        public RestContent(string content, RestContentType contentType, RestEncoding encoding)
        {
            this.ValueString = content;
            this.Encoding = encoding;
            this.ContentType = contentType;
        }

        /// <summary>
        /// ContentType and Encoding stay null here. ToRestContent uses this constructor for
        /// application/octet-stream bodies.
        /// </summary>
        public RestContent(byte[] content)
        {
            this.ValueBytes = content;
        }

        public RestContent(Dictionary<string, string> content, RestContentType contentType, RestEncoding encoding)
        {
            this.ValueForm = content;
            this.Encoding = encoding;
            this.ContentType = contentType;
        }


        #endregion


        #region Properties

        /// <summary>
        /// StringEnumConverter writes the enum member name instead of its number, and the converter
        /// applies to the nullable enum as well.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RestContentType? ContentType { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MediaType { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RestEncoding? Encoding { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ValueString { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public byte[] ValueBytes { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> ValueForm { get; set; }

        #endregion

        #region Conversion Methods

        public string ReadAsString()
        {
            return this.ValueString;
        }

        public byte[] ReadAsByteArray()
        {
            return this.ValueBytes;
        }

        public Dictionary<string, string> ReadAsFormData()
        {
            return this.ValueForm;
        }

        #endregion

        #region ToString Override

        /// <summary>
        /// The first non-null shape wins. For example, a form {a=1, b=2} with no string or bytes
        /// gives "a=1|b=2", and content with nothing set gives "&lt;null&gt;".
        /// </summary>
        public override string ToString()
        {
            if (ValueString != null)
            {
                return ValueString;
            }

            if (ValueBytes != null)
            {
                // Bytes are shown as hex text by the ToByteHexString extension.
                return ValueBytes.ToByteHexString();
            }

            if (ValueForm != null)
            {
                return string.Join("|", ValueForm.Select(o => o.Key + "=" + o.Value));
            }

            return "<null>";
        }


        #endregion
    }
}
