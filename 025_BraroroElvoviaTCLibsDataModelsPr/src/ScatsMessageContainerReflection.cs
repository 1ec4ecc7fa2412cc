/*
 * Builds and exposes the file descriptor for the ScatsMessageContainer message, which declares one
 * field, Data, and depends on no other descriptor.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>Holder for reflection information generated from ScatsMessageContainer.proto</summary>
    public static class ScatsMessageContainerReflection
    {
        #region Descriptor

        private static pbr::FileDescriptor descriptor;

        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static ScatsMessageContainerReflection()
        {
            // Reading ScatsMessageContainer.Parser here initializes that type's static state along
            // with this class. Reflection binds the field through the name "Data", so that name
            // must match the C# property.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(
                System.Convert.FromBase64String(
                    string.Concat(
                        "ChtTY2F0c01lc3NhZ2VDb250YWluZXIucHJvdG8SKFN3YXJjby5NaXphci5U", "Qy5MaWJzLkRhdGFNb2RlbHMuUHJvdG9idWYiJQoVU2NhdHNNZXNzYWdlQ29u", "dGFpbmVyEgwKBERhdGEYASABKAxiBnByb3RvMw=="
                    )), new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
                    new pbr::GeneratedClrTypeInfo(typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ScatsMessageContainer), global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.ScatsMessageContainer.Parser, new[]{ "Data" }, null, null, null)
                }));
        }

        #endregion
    }
}
