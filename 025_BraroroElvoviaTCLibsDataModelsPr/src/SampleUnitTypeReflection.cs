/*
 * Builds and exposes the protobuf file descriptor for the SampleUnitType enum from chunked base64
 * text. It has no dependencies, and the SampleUnitType enum is its only registered CLR type. The
 * SampleTypeInfo descriptor lists this one as a dependency, so it is built before that file's Unit
 * field is linked to it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>Holder for reflection information generated from SampleUnitType.proto</summary>
    public static class SampleUnitTypeReflection
    {
        #region Descriptor

        /// <summary>
        /// Set once by the static constructor, which the CLR runs before any access to Descriptor
        /// completes.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        /// <summary>
        /// Runs once per process on first use of the class. A decoding or descriptor error becomes
        /// a TypeInitializationException and leaves this class, and the SampleTypeInfo descriptor,
        /// unusable.
        /// </summary>
        static SampleUnitTypeReflection()
        {
            // The chunks are concatenated in order before decoding, so only their combined text
            // matters. The enum listed in GeneratedClrTypeInfo is matched by position to the enum
            // in the decoded descriptor.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(
                System.Convert.FromBase64String(
                    string.Concat(
                        "ChRTYW1wbGVVbml0VHlwZS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMu", "RGF0YU1vZGVscy5Qcm90b2J1ZirBDAoOU2FtcGxlVW5pdFR5cGUSGgoWU2Ft", "cGxlVW5pdFR5cGVfR2VuZXJpYxAAEhcKE1NhbXBsZVVuaXRUeXBlX1VuaXQQ", "ARIeChpTYW1wbGVVbml0VHlwZV9Vbml0UGVySG91chACEiMKH1NhbXBsZVVu", "aXRUeXBlX1VuaXRQZXJLaWxvbWV0ZXIQAxIZChVTYW1wbGVVbml0VHlwZV9T", "ZWNvbmQQBBIZChVTYW1wbGVVbml0VHlwZV9NaW51dGUQBRIXChNTYW1wbGVV", "bml0VHlwZV9Ib3VyEAYSHQoZU2FtcGxlVW5pdFR5cGVfUGVyY2VudGFnZRAH", "EiMKH1NhbXBsZVVuaXRUeXBlX0tpbG9tZXRlclBlckhvdXIQCBIhCh1TYW1w", "bGVVbml0VHlwZV9NZXRlclBlclNlY29uZBAJEh0KGVNhbXBsZVVuaXRUeXBl", "X01pbGxpbWV0ZXIQChIkCiBTYW1wbGVVbml0VHlwZV9NaWxsaW1ldGVyUGVy", "SG91chALEhgKFFNhbXBsZVVuaXRUeXBlX01ldGVyEAwSIQodU2FtcGxlVW5p", "dFR5cGVfTGV2ZWxPZlNlcnZpY2UQDRIaChZTYW1wbGVVbml0VHlwZV9Cb29s", "ZWFuEA4SGwoXU2FtcGxlVW5pdFR5cGVfRGF0ZVRpbWUQDxIYChRTYW1wbGVV", "bml0VHlwZV9Db2xvchAQEhoKFlNhbXBsZVVuaXRUeXBlX0NlbHNpdXMQERIZ", "ChVTYW1wbGVVbml0VHlwZV9LZWx2aW4QEhIdChlTYW1wbGVVbml0VHlwZV9G", "YWhyZW5oZWl0EBMSGQoVU2FtcGxlVW5pdFR5cGVfRGVncmVlEBQSIgoeU2Ft", "cGxlVW5pdFR5cGVfUGFydHNQZXJNaWxsaW9uEBUSGgoWU2FtcGxlVW5pdFR5", "cGVfRGVjaWJlbBAWEhcKE1NhbXBsZVVuaXRUeXBlX1ZvbHQQFxImCiJTYW1w", "bGVVbml0VHlwZV9DZWxzaXVzUGVyS2lsb21ldGVyEBgSJQohU2FtcGxlVW5p", "dFR5cGVfS2VsdmluUGVyS2lsb21ldGVyEBkSKQolU2FtcGxlVW5pdFR5cGVf", "RmFocmVuaGVpdFBlcktpbG9tZXRlchAaEhsKF1NhbXBsZVVuaXRUeXBlX01p", "bGxpYmFyEBsSGQoVU2FtcGxlVW5pdFR5cGVfUGFzY2FsEBwSIgoeU2FtcGxl", "VW5pdFR5cGVfUGFydHNQZXJCaWxsaW9uEB0SFwoTU2FtcGxlVW5pdFR5cGVf", "R3JhbRAeEhoKFlNhbXBsZVVuaXRUeXBlX1NpZW1lbnMQHxIWChJTYW1wbGVV", "bml0VHlwZV9NaG8QIBImCiJTYW1wbGVVbml0VHlwZV9Kb3VsZVBlclNxdWFy", "ZU1ldGVyECESJQohU2FtcGxlVW5pdFR5cGVfV2F0dFBlclNxdWFyZU1ldGVy", "ECISMQotU2FtcGxlVW5pdFR5cGVfVGVudGhzT2ZLaWxvZ3JhbVBlclNxdWFy", "ZU1ldGVyECMSIgoeU2FtcGxlVW5pdFR5cGVfVGVudGhzT2ZDZWxzaXVzECQS", "IwofU2FtcGxlVW5pdFR5cGVfVGVudGhzT2ZNaWxsaWJhchAlEh0KGVNhbXBs", "ZVVuaXRUeXBlX0NlbnRpbWV0ZXIQJhI2CjJTYW1wbGVVbml0VHlwZV9UZW50", "aHNPZkdyYW1QZXJTcXVhcmVNZXRlclBlclNlY29uZBAnEi4KKlNhbXBsZVVu", "aXRUeXBlX1RlbnRoc09mTWljcm9tZXRlclBlclNlY29uZBAoEhwKGFNhbXBs", "ZVVuaXRUeXBlX0RlY2ltZXRlchApEiwKKFNhbXBsZVVuaXRUeXBlX1BhcnRz", "UGVyT25lSHVuZHJlZEJpbGxpb24QKhIpCiVTYW1wbGVVbml0VHlwZV9NaWNy", "b0dyYW1QZXJDdWJpY01ldGVyECsSJQohU2FtcGxlVW5pdFR5cGVfVGVudGhz", "T2ZNaWxsaW1ldGVyECwSMAosU2FtcGxlVW5pdFR5cGVfVGVudGhzT2ZNaWxs", "aU1ob1BlckNlbnRpbWV0ZXIQLRIbChdTYW1wbGVVbml0VHlwZV9LaWxvZ3Jh", "bRAuYgZwcm90bzM="
                    )), new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(new[] { typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.SampleUnitType), }, null));
        }

        #endregion
    }
}
