/*
 * Builds, once in a static constructor, the protobuf FileDescriptor that
 * ScheduledValidity.Descriptor reads as MessageTypes[0], decoded from Base64 text with no
 * dependencies. It links that single message to ScheduledValidity, its Parser and seven property
 * names listed in field-number order, ValidFrom through Years.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public static class ScheduledValidityReflection
    {
        private static FileDescriptor descriptor;

        public static FileDescriptor Descriptor => descriptor;

        static ScheduledValidityReflection()
        {
            descriptor = FileDescriptor.FromGeneratedCode(Convert.FromBase64String(string.Concat("ChdTY2hlZHVsZWRWYWxpZGl0eS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxp", "YnMuRGF0YU1vZGVscy5Qcm90b2J1ZiKEAQoRU2NoZWR1bGVkVmFsaWRpdHkS", "EQoJVmFsaWRGcm9tGAEgASgJEg8KB1ZhbGlkVG8YAiABKAkSDwoHTWludXRl", "cxgDIAEoCRINCgVIb3VycxgEIAEoCRIMCgREYXlzGAUgASgJEg4KBk1vbnRo", "cxgGIAEoCRINCgVZZWFycxgHIAEoCWIGcHJvdG8z")), new FileDescriptor[0], new GeneratedClrTypeInfo(null, new GeneratedClrTypeInfo[1]
            {
                new GeneratedClrTypeInfo(typeof(ScheduledValidity), ScheduledValidity.Parser, new string[7] { "ValidFrom", "ValidTo", "Minutes", "Hours", "Days", "Months", "Years" }, null, null, null)
            }));
        }
    }
}
