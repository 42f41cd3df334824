/*
 * Decodes an embedded serialized protobuf file descriptor once, in the static constructor, and
 * exposes it through Descriptor so the ChipUpgrade message can be inspected by reflection. The
 * descriptor has no dependency files. It binds the ChipUpgrade CLR type and its Parser to the
 * file's single message, whose fields map to the properties ExchangeType and Num.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {
  
  /// <summary>Holder for reflection information generated from ChipUpgradeRequest.proto</summary>
  public static class ChipUpgradeRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for ChipUpgradeRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static ChipUpgradeRequestReflection() {
      // The Base64 text is split over several literals and joined before decoding; malformed text
      // would throw here and leave the type unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhDaGlwVXBncmFkZVJlcXVlc3QucHJvdG8SCHN1cnByb3RvIjAKC0NoaXBV",
            "cGdyYWRlEhQKDGV4Y2hhbmdlVHlwZRgBIAEoCRILCgNudW0YAiABKAVCPgoi",
            "Y29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVxdWVzdEIYQ2hpcFVwZ3Jh",
            "ZGVSZXF1ZXN0QnVmZmVyYgZwcm90bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ChipUpgrade), global::Lorlania.ChipUpgrade.Parser, new[]{ "ExchangeType", "Num" }, null, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code
