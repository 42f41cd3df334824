/*
 * Builds and caches the protobuf file descriptor for GetGameVideoUrlRequest, whose single
 * registered property is "RoomId". The static constructor joins the base64 fragments in order,
 * decodes them to bytes and links them with no imported descriptors. It then records the request
 * type, its static Parser and its property name so reflection-based code can map fields to CLR
 * members. Descriptor returns that object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetGameVideoUrlRequest.proto</summary>
  public static class GetGameVideoUrlRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetGameVideoUrlRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Filled by the static constructor before any access to Descriptor completes.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetGameVideoUrlRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxHZXRHYW1lVmlkZW9VcmxSZXF1ZXN0LnByb3RvEghzdXJwcm90byIoChZH",
            "ZXRHYW1lVmlkZW9VcmxSZXF1ZXN0Eg4KBnJvb21JZBgBIAEoCUJHCiJjb20u",
            "eHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXF1ZXN0QiFHZXRHYW1lVmlkZW9V",
            "cmxSZXF1ZXN0UHJvdG9CdWZmZXJiBnByb3RvMw=="));
      // The outer type info has no enums or top-level CLR type, only the nested entry for the one
      // message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetGameVideoUrlRequest), global::Lorlania.GetGameVideoUrlRequest.Parser, new[]{ "RoomId" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
