/*
 * Builds and exposes the Protocol Buffers file descriptor whose single registered message is
 * WithdrawNftCard. The static constructor decodes embedded base64 descriptor bytes, links them
 * with no dependency files, and attaches the CLR type, its parser and the property names Cid, Num
 * and TotalNum.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from WithdrawNftCardRequest.proto</summary>
  public static partial class WithdrawNftCardRequestReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static WithdrawNftCardRequestReflection() {
      // Decoding runs once, inside the type initializer; a malformed string would throw there,
      // surfacing as a TypeInitializationException on any later use of the class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxXaXRoZHJhd05mdENhcmRSZXF1ZXN0LnByb3RvEghzdXJwcm90byI9Cg9X",
            "aXRoZHJhd05mdENhcmQSCwoDY2lkGAEgASgDEgsKA251bRgCIAEoBRIQCgh0",
            "b3RhbE51bRgDIAEoBUJCCiJjb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5y",
            "ZXF1ZXN0QhxXaXRoZHJhd05mdENhcmRSZXF1ZXN0QnVmZmVyYgZwcm90bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.WithdrawNftCard), global::Lorlania.WithdrawNftCard.Parser, new[]{ "Cid", "Num", "TotalNum" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
