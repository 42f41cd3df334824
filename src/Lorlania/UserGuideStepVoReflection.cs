/*
 * Builds the protobuf file descriptor that lets Google.Protobuf reflection describe the
 * UserGuideStepVo message and link it to its CLR class. The static constructor decodes the
 * embedded Base64 text into descriptor bytes and registers them once. Callers read the result
 * through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from UserGuideStepVo.proto</summary>
  public static partial class UserGuideStepVoReflection {

    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before any access to
    /// Descriptor, so readers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static UserGuideStepVoReflection() {
      // The Base64 pieces are joined before decoding; splitting or altering any piece corrupts the
      // descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVVc2VyR3VpZGVTdGVwVm8ucHJvdG8SCHN1cnByb3RvIjEKD1VzZXJHdWlk",
            "ZVN0ZXBWbxIPCgdndWlkZUlkGAEgASgFEg0KBXN0YXRlGAIgASgFQjwKH2Nv",
            "bS54d3dsLnByb3RvLnByb3RvYnVmZmVyLmJhc2VCGVVzZXJHdWlkZVN0ZXBW",
            "b0Jhc2VCdWZmZXJiBnByb3RvMw=="));
      // The empty array means this descriptor imports no other descriptor. GuideId and State are
      // the CLR property names that reflection accessors bind to on UserGuideStepVo, whose Parser
      // is also registered here.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.UserGuideStepVo), global::Lorlania.UserGuideStepVo.Parser, new[]{ "GuideId", "State" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
