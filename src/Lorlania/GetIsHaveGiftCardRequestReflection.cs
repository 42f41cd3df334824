/*
 * Creates and caches the protobuf descriptor for GetIsHaveGiftCardRequest, a message with one
 * property, UserName. The static constructor parses embedded descriptor bytes and links them to
 * the type's parser before Descriptor can return anything.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetIsHaveGiftCardRequest.proto</summary>
  public static class GetIsHaveGiftCardRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetIsHaveGiftCardRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetIsHaveGiftCardRequestReflection() {
      // Decodes the concatenated Base64 text into the serialized descriptor that FromGeneratedCode
      // parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5HZXRJc0hhdmVHaWZ0Q2FyZFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIiwK",
            "GEdldElzSGF2ZUdpZnRDYXJkUmVxdWVzdBIQCgh1c2VyTmFtZRgBIAEoCUJJ",
            "CiJjb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXF1ZXN0QiNHZXRJc0hh",
            "dmVHaWZ0Q2FyZFJlcXVlc3RQcm90b0J1ZmZlcmIGcHJvdG8z"));
      // No other proto files are imported, and no enums, extensions, oneofs or nested types are
      // registered; the null entries stand for these.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetIsHaveGiftCardRequest), global::Lorlania.GetIsHaveGiftCardRequest.Parser, new[]{ "UserName" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
