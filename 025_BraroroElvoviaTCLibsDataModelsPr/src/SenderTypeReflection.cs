/*
 * Builds, once in a static constructor, the protobuf FileDescriptor for SenderType from
 * Base64-encoded descriptor bytes with no dependencies. It registers SenderType, its parser and
 * three property names. SenderReflection passes this Descriptor as a dependency, so it is
 * initialised before Sender's descriptor.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public static class SenderTypeReflection
    {
        private static FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static SenderTypeReflection()
        {
            descriptor = FileDescriptor.FromGeneratedCode(Convert.FromBase64String(string.Concat("ChBTZW5kZXJUeXBlLnByb3RvEihTd2FyY28uTWl6YXIuVEMuTGlicy5EYXRh", "TW9kZWxzLlByb3RvYnVmIjsKClNlbmRlclR5cGUSCgoCaWQYASABKAUSDAoE", "TmFtZRgCIAEoCRITCgtEZXNjcmlwdGlvbhgDIAEoCWIGcHJvdG8z")), new FileDescriptor[0], new GeneratedClrTypeInfo(null, new GeneratedClrTypeInfo[1]
            {
                new GeneratedClrTypeInfo(typeof(SenderType), SenderType.Parser, new string[3] { "Id", "Name", "Description" }, null, null, null)
            }));
        }
    }
}
