/*
 * Wraps one REST request or response body as a string, a byte array or a form-field dictionary,
 * and tags which kind it holds. The typed readers return the value only when the tag matches.
 * CreateHttpContent turns the body into an HttpContent for sending, and CreateInstance builds a
 * string body from a received HttpContent.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public class RestContent : IRestResponseContent
    {
        /// <summary>
        /// Holds whatever the constructor received; RestClientContentType records which kind it is,
        /// and each reader casts back by that tag.
        /// </summary>
        private readonly object content;
        /// <summary>
        /// Used only for string and form bodies; the byte array constructor leaves it unset.
        /// </summary>
        private readonly Encoding encoding;

        /// <summary>
        /// Defaults to UTF-8 when no encoding is given, as does the matching form-data constructor.
        /// </summary>
        public RestContent(string content, string contentType)
        {
            this.content = content;
            this.encoding = Encoding.UTF8;
            this.RestClientContentType = RestContentTypes.String;
            this.ContentType = contentType;
        }

        public RestContent(string content, string contentType, Encoding encoding)
        {
            this.content = content;
            this.encoding = encoding;
            this.RestClientContentType = RestContentTypes.String;
            this.ContentType = contentType;
        }

        public RestContent(byte[] content, string contentType)
        {
            this.content = content;
            this.RestClientContentType = RestContentTypes.ByteArray;
            this.ContentType = contentType;
        }

        public RestContent(Dictionary<string, string> content, string contentType)
        {
            this.content = content;
            this.encoding = Encoding.UTF8;
            this.RestClientContentType = RestContentTypes.FormData;
            this.ContentType = contentType;
        }

        public RestContent(Dictionary<string, string> content, string contentType, Encoding encoding)
        {
            this.content = content;
            this.encoding = encoding;
            this.RestClientContentType = RestContentTypes.FormData;
            this.ContentType = contentType;
        }

        public string ContentType { get; private set; }

        public RestContentTypes RestClientContentType { get; private set; }

        public string ReadAsString()
        {
            // A mismatched kind yields null rather than an exception, so a form body read as a
            // string returns null.
            if (this.RestClientContentType != RestContentTypes.String)
            {
                return null;
            }

            return this.content as string;
        }

        public byte[] ReadAsByteArray()
        {
            if (this.RestClientContentType != RestContentTypes.ByteArray)
            {
                return null;
            }

            return this.content as byte[];
        }

        public Dictionary<string, string> ReadAsFormData()
        {
            if (this.RestClientContentType != RestContentTypes.FormData)
            {
                return null;
            }

            return this.content as Dictionary<string, string>;
        }

        /// <summary>
        /// Form data goes out as one URL-encoded string body with the stored encoding and content
        /// type. Any tag outside the three handled cases returns null.
        /// </summary>
        public HttpContent CreateHttpContent() 
        {
            switch (this.RestClientContentType)
            {
                case RestContentTypes.String:
                    return new StringContent(this.ReadAsString(), this.encoding, this.ContentType);
                case RestContentTypes.ByteArray:
                    return new ByteArrayContent(this.ReadAsByteArray());
                case RestContentTypes.FormData:
                    return this.ReadFromData();
            }

            return null;
        }
        
        /// <summary>
        /// Blocks on the async read and always produces a string body. Only the media type is kept,
        /// so a charset parameter is dropped and the UTF-8 default applies. A null input yields
        /// null.
        /// </summary>
        public static RestContent CreateInstance(HttpContent httpContent) 
        {
            if (httpContent == null) return null;

            string content = httpContent.ReadAsStringAsync().Result;
            string contentType = httpContent.Headers.ContentType?.MediaType;

            return new RestContent(content, contentType);
        }

        private HttpContent ReadFromData()
        {
            StringBuilder stringBuilder = new StringBuilder();
            Dictionary<string, string> formData = this.ReadAsFormData();
            // Pairs are written in dictionary enumeration order, and keys and values are added
            // URL encoded, so {a:1, b:2} becomes "a=1&b=2".
            var formDataEnumerator = formData.GetEnumerator();
            // Counts the pairs already written so that "&" goes only between pairs; an empty
            // dictionary gives an empty body.
            int i = 0;
            while (formDataEnumerator.MoveNext())
            {
                if (i != 0)
                {
                    stringBuilder.Append("&");
                }
                stringBuilder.Append(Uri.EscapeDataString(formDataEnumerator.Current.Key));
                stringBuilder.Append("=");
                // A null value is written as an empty one, so {a:null} becomes "a=".
                stringBuilder.Append(Uri.EscapeDataString(formDataEnumerator.Current.Value ?? string.Empty));
                i++;
            }

            return new StringContent(stringBuilder.ToString(), this.encoding, this.ContentType);
        }
    }
}
