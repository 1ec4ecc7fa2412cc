/*
 * Request and Response are IMessage envelopes for a request/reply exchange. A Request gets a fresh
 * Uid from UidGenerator.New when it is created and carries a type, body id, parameters and
 * content. A Response carries a Uid set by whoever builds it, plus a status, a message and
 * content.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections.Generic;
    using Braroro.Elvovia.TC.Libs.Abstractions;

    [Serializable]
    public class Request : IMessage
    {
        /// <summary>
        /// The initializer runs before every constructor body, so each new Request has a Uid unless
        /// a caller or deserializer overwrites it.
        /// </summary>
        public string Uid { get; set; } = UidGenerator.New;

        public Request()
        {
        }

        /// <summary>
        /// Unlike the two-argument constructor, this one accepts null content, and Type keeps its
        /// default value.
        /// </summary>
        public Request(object content)
        {
            this.Content = content;
        }

        public Request(RequestType type)
        {
            this.Type = type;
        }

        public Request(RequestType type, object content)
        {
            this.Type = type;
            // Throws on null content, so a typed request built this way always carries content.
            this.Content = content ?? throw new ArgumentNullException(nameof(content));
        }

        public RequestType Type { get; set; }

        public int BodyId { get; set; }

        public List<Parameter> Parameters { get; set; }

        public object Content { get; set; }

        public override string ToString()
        {
            return $"{nameof(Request)} {this.Uid}. Type: {this.Type}. BodyId: {this.BodyId}";
        }
    }

    [Serializable]
    public class Response : IMessage
    {
        public Response()
        {
        }

        public Response(string uid, object content)
        {
            this.Uid = uid;
            this.Content = content;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, then sets status and message.
        /// </summary>
        public Response(string uid, object content, ResponseStatusType status, string message)
            : this(uid, content)
        {
            this.Status = status;
            this.Message = message;
        }

        public string Uid { get; set; }

        public ResponseStatusType Status { get; set; }

        public string Message { get; set; }

        public object Content { get; set; }

        public override string ToString()
        {
            return $"{nameof(Response)} {this.Uid}. Status: {this.Status}. Message: {this.Message}";
        }
    }
}
