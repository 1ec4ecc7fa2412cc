/*
 * Builds, once in a static constructor, the protobuf FileDescriptor that Sender.Descriptor reads
 * its message type from, decoded from Base64 text. SenderTypeReflection.Descriptor is passed as a
 * dependency, and reading it forces that class to initialise first.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public static class SenderReflection
    {
        private static FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static SenderReflection()
        {
            // The property names are listed in field-number order, Id to Type, matching Sender's
            // field constants.
            descriptor = FileDescriptor.FromGeneratedCode(Convert.FromBase64String(string.Concat("CgxTZW5kZXIucHJvdG8SKFN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2Rl", "bHMuUHJvdG9idWYaEFNlbmRlclR5cGUucHJvdG8iewoGU2VuZGVyEgoKAklk", "GAEgASgFEgwKBE5hbWUYAiABKAkSEwoLRGVzY3JpcHRpb24YAyABKAkSQgoE", "VHlwZRgEIAEoCzI0LlN3YXJjby5NaXphci5UQy5MaWJzLkRhdGFNb2RlbHMu", "UHJvdG9idWYuU2VuZGVyVHlwZWIGcHJvdG8z")), new FileDescriptor[1] { SenderTypeReflection.Descriptor }, new GeneratedClrTypeInfo(null, new GeneratedClrTypeInfo[1]
            {
                new GeneratedClrTypeInfo(typeof(Sender), Sender.Parser, new string[4] { "Id", "Name", "Description", "Type" }, null, null, null)
            }));
        }
    }
}
