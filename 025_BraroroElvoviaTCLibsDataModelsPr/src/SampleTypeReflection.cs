/*
 * Builds and exposes the protobuf file descriptor for the SampleType enum, decoding it from base64
 * text split into chunks. The descriptor depends on no other file. The only CLR type registered
 * against it is the SampleType enum, and it declares no message types. Descriptors that use this
 * enum, such as the one built for SampleTypeInfo, list this Descriptor among their dependencies,
 * which forces this class to finish initializing before those descriptors are linked to its enum.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>Holder for reflection information generated from SampleType.proto</summary>
    public static class SampleTypeReflection
    {
        #region Descriptor

        /// <summary>
        /// Set once by the static constructor. The CLR runs that constructor before the first
        /// access to any member of the class completes, and it does so only once even under
        /// concurrent access, so every reader on any thread sees the finished descriptor.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Reading this property is what triggers the static constructor, so the first caller pays
        /// the decoding cost. That caller is usually another descriptor's dependency array or
        /// reflection-based code such as JSON formatting.
        /// </summary>
        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        /// <summary>
        /// If decoding or descriptor construction throws here, the first access fails with a
        /// TypeInitializationException. Every later access to this class fails the same way for the
        /// life of the process, and so does building any descriptor that lists this one as a
        /// dependency.
        /// </summary>
        static SampleTypeReflection()
        {
            // The chunks are joined in order before decoding, and their boundaries carry no
            // meaning, so the text may be split differently as long as the characters and their
            // order stay the same. FromGeneratedCode parses the decoded bytes as a serialized file
            // descriptor, links it against the empty dependency array, and binds each enum type in
            // the GeneratedClrTypeInfo by position to an enum in the descriptor. The C# enum and
            // the bytes must therefore describe the same values. The null message array matches a
            // file with no messages.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(
                System.Convert.FromBase64String(
                    string.Concat(
                        "ChBTYW1wbGVUeXBlLnByb3RvEihTd2FyY28uTWl6YXIuVEMuTGlicy5EYXRh", "TW9kZWxzLlByb3RvYnVmKsweCgpTYW1wbGVUeXBlEhYKElNhbXBsZVR5cGVf", "R2VuZXJpYxAAEhQKEFNhbXBsZVR5cGVfQ291bnQQARITCg9TYW1wbGVUeXBl", "X0Zsb3cQAhIdChlTYW1wbGVUeXBlX1JvYWRUcmF2ZWxUaW1lEAMSFgoSU2Ft", "cGxlVHlwZV9EZW5zaXR5EAQSHAoYU2FtcGxlVHlwZV9Sb2FkT2NjdXBhbmN5", "EAUSFAoQU2FtcGxlVHlwZV9TcGVlZBAGEh8KG1NhbXBsZVR5cGVfU2F0dXJh", "dGlvbkRlZ3JlZRAHEhQKEFNhbXBsZVR5cGVfUXVldWUQCBISCg5TYW1wbGVU", "eXBlX0dhcBAJEhYKElNhbXBsZVR5cGVfSGVhZHdheRAKEhYKElNhbXBsZVR5", "cGVfU3BhY2luZxALEiAKHFNhbXBsZVR5cGVfVHVybmluZ1BlcmNlbnRhZ2UQ", "DBIdChlTYW1wbGVUeXBlX0xldmVsT2ZTZXJ2aWNlEA0SFAoQU2FtcGxlVHlw", "ZV9EZWxheRAOEh4KGlNhbXBsZVR5cGVfU2Vuc29yT2NjdXBhbmN5EA8SHQoZ", "U2FtcGxlVHlwZV9TZW5zb3JBY3Rpdml0eRAQEh4KGlNhbXBsZVR5cGVfVmVo", "aWNsZUxvY2F0aW9uEBESHwobU2FtcGxlVHlwZV9MaWNlbmNlUGxhdGVSZWFk", "EBISGAoUU2FtcGxlVHlwZV9QYXNzZW5nZXIQExIaChZTYW1wbGVUeXBlX0Fy", "cml2YWxUaW1lEBQSHAoYU2FtcGxlVHlwZV9EZXBhcnR1cmVUaW1lEBUSIAoc", "U2FtcGxlVHlwZV9Kb3VybmV5VHJhdmVsVGltZRAWEh0KGVNhbXBsZVR5cGVf", "U2lnbmFsRmVlZGJhY2sQFxIcChhTYW1wbGVUeXBlX0dyZWVuRHVyYXRpb24Q", "GBIeChpTYW1wbGVUeXBlX05vR3JlZW5EdXJhdGlvbhAZEh4KGlNhbXBsZVR5", "cGVfR3JlZW5QZXJjZW50YWdlEBoSJwojU2FtcGxlVHlwZV9QYXJraW5nVG90", "YWxSZXNlcnZlZExvdHMQGxIqCiZTYW1wbGVUeXBlX1BhcmtpbmdUb3RhbE5v", "dFJlc2VydmVkTG90cxAcEiYKIlNhbXBsZVR5cGVfUGFya2luZ0ZyZWVSZXNl", "cnZlZExvdHMQHRIpCiVTYW1wbGVUeXBlX1BhcmtpbmdGcmVlTm90UmVzZXJ2", "ZWRMb3RzEB4SKgomU2FtcGxlVHlwZV9QYXJraW5nT2NjdXBpZWRSZXNlcnZl", "ZExvdHMQHxItCilTYW1wbGVUeXBlX1BhcmtpbmdPY2N1cGllZE5vdFJlc2Vy", "dmVkTG90cxAgEh0KGVNhbXBsZVR5cGVfQWlyVGVtcGVyYXR1cmUQIRIfChtT", "YW1wbGVUeXBlX1JlbGF0aXZlSHVtaWRpdHkQIhIYChRTYW1wbGVUeXBlX1dp", "bmRTcGVlZBAjEhwKGFNhbXBsZVR5cGVfV2luZERpcmVjdGlvbhAkEhkKFVNh", "bXBsZVR5cGVfVmlzaWJpbGl0eRAlEhYKElNhbXBsZVR5cGVfQ29MZXZlbBAm", "EhYKElNhbXBsZVR5cGVfTm9MZXZlbBAnEhcKE1NhbXBsZVR5cGVfTm8yTGV2", "ZWwQKBIZChVTYW1wbGVUeXBlX1NvdW5kTGV2ZWwQKRIcChhTYW1wbGVUeXBl", "X0Ftb3VudE9mV2F0ZXIQKhIaChZTYW1wbGVUeXBlX0Ftb3VudE9mSWNlECsS", "GwoXU2FtcGxlVHlwZV9BbW91bnRPZlNub3cQLBIdChlTYW1wbGVUeXBlX0Jh", "dHRlcnlWb2x0YWdlEC0SIgoeU2FtcGxlVHlwZV9EZXdQb2ludFRlbXBlcmF0", "dXJlEC4SFwoTU2FtcGxlVHlwZV9TbzJMZXZlbBAvEiUKIVNhbXBsZVR5cGVf", "UHJlY2lwaXRhdGlvbkludGVuc2l0eRAwEh4KGlNhbXBsZVR5cGVfUm9hZFRl", "bXBlcmF0dXJlEDESIAocU2FtcGxlVHlwZV9Hcm91bmRUZW1wZXJhdHVyZRAy", "Eh0KGVNhbXBsZVR5cGVfSWNlVGVtcGVyYXR1cmUQMxIfChtTYW1wbGVUeXBl", "X0RlcHRoVGVtcGVyYXR1cmUQNBIiCh5TYW1wbGVUeXBlX0F0bW9zcGhlcmlj", "UHJlc3N1cmUQNRIXChNTYW1wbGVUeXBlX05veExldmVsEDYSGAoUU2FtcGxl", "VHlwZV9QbTEwTGV2ZWwQNxIYChRTYW1wbGVUeXBlX1BtMjVMZXZlbBA4EhkK", "FVNhbXBsZVR5cGVfT3pvbmVMZXZlbBA5EhsKF1NhbXBsZVR5cGVfV2luZFNw", "ZWVkTWF4EDoSHgoaU2FtcGxlVHlwZV9Sb2FkTGV2ZWxPZkdyaXAQOxIfChtT", "YW1wbGVUeXBlX1JvYWRTdXJmYWNlU3RhdGUQPBImCiJTYW1wbGVUeXBlX1Jv", "YWRXYXRlckxheWVyVGhpY2tuZXNzED0SEwoPU2FtcGxlVHlwZV9Ib3BzED4S", "IgoeU2FtcGxlVHlwZV9QaGFzZVdvcmtpbmdDb3VudGVyED8SHwobU2FtcGxl", "VHlwZV9DeWNsZUJhc2VDb3VudGVyEEASGgoWU2FtcGxlVHlwZV9DeWNsZUxl", "bmd0aBBBEhQKEFNhbXBsZVR5cGVfU3RhZ2UQQhIcChhTYW1wbGVUeXBlX1dp", "bmRHdXN0U3BlZWQQQxIgChxTYW1wbGVUeXBlX1dpbmRHdXN0RGlyZWN0aW9u", "EEQSIAocU2FtcGxlVHlwZV9XaW5kU3BvdERpcmVjdGlvbhBFEhwKGFNhbXBs", "ZVR5cGVfV2luZFNwb3RTcGVlZBBGEhwKGFNhbXBsZVR5cGVfV2luZFNpdHVh", "dGlvbhBHEicKI1NhbXBsZVR5cGVfU25vd2ZhbGxBY2N1bXVsYXRpb25SYXRl", "EEgSLAooU2FtcGxlVHlwZV9Ub3RhbFByZWNpcGl0YXRpb25QYXN0T25lSG91", "chBJEi8KK1NhbXBsZVR5cGVfVG90YWxQcmVjaXBpdGF0aW9uUGFzdFRocmVl", "SG91cnMQShItCilTYW1wbGVUeXBlX1RvdGFsUHJlY2lwaXRhdGlvblBhc3RT", "aXhIb3VycxBLEjAKLFNhbXBsZVR5cGVfVG90YWxQcmVjaXBpdGF0aW9uUGFz", "dFR3ZWx2ZUhvdXJzEEwSNAowU2FtcGxlVHlwZV9Ub3RhbFByZWNpcGl0YXRp", "b25QYXN0VHdlbnR5Rm91ckhvdXJzEE0SIwofU2FtcGxlVHlwZV9UZXJyZXN0", "cmlhbFJhZGlhdGlvbhBOEh0KGVNhbXBsZVR5cGVfU29sYXJSYWRpYXRpb24Q", "TxIdChlTYW1wbGVUeXBlX1RvdGFsUmFkaWF0aW9uEFASKgomU2FtcGxlVHlw", "ZV9Ub3RhbFN1blBhc3RUd2VudHlGb3VySG91cnMQURIhCh1TYW1wbGVUeXBl", "X1dldGJ1bGJUZW1wZXJhdHVyZRBSEjQKMFNhbXBsZVR5cGVfTWF4aW11bVRl", "bXBlcmF0dXJlUGFzdFR3ZW50eUZvdXJIb3VycxBTEjQKMFNhbXBsZVR5cGVf", "TWluaW11bVRlbXBlcmF0dXJlUGFzdFR3ZW50eUZvdXJIb3VycxBUEhkKFVNh", "bXBsZVR5cGVfV2F0ZXJEZXB0aBBVEiAKHFNhbXBsZVR5cGVfQWRqYWNlbnRT", "bm93RGVwdGgQVhIjCh9TYW1wbGVUeXBlX1JvYWR3YXlTbm93UGFja0RlcHRo", "EFcSJQohU2FtcGxlVHlwZV9QcmVjaXBpdGF0aW9uSW5kaWNhdG9yEFgSJQoh", "U2FtcGxlVHlwZV9QcmVjaXBpdGF0aW9uU2l0dWF0aW9uEFkSJQohU2FtcGxl", "VHlwZV9QcmVjaXBpdGF0aW9uU3RhcnRUaW1lEFoSIwofU2FtcGxlVHlwZV9Q", "cmVjaXBpdGF0aW9uRW5kVGltZRBbEiIKHlNhbXBsZVR5cGVfQ2xvdWRDb3Zl", "clNpdHVhdGlvbhBcEiIKHlNhbXBsZVR5cGVfVmlzaWJpbGl0eVNpdHVhdGlv", "bhBdEhcKE1NhbXBsZVR5cGVfQ28yTGV2ZWwQXhIgChxTYW1wbGVUeXBlX1Bh", "dmVtZW50RWxldmF0aW9uEF8SHwobU2FtcGxlVHlwZV9QYXZlbWVudEV4cG9z", "dXJlEGASIgoeU2FtcGxlVHlwZV9QYXZlbWVudFRlbXBlcmF0dXJlEGESJAog", "U2FtcGxlVHlwZV9TdXJmYWNlQmxhY2tJY2VTaWduYWwQYhIiCh5TYW1wbGVU", "eXBlX1N1cmZhY2VDb25kdWN0aXZpdHkQYxIjCh9TYW1wbGVUeXBlX1N1cmZh", "Y2VGcmVlemluZ1BvaW50EGQSJQohU2FtcGxlVHlwZV9TdXJmYWNlSWNlT3JX", "YXRlckRlcHRoEGUSHgoaU2FtcGxlVHlwZV9TdXJmYWNlU2FsaW5pdHkQZhIh", "Ch1TYW1wbGVUeXBlX1N1cmZhY2VUZW1wZXJhdHVyZRBnEjAKLFNhbXBsZVR5", "cGVfU29sYXJSYWRpYXRpb25QYXN0VHdlbnR5Rm91ckhvdXJzEGgSLgoqU2Ft", "cGxlVHlwZV9SYWluZmFsbE9yV2F0ZXJFcXVpdmFsZW50T2ZTbm93EGkSFQoR", "U2FtcGxlVHlwZV9MZW5ndGgQahIVChFTYW1wbGVUeXBlX1dlaWdodBBrEhwK", "GFNhbXBsZVR5cGVfUGxhdGVPQ1JJbWFnZRBsEiAKHFNhbXBsZVR5cGVfUGxh", "dGVDb250ZXh0SW1hZ2UQbRIZChVTYW1wbGVUeXBlX1ZlaGljbGVUYWcQbhIh", "Ch1TYW1wbGVUeXBlX0ZyZWVGbG93VHJhdmVsVGltZRBvEhkKFVNhbXBsZVR5", "cGVfU3RkRGV2RmxvdxBwEh8KG1NhbXBsZVR5cGVfU3RkRGV2VHJhdmVsVGlt", "ZRBxEhoKFlNhbXBsZVR5cGVfU3RkRGV2U3BlZWQQchIeChpTYW1wbGVUeXBl", "X1N0ZERldk9jY3VwYW5jeRBzEhgKFFNhbXBsZVR5cGVfU3RkRGV2R2FwEHQS", "GwoXU2FtcGxlVHlwZV9TdGREZXZMZW5ndGgQdRIiCh5TYW1wbGVUeXBlX1Jl", "ZmVyZW5jZVRyYXZlbFRpbWUQdmIGcHJvdG8z"
                    )), new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(new[] { typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleType), }, null));
        }

        #endregion
    }
}
