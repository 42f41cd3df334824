/*
 * Builds and exposes the Protocol Buffers file descriptor for the AdjustArmyPositionRequest
 * message. The static constructor decodes an embedded base64 descriptor, links it with no imported
 * files, and binds the message's CLR type, parser and property names Site and Cids, so Descriptor
 * is ready on first access.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from AdjustArmyPositionRequest.proto</summary>
  public static partial class AdjustArmyPositionRequestReflection {
    #region Descriptor
    /// <summary>
    /// Returns the descriptor built by the static constructor, which the runtime runs once, before
    /// this getter first executes.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AdjustArmyPositionRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9BZGp1c3RBcm15UG9zaXRpb25SZXF1ZXN0LnByb3RvEghzdXJwcm90byI3",
            "ChlBZGp1c3RBcm15UG9zaXRpb25SZXF1ZXN0EgwKBHNpdGUYASABKAUSDAoE",
            "Y2lkcxgCIAMoCUJDCiFjb20ueHd3bC5zbHd6Lm5ldHR5LnByb3RvLnJlcXVl",
            "c3RCHkFkanVzdEFybXlQb3NpdGlvblJlcXVlc3RQcm90b2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.AdjustArmyPositionRequest), global::Lorlania.AdjustArmyPositionRequest.Parser, new[]{ "Site", "Cids" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
