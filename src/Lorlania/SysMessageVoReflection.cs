/*
 * Builds the protobuf reflection descriptor for the SysMessageVo message once, from embedded
 * serialized descriptor bytes, and exposes it so the runtime can map the message's eight fields to
 * SysMessageVo's properties.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from SysMessageVo.proto</summary>
  public static class SysMessageVoReflection {

    #region Descriptor
    /// <summary>
    /// Set only by the static constructor; holds the built descriptor that Descriptor returns.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor { get { return descriptor; } }
    /// <summary>
    /// Runs once before the class is first used, so Descriptor is filled before any caller reads
    /// it.
    /// </summary>
    static SysMessageVoReflection() {
      // The joined Base64 text decodes to the serialized file descriptor bytes; FromBase64String
      // throws FormatException if the text is malformed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJTeXNNZXNzYWdlVm8ucHJvdG8SCHN1cnByb3RvIp0BCgxTeXNNZXNzYWdl",
            "Vm8SEAoIbmlja05hbWUYASABKAkSEAoIdXNlck5hbWUYAiABKAkSEQoJY3Jl",
            "YXRUaW1lGAMgASgJEg4KBnJlbWFyaxgEIAEoCRIOCgZpc0RvbmUYBSABKAkS",
            "DgoGaXNSZWFkGAYgASgJEhMKC2hlYWRQaWN0dXJlGAcgASgJEhEKCW1lc3Nh",
            "Z2VJZBgIIAEoCUI/CiNjb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXNw",
            "b25zZUIYU3lzTWVzc2FnZVJlc3BvbnNlQnVmZmVyYgZwcm90bzM="));
      // No dependency descriptors are passed, and the single GeneratedClrTypeInfo ties
      // SysMessageVo and its Parser to the listed property names.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.SysMessageVo), global::Lorlania.SysMessageVo.Parser, new[]{ "NickName", "UserName", "CreatTime", "Remark", "IsDone", "IsRead", "HeadPicture", "MessageId" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
