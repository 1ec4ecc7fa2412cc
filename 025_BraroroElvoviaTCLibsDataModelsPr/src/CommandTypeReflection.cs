/*
 * Builds and caches the Protocol Buffers file descriptor for CommandType.proto so that code
 * reading enum metadata through reflection can find it. The static constructor decodes a long
 * Base64 text into serialized descriptor bytes. It then passes those bytes to
 * FileDescriptor.FromGeneratedCode together with a type map that binds the descriptor's single
 * enum to the CLR CommandType enum. The only shared state is the private static descriptor field,
 * which the constructor writes once and the Descriptor property then reads. The CLR runs the
 * static constructor before the first access to any static member, so callers never need to
 * trigger initialization themselves. This first line also turns off warnings 1591, 0612 and 3021
 * for the rest of the file: missing XML documentation, use of obsolete members, and CLS-compliance
 * attributes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf {

  /// <summary>Holder for reflection information generated from CommandType.proto</summary>
  public static partial class CommandTypeReflection {

    #region Descriptor
    /// <summary>File descriptor for CommandType.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter does no null check and no lazy build. The CLR finishes the static constructor
      // before this property can run, and it does that in a thread-safe way. So every caller, on
      // any thread, sees the same fully built FileDescriptor instance without locking.
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor below writes this field, and only once, so it can be treated as
    /// read-only after type initialization. If the constructor throws, for example on malformed
    /// Base64 or descriptor bytes, the CLR wraps the error in a TypeInitializationException. Every
    /// later touch of this class then rethrows that same exception rather than retrying, so a bad
    /// descriptor makes the class unusable for the whole AppDomain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Because the class declares a static constructor explicitly, the runtime does not mark it
    /// beforefieldinit. Initialization therefore happens exactly at the first access to a static
    /// member, not at some earlier point the runtime might choose. The steps inside must stay in
    /// order: decode the bytes first, then build the descriptor from them, then store it. Moving
    /// the assignment before the decode would leave the field holding nothing useful.
    /// </summary>
    static CommandTypeReflection() {
      // string.Concat joins all the literal chunks into one Base64 string before decoding. The
      // chunks have no meaning on their own, and a chunk boundary can fall in the middle of a
      // four-character Base64 group. Only the joined text has to be valid. Its total length must
      // be a multiple of four, with any '=' padding only at the very end, or
      // Convert.FromBase64String throws FormatException and the type initializer fails. The
      // decoded bytes are a serialized FileDescriptorProto. They and the CLR enum named below must
      // describe the same enum, because the two are linked by name and position when the
      // descriptor is built. Editing characters here by hand shifts every byte that follows and
      // will very likely break parsing.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFDb21tYW5kVHlwZS5wcm90bxIoU3dhcmNvLk1pemFyLlRDLkxpYnMuRGF0",
            "YU1vZGVscy5Qcm90b2J1ZiqQRwoLQ29tbWFuZFR5cGUSFAoQQ29tbWFuZFR5",
            "cGVfTm9uZRAAEiQKIENvbW1hbmRUeXBlX1JlcXVlc3REYXRhQWxpZ25tZW50",
            "EAESGQoVQ29tbWFuZFR5cGVfR2V0U3RhdHVzEAISGgoWQ29tbWFuZFR5cGVf",
            "VXBkYXRlVGltZRADEiMKH0NvbW1hbmRUeXBlX1N0YXJ0RGF0YUNvbGxlY3Rp",
            "b24QBBIiCh5Db21tYW5kVHlwZV9TdG9wRGF0YUNvbGxlY3Rpb24QBRIiCh5D",
            "b21tYW5kVHlwZV9DYW1lcmFTdGFydFBhblRpbHQQBhIhCh1Db21tYW5kVHlw",
            "ZV9DYW1lcmFTdG9wUGFuVGlsdBAHEh8KG0NvbW1hbmRUeXBlX0NhbWVyYVN0",
            "YXJ0Wm9vbRAIEh4KGkNvbW1hbmRUeXBlX0NhbWVyYVN0b3Bab29tEAkSHwob",
            "Q29tbWFuZFR5cGVfQ2FtZXJhU3RhcnRJcmlzEAoSHgoaQ29tbWFuZFR5cGVf",
            "Q2FtZXJhU3RvcElyaXMQCxIgChxDb21tYW5kVHlwZV9DYW1lcmFTdGFydEZv",
            "Y3VzEAwSHwobQ29tbWFuZFR5cGVfQ2FtZXJhU3RvcEZvY3VzEA0SHwobQ29t",
            "bWFuZFR5cGVfQ2FtZXJhU2V0UHJlc2V0EA4SIQodQ29tbWFuZFR5cGVfQ2Ft",
            "ZXJhQ2xlYXJQcmVzZXQQDxIgChxDb21tYW5kVHlwZV9DYW1lcmFHb1RvUHJl",
            "c2V0EBASIwofQ29tbWFuZFR5cGVfQ2FtZXJhR2V0UHJlc2V0TGlzdBAREiIK",
            "HkNvbW1hbmRUeXBlX0NhbWVyYVN0YXJ0UGF0dGVybhASEiEKHUNvbW1hbmRU",
            "eXBlX0NhbWVyYVN0b3BQYXR0ZXJuEBMSIAocQ29tbWFuZFR5cGVfQ2FtZXJh",
            "UnVuUGF0dGVybhAUEiIKHkNvbW1hbmRUeXBlX0NhbWVyYUNsZWFyUGF0dGVy",
            "bhAVEiQKIENvbW1hbmRUeXBlX0NhbWVyYUdldFBhdHRlcm5MaXN0EBYSOQo1",
            "Q29tbWFuZFR5cGVfVHJhZmZpY0xpZ2h0Q29udHJvbGxlclN0YXJ0U2lnbmFs",
            "RmVlZGJhY2sQFxI4CjRDb21tYW5kVHlwZV9UcmFmZmljTGlnaHRDb250cm9s",
            "bGVyU3RvcFNpZ25hbEZlZWRiYWNrEBgSMAosQ29tbWFuZFR5cGVfVHJhZmZp",
            "Y0xpZ2h0Q29udHJvbGxlclJ1bkNvbW1hbmQQGRIiCh5Db21tYW5kVHlwZV9T",
            "Y2F0c1J1bkFjdGlvbkxpc3QQGhIkCiBDb21tYW5kVHlwZV9TY2F0c1J1bklu",
            "Y2lkZW50UGxhbhAbEh0KGUNvbW1hbmRUeXBlX1NjYXRzUnVuRHdlbGwQHBIl",
            "CiFDb21tYW5kVHlwZV9TY2F0c1J1bkxvY2tzQW5kVHJpbXMQHRInCiNDb21t",
            "YW5kVHlwZV9TY2F0c1J1blJvdXRlUHJlRW1wdGlvbhAeEh8KG0NvbW1hbmRU",
            "eXBlX0NyZWF0ZVdvcmtPcmRlchAfEiwKKENvbW1hbmRUeXBlX1Rzc0Fib3J0",
            "UGVuZGluZ0NvbmZpZ3VyYXRpb24QIBI4CjRDb21tYW5kVHlwZV9Uc3NEZXRl",
            "cm1pbmVBdmFpbGFiaWxpdHlPZkFyZWFsVGltZUNsb2NrECESKwonQ29tbWFu",
            "ZFR5cGVfVHNzRGV0ZXJtaW5lRmlybXdhcmVWZXJzaW9uECISKwonQ29tbWFu",
            "ZFR5cGVfVHNzRGV0ZXJtaW5lSGFyZHdhcmVWZXJzaW9uECMSRQpBQ29tbWFu",
            "ZFR5cGVfVHNzRGV0ZXJtaW5lSWZSZWFsVGltZUNsb2NrU3VwcG9ydHNEYXls",
            "aWdodFNhdmluZ1RpbWUQJBIoCiRDb21tYW5kVHlwZV9Uc3NEZXRlcm1pbmVN",
            "YW51ZmFjdHVyZXIQJRI+CjpDb21tYW5kVHlwZV9Uc3NEZXRlcm1pbmVNYXhp",
            "bXVtTnVtYmVyT2ZDaGFyYWN0ZXJzRm9yTGFiZWxzECYSMgouQ29tbWFuZFR5",
            "cGVfVHNzRGV0ZXJtaW5lTWF4aW11bU51bWJlck9mQ2xhc3NlcxAnEjcKM0Nv",
            "bW1hbmRUeXBlX1Rzc0RldGVybWluZU1heGltdW1OdW1iZXJPZk91dHB1dEdy",
            "b3VwcxAoEjIKLkNvbW1hbmRUeXBlX1Rzc0RldGVybWluZU1heGltdW1OdW1i",
            "ZXJPZk91dHB1dHMQKRI2CjJDb21tYW5kVHlwZV9Uc3NEZXRlcm1pbmVNYXhp",
            "bXVtTnVtYmVyT2ZTZW5zb3Jab25lcxAqEiEKHUNvbW1hbmRUeXBlX1Rzc0Rl",
            "dGVybWluZU1vZGVsECsSLAooQ29tbWFuZFR5cGVfVHNzRGV0ZXJtaW5lT3B0",
            "aW9uYWxGZWF0dXJlcxAsEisKJ0NvbW1hbmRUeXBlX1Rzc0RldGVybWluZVBy",
            "b3RvY29sVmVyc2lvbhAtEiwKKENvbW1hbmRUeXBlX1Rzc0RldGVybWluZVNl",
            "bnNvclRlY2hub2xvZ3kQLhI0CjBDb21tYW5kVHlwZV9Uc3NEZXRlcm1pbmVT",
            "dGFuZGFyZHNSZXZpc2lvblZlcnNpb24QLxIvCitDb21tYW5kVHlwZV9Uc3NE",
            "ZXRlcm1pbmVUeXBlT2ZPY2N1cGFuY3lVc2VkEDASLgoqQ29tbWFuZFR5cGVf",
            "VHNzRXhlY3V0ZVBlbmRpbmdDb25maWd1cmF0aW9uEDESIQodQ29tbWFuZFR5",
            "cGVfVHNzRnVsbERpYWdub3N0aWMQMhIpCiVDb21tYW5kVHlwZV9Uc3NHZXRC",
            "YXNlbGluZUltYWdlU3RhdHVzEDMSJwojQ29tbWFuZFR5cGVfVHNzR2V0Q2Ft",
            "ZXJhSW1hZ2VGb3JtYXQQNBIxCi1Db21tYW5kVHlwZV9Uc3NHZXRDYW1lcmFJ",
            "bWFnZUZvcm1hdHNTdXBwb3J0ZWQQNRIlCiFDb21tYW5kVHlwZV9Uc3NHZXRD",
            "YW1lcmFOYW1lTGFiZWwQNhIhCh1Db21tYW5kVHlwZV9Uc3NHZXREYXRlQW5k",
            "VGltZRA3EiwKKENvbW1hbmRUeXBlX1Rzc0dldERheWxpZ2h0U2F2aW5nVGlt",
            "ZU1vZGUQOBImCiJDb21tYW5kVHlwZV9Uc3NHZXREaXNhYmxlRGV0ZWN0aW9u",
            "EDkSLAooQ29tbWFuZFR5cGVfVHNzR2V0RXJyYXRpY0NvdW50c0ZhdWx0VGlt",
            "ZRA6EiwKKENvbW1hbmRUeXBlX1Rzc0dldEVycmF0aWNDb3VudHNUaHJlc2hv",
            "bGQQOxIqCiZDb21tYW5kVHlwZV9Uc3NHZXRFeHRlcm5hbEFybWluZ0lucHV0",
            "cxA8Ei0KKUNvbW1hbmRUeXBlX1Rzc0dldEhpc3RvcmljYWxTYW1wbGVFbmRU",
            "aW1lED0SLgoqQ29tbWFuZFR5cGVfVHNzR2V0SGlzdG9yaWNhbFNlcXVlbmNl",
            "TnVtYmVyED4SJgoiQ29tbWFuZFR5cGVfVHNzR2V0SW1hZ2VPdmVybGF5VHlw",
            "ZRA/EiIKHkNvbW1hbmRUeXBlX1Rzc0dldEltYWdlUXVhbGl0eRBAEh8KG0Nv",
            "bW1hbmRUeXBlX1Rzc0dldEltYWdlVHlwZRBBEiUKIUNvbW1hbmRUeXBlX1Rz",
            "c0dldEltYWdlWm9uZU51bWJlchBCEigKJENvbW1hbmRUeXBlX1Rzc0dldE1h",
            "eGltdW1DYW1lcmFDb3VudBBDEioKJkNvbW1hbmRUeXBlX1Rzc0dldE1heFBy",
            "ZXNlbmNlRmF1bHRUaW1lEEQSKQolQ29tbWFuZFR5cGVfVHNzR2V0Tm9BY3Rp",
            "dml0eUZhdWx0VGltZRBFEikKJUNvbW1hbmRUeXBlX1Rzc0dldE91dHB1dEFy",
            "bWluZ0VuYWJsZXMQRhImCiJDb21tYW5kVHlwZV9Uc3NHZXRPdXRwdXRBcm1p",
            "bmdNb2RlEEcSKAokQ29tbWFuZFR5cGVfVHNzR2V0T3V0cHV0RGVsYXlFbmFi",
            "bGVzEEgSJQohQ29tbWFuZFR5cGVfVHNzR2V0T3V0cHV0RGVsYXlNb2RlEEkS",
            "JQohQ29tbWFuZFR5cGVfVHNzR2V0T3V0cHV0RGVsYXlUaW1lEEoSLAooQ29t",
            "bWFuZFR5cGVfVHNzR2V0T3V0cHV0RXh0ZW5zaW9uRW5hYmxlcxBLEikKJUNv",
            "bW1hbmRUeXBlX1Rzc0dldE91dHB1dEV4dGVuc2lvbk1vZGUQTBIpCiVDb21t",
            "YW5kVHlwZV9Uc3NHZXRPdXRwdXRFeHRlbnNpb25UaW1lEE0SKAokQ29tbWFu",
            "ZFR5cGVfVHNzR2V0T3V0cHV0RmFpbHNhZmVNb2RlEE4SIQodQ29tbWFuZFR5",
            "cGVfVHNzR2V0T3V0cHV0TGFiZWwQTxIrCidDb21tYW5kVHlwZV9Uc3NHZXRP",
            "dXRwdXRNYXhQcmVzZW5jZVRpbWUQUBImCiJDb21tYW5kVHlwZV9Uc3NHZXRP",
            "dXRwdXRNb2RlU3RhdHVzEFESJgoiQ29tbWFuZFR5cGVfVHNzR2V0T3V0cHV0",
            "U2Vuc29yWm9uZRBSEiAKHENvbW1hbmRUeXBlX1Rzc0dldFBhaXJlZFpvbmUQ",
            "UxInCiNDb21tYW5kVHlwZV9Uc3NHZXRQYWlyZWRab25lT3B0aW9ucxBUEicK",
            "I0NvbW1hbmRUeXBlX1Rzc0dldFBhaXJlZFpvbmVTcGFjaW5nEFUSNAowQ29t",
            "bWFuZFR5cGVfVHNzR2V0U2Vuc29yWm9uZUF2ZXJhZ2VWZWhpY2xlTGVuZ3Ro",
            "EFYSLgoqQ29tbWFuZFR5cGVfVHNzR2V0U2Vuc29yWm9uZUZyZXF1ZW5jeVJh",
            "bmdlEFcSJgoiQ29tbWFuZFR5cGVfVHNzR2V0U2Vuc29yWm9uZUxlbmd0aBBY",
            "EioKJkNvbW1hbmRUeXBlX1Rzc0dldFNlbnNvclpvbmVMb29wTGF5b3V0EFkS",
            "KwonQ29tbWFuZFR5cGVfVHNzR2V0U3BlZWRDb3JyZWN0aW9uRmFjdG9yEFoS",
            "KQolQ29tbWFuZFR5cGVfVHNzR2V0Wm9uZUJvb2xlYW5BbmRab25lcxBbEigK",
            "JENvbW1hbmRUeXBlX1Rzc0dldFpvbmVCb29sZWFuT3Jab25lcxBcEh8KG0Nv",
            "bW1hbmRUeXBlX1Rzc0dldFpvbmVMYWJlbBBdEiEKHUNvbW1hbmRUeXBlX1Rz",
            "c0dldFpvbmVPcHRpb25zEF4SJwojQ29tbWFuZFR5cGVfVHNzR2V0Wm9uZU9w",
            "dGlvbnNTdGF0dXMQXxIkCiBDb21tYW5kVHlwZV9Uc3NHZXRab25lT3V0cHV0",
            "TW9kZRBgEikKJUNvbW1hbmRUeXBlX1Rzc0dldFpvbmVPdXRwdXRTZXF1ZW5j",
            "ZWQQYRImCiJDb21tYW5kVHlwZV9Uc3NHZXRab25lU2FtcGxlUGVyaW9kEGIS",
            "JQohQ29tbWFuZFR5cGVfVHNzR2V0Wm9uZVNlbnNpdGl2aXR5EGMSKQolQ29t",
            "bWFuZFR5cGVfVHNzR2V0Wm9uZVNlbnNpdGl2aXR5TW9kZRBkEkQKQENvbW1h",
            "bmRUeXBlX1Rzc01heGltdW1OdW1iZXJPZkhpc3RvcmljYWxEYXRhRW50cmll",
            "c1BlclNlbnNvclpvbmUQZRIrCidDb21tYW5kVHlwZV9Uc3NSZWluaXRpYWxp",
            "emVVc2VyU2V0dGluZ3MQZhIaChZDb21tYW5kVHlwZV9Uc3NSZXN0YXJ0EGcS",
            "KQolQ29tbWFuZFR5cGVfVHNzUmVzdG9yZUZhY3RvcnlEZWZhdWx0cxBoEi4K",
            "KkNvbW1hbmRUeXBlX1Rzc1Jlc3luY2hyb25pemVTYW1wbGluZ1BlcmlvZBBp",
            "EhkKFUNvbW1hbmRUeXBlX1Rzc1JldHVuZRBqEikKJUNvbW1hbmRUeXBlX1Rz",
            "c1NldEJ1aWxkSW1hZ2VQYXJhbWV0ZXIQaxInCiNDb21tYW5kVHlwZV9Uc3NT",
            "ZXRDYW1lcmFJbWFnZUZvcm1hdBBsEiUKIUNvbW1hbmRUeXBlX1Rzc1NldENh",
            "bWVyYU5hbWVMYWJlbBBtEisKJ0NvbW1hbmRUeXBlX1Rzc1NldENhbmNlbEJ1",
            "aWxkSW5Qcm9ncmVzcxBuEiEKHUNvbW1hbmRUeXBlX1Rzc1NldERhdGVBbmRU",
            "aW1lEG8SLAooQ29tbWFuZFR5cGVfVHNzU2V0RGF5bGlnaHRTYXZpbmdUaW1l",
            "TW9kZRBwEiYKIkNvbW1hbmRUeXBlX1Rzc1NldERpc2FibGVEZXRlY3Rpb24Q",
            "cRIsCihDb21tYW5kVHlwZV9Uc3NTZXRFcnJhdGljQ291bnRzRmF1bHRUaW1l",
            "EHISLAooQ29tbWFuZFR5cGVfVHNzU2V0RXJyYXRpY0NvdW50c1RocmVzaG9s",
            "ZBBzEioKJkNvbW1hbmRUeXBlX1Rzc1NldEV4dGVybmFsQXJtaW5nSW5wdXRz",
            "EHQSJgoiQ29tbWFuZFR5cGVfVHNzU2V0SW1hZ2VPdmVybGF5VHlwZRB1EiIK",
            "HkNvbW1hbmRUeXBlX1Rzc1NldEltYWdlUXVhbGl0eRB2Eh8KG0NvbW1hbmRU",
            "eXBlX1Rzc1NldEltYWdlVHlwZRB3EiUKIUNvbW1hbmRUeXBlX1Rzc1NldElt",
            "YWdlWm9uZU51bWJlchB4EioKJkNvbW1hbmRUeXBlX1Rzc1NldE1heFByZXNl",
            "bmNlRmF1bHRUaW1lEHkSKQolQ29tbWFuZFR5cGVfVHNzU2V0Tm9BY3Rpdml0",
            "eUZhdWx0VGltZRB6EikKJUNvbW1hbmRUeXBlX1Rzc1NldE91dHB1dEFybWlu",
            "Z0VuYWJsZXMQexImCiJDb21tYW5kVHlwZV9Uc3NTZXRPdXRwdXRBcm1pbmdN",
            "b2RlEHwSKAokQ29tbWFuZFR5cGVfVHNzU2V0T3V0cHV0RGVsYXlFbmFibGVz",
            "EH0SJQohQ29tbWFuZFR5cGVfVHNzU2V0T3V0cHV0RGVsYXlNb2RlEH4SJQoh",
            "Q29tbWFuZFR5cGVfVHNzU2V0T3V0cHV0RGVsYXlUaW1lEH8SLQooQ29tbWFu",
            "ZFR5cGVfVHNzU2V0T3V0cHV0RXh0ZW5zaW9uRW5hYmxlcxCAARIqCiVDb21t",
            "YW5kVHlwZV9Uc3NTZXRPdXRwdXRFeHRlbnNpb25Nb2RlEIEBEioKJUNvbW1h",
            "bmRUeXBlX1Rzc1NldE91dHB1dEV4dGVuc2lvblRpbWUQggESKQokQ29tbWFu",
            "ZFR5cGVfVHNzU2V0T3V0cHV0RmFpbHNhZmVNb2RlEIMBEiIKHUNvbW1hbmRU",
            "eXBlX1Rzc1NldE91dHB1dExhYmVsEIQBEiwKJ0NvbW1hbmRUeXBlX1Rzc1Nl",
            "dE91dHB1dE1heFByZXNlbmNlVGltZRCFARInCiJDb21tYW5kVHlwZV9Uc3NT",
            "ZXRPdXRwdXRTZW5zb3Jab25lEIYBEiEKHENvbW1hbmRUeXBlX1Rzc1NldFBh",
            "aXJlZFpvbmUQhwESKAojQ29tbWFuZFR5cGVfVHNzU2V0UGFpcmVkWm9uZU9w",
            "dGlvbnMQiAESKAojQ29tbWFuZFR5cGVfVHNzU2V0UGFpcmVkWm9uZVNwYWNp",
            "bmcQiQESNQowQ29tbWFuZFR5cGVfVHNzU2V0U2Vuc29yWm9uZUF2ZXJhZ2VW",
            "ZWhpY2xlTGVuZ3RoEIoBEi8KKkNvbW1hbmRUeXBlX1Rzc1NldFNlbnNvclpv",
            "bmVGcmVxdWVuY3lSYW5nZRCLARInCiJDb21tYW5kVHlwZV9Uc3NTZXRTZW5z",
            "b3Jab25lTGVuZ3RoEIwBEisKJkNvbW1hbmRUeXBlX1Rzc1NldFNlbnNvclpv",
            "bmVMb29wTGF5b3V0EI0BEiwKJ0NvbW1hbmRUeXBlX1Rzc1NldFNwZWVkQ29y",
            "cmVjdGlvbkZhY3RvchCOARIqCiVDb21tYW5kVHlwZV9Uc3NTZXRab25lQm9v",
            "bGVhbkFuZFpvbmVzEI8BEikKJENvbW1hbmRUeXBlX1Rzc1NldFpvbmVCb29s",
            "ZWFuT3Jab25lcxCQARIgChtDb21tYW5kVHlwZV9Uc3NTZXRab25lTGFiZWwQ",
            "kQESIgodQ29tbWFuZFR5cGVfVHNzU2V0Wm9uZU9wdGlvbnMQkgESJQogQ29t",
            "bWFuZFR5cGVfVHNzU2V0Wm9uZU91dHB1dE1vZGUQkwESKgolQ29tbWFuZFR5",
            "cGVfVHNzU2V0Wm9uZU91dHB1dFNlcXVlbmNlZBCUARInCiJDb21tYW5kVHlw",
            "ZV9Uc3NTZXRab25lU2FtcGxlUGVyaW9kEJUBEiYKIUNvbW1hbmRUeXBlX1Rz",
            "c1NldFpvbmVTZW5zaXRpdml0eRCWARIqCiVDb21tYW5kVHlwZV9Uc3NTZXRa",
            "b25lU2Vuc2l0aXZpdHlNb2RlEJcBEiMKHkNvbW1hbmRUeXBlX1Rzc1Nob3J0",
            "RGlhZ25vc3RpYxCYARIwCitDb21tYW5kVHlwZV9Uc3NWYWxpZGF0ZVBlbmRp",
            "bmdDb25maWd1cmF0aW9uEJkBEigKI0NvbW1hbmRUeXBlX0Vzc0dldEFkamFj",
            "ZW50U25vd0RlcHRoEJoBEiYKIUNvbW1hbmRUeXBlX0Vzc0dldEFpclF1YWxp",
            "dHlCbG9jaxCbARIlCiBDb21tYW5kVHlwZV9Fc3NHZXRBaXJUZW1wZXJhdHVy",
            "ZRCcARIqCiVDb21tYW5kVHlwZV9Fc3NHZXRBdG1vc3BoZXJpY1ByZXNzdXJl",
            "EJ0BEicKIkNvbW1hbmRUeXBlX0Vzc0dldEF2Z1dpbmREaXJlY3Rpb24QngES",
            "IwoeQ29tbWFuZFR5cGVfRXNzR2V0QXZnV2luZFNwZWVkEJ8BEiUKIENvbW1h",
            "bmRUeXBlX0Vzc0dldENsb3VkU2l0dWF0aW9uEKABEhkKFENvbW1hbmRUeXBl",
            "X0Vzc0dldENvEKEBEhoKFUNvbW1hbmRUeXBlX0Vzc0dldENvMhCiARIjCh5D",
            "b21tYW5kVHlwZV9Fc3NHZXREZXdwb2ludFRlbXAQowESIwoeQ29tbWFuZFR5",
            "cGVfRXNzR2V0SWNlVGhpY2tuZXNzEKQBEjIKLUNvbW1hbmRUeXBlX0Vzc0dl",
            "dEluc3RhbnRhbmVvdXNTb2xhclJhZGlhdGlvbhClARI4CjNDb21tYW5kVHlw",
            "ZV9Fc3NHZXRJbnN0YW50YW5lb3VzVGVycmVzdHJpYWxSYWRpYXRpb24QpgES",
            "HgoZQ29tbWFuZFR5cGVfRXNzR2V0TWF4VGVtcBCnARIlCiBDb21tYW5kVHlw",
            "ZV9Fc3NHZXRNYXhXaW5kR3VzdERpchCoARInCiJDb21tYW5kVHlwZV9Fc3NH",
            "ZXRNYXhXaW5kR3VzdFNwZWVkEKkBEh4KGUNvbW1hbmRUeXBlX0Vzc0dldE1p",
            "blRlbXAQqgESGQoUQ29tbWFuZFR5cGVfRXNzR2V0Tm8QqwESGgoVQ29tbWFu",
            "ZFR5cGVfRXNzR2V0Tm8yEKwBEhkKFENvbW1hbmRUeXBlX0Vzc0dldE8zEK0B",
            "EigKI0NvbW1hbmRUeXBlX0Vzc0dldFBhdmVtZW50RWxldmF0aW9uEK4BEicK",
            "IkNvbW1hbmRUeXBlX0Vzc0dldFBhdmVtZW50RXhwb3N1cmUQrwESKgolQ29t",
            "bWFuZFR5cGVfRXNzR2V0UGF2ZW1lbnRUZW1wZXJhdHVyZRCwARIbChZDb21t",
            "YW5kVHlwZV9Fc3NHZXRQbTEwELEBEisKJkNvbW1hbmRUeXBlX0Vzc0dldFBy",
            "ZWNpcGl0YXRpb24yNEhvdXJzELIBEisKJkNvbW1hbmRUeXBlX0Vzc0dldFBy",
            "ZWNpcGl0YXRpb25FbmRUaW1lELMBEisKJkNvbW1hbmRUeXBlX0Vzc0dldFBy",
            "ZWNpcGl0YXRpb25PbmVIb3VyELQBEiwKJ0NvbW1hbmRUeXBlX0Vzc0dldFBy",
            "ZWNpcGl0YXRpb25TaXhIb3VycxC1ARItCihDb21tYW5kVHlwZV9Fc3NHZXRQ",
            "cmVjaXBpdGF0aW9uU3RhcnRUaW1lELYBEi4KKUNvbW1hbmRUeXBlX0Vzc0dl",
            "dFByZWNpcGl0YXRpb25UaHJlZUhvdXJzELcBEi8KKkNvbW1hbmRUeXBlX0Vz",
            "c0dldFByZWNpcGl0YXRpb25Ud2VsdmVIb3VycxC4ARIhChxDb21tYW5kVHlw",
            "ZV9Fc3NHZXRQcmVjaXBSYXRlELkBEiYKIUNvbW1hbmRUeXBlX0Vzc0dldFBy",
            "ZWNpcFNpdHVhdGlvbhC6ARIiCh1Db21tYW5kVHlwZV9Fc3NHZXRQcmVjaXBZ",
            "ZXNObxC7ARInCiJDb21tYW5kVHlwZV9Fc3NHZXRSZWxhdGl2ZUh1bWlkaXR5",
            "ELwBEicKIkNvbW1hbmRUeXBlX0Vzc0dldFJvYWR3YXlTbm93RGVwdGgQvQES",
            "KwomQ29tbWFuZFR5cGVfRXNzR2V0Um9hZHdheVNub3dQYWNrRGVwdGgQvgES",
            "KAojQ29tbWFuZFR5cGVfRXNzR2V0U25vd2ZhbGxBY2N1bVJhdGUQvwESGgoV",
            "Q29tbWFuZFR5cGVfRXNzR2V0U28yEMABEiUKIENvbW1hbmRUeXBlX0Vzc0dl",
            "dFNvbGFyUmFkaWF0aW9uEMEBEigKI0NvbW1hbmRUeXBlX0Vzc0dldFNwb3RX",
            "aW5kRGlyZWN0aW9uEMIBEiQKH0NvbW1hbmRUeXBlX0Vzc0dldFNwb3RXaW5k",
            "U3BlZWQQwwESLAonQ29tbWFuZFR5cGVfRXNzR2V0U3VyZmFjZUJsYWNrSWNl",
            "U2lnbmFsEMQBEioKJUNvbW1hbmRUeXBlX0Vzc0dldFN1cmZhY2VDb25kdWN0",
            "aXZpdHkQxQESLAonQ29tbWFuZFR5cGVfRXNzR2V0U3VyZmFjZUNvbmR1Y3Rp",
            "dml0eVYyEMYBEikKJENvbW1hbmRUeXBlX0Vzc0dldFN1cmZhY2VGcmVlemVQ",
            "b2ludBDHARItCihDb21tYW5kVHlwZV9Fc3NHZXRTdXJmYWNlSWNlT3JXYXRl",
            "ckRlcHRoEMgBEiYKIUNvbW1hbmRUeXBlX0Vzc0dldFN1cmZhY2VTYWxpbml0",
            "eRDJARIkCh9Db21tYW5kVHlwZV9Fc3NHZXRTdXJmYWNlU3RhdHVzEMoBEikK",
            "JENvbW1hbmRUeXBlX0Vzc0dldFN1cmZhY2VUZW1wZXJhdHVyZRDLARIoCiND",
            "b21tYW5kVHlwZV9Fc3NHZXRTdXJmYWNlV2F0ZXJEZXB0aBDMARIlCiBDb21t",
            "YW5kVHlwZV9Fc3NHZXRUb3RhbFJhZGlhdGlvbhDNARIfChpDb21tYW5kVHlw",
            "ZV9Fc3NHZXRUb3RhbFN1bhDOARIhChxDb21tYW5kVHlwZV9Fc3NHZXRWaXNp",
            "YmlsaXR5EM8BEioKJUNvbW1hbmRUeXBlX0Vzc0dldFZpc2liaWxpdHlTaXR1",
            "YXRpb24Q0AESIQocQ29tbWFuZFR5cGVfRXNzR2V0V2F0ZXJEZXB0aBDRARIu",
            "CilDb21tYW5kVHlwZV9Fc3NHZXRXYXRlckxldmVsU2Vuc29yUmVhZGluZxDS",
            "ARIiCh1Db21tYW5kVHlwZV9Fc3NHZXRXZXRidWxiVGVtcBDTARItCihDb21t",
            "YW5kVHlwZV9Fc3NHZXRXaW5kU2Vuc29yQXZnRGlyZWN0aW9uENQBEikKJENv",
            "bW1hbmRUeXBlX0Vzc0dldFdpbmRTZW5zb3JBdmdTcGVlZBDVARIuCilDb21t",
            "YW5kVHlwZV9Fc3NHZXRXaW5kU2Vuc29yR3VzdERpcmVjdGlvbhDWARIqCiVD",
            "b21tYW5kVHlwZV9Fc3NHZXRXaW5kU2Vuc29yR3VzdFNwZWVkENcBEioKJUNv",
            "bW1hbmRUeXBlX0Vzc0dldFdpbmRTZW5zb3JTaXR1YXRpb24Q2AESLgopQ29t",
            "bWFuZFR5cGVfRXNzR2V0V2luZFNlbnNvclNwb3REaXJlY3Rpb24Q2QESKgol",
            "Q29tbWFuZFR5cGVfRXNzR2V0V2luZFNlbnNvclNwb3RTcGVlZBDaARIkCh9D",
            "b21tYW5kVHlwZV9Fc3NHZXRXaW5kU2l0dWF0aW9uENsBYgZwcm90bzM="));
      // FromGeneratedCode parses the decoded bytes and builds the FileDescriptor with its enum
      // descriptor. The empty FileDescriptor array says this .proto file depends on no other
      // descriptor, so no other reflection holder has to be initialized first. If an import were
      // added, its Descriptor would have to be listed here in the same order as in the serialized
      // dependency list. In GeneratedClrTypeInfo, the first argument lists the CLR enum types in
      // declaration order, and it holds exactly one entry, CommandType. That binds the file's one
      // top-level enum to that type, so EnumDescriptor.ClrType resolves to it. The null second
      // argument means the file declares no message types, so there are no message CLR types to
      // attach. Adding a message or another enum to the schema without adding a matching entry
      // here would leave the descriptors and CLR types out of step.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Braroro.Elvovia.TC.Libs.DataModels.Protobuf.CommandType), }, null));
    }
    #endregion

  }
}
#endregion Designer generated code
