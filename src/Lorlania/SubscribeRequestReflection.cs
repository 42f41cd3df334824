/*
 * Holds the protobuf file descriptor for the Subscribe message. It is built once, from embedded
 * Base64 bytes, when the class is first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from SubscribeRequest.proto</summary>
  public static class SubscribeRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for SubscribeRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static SubscribeRequestReflection() {
      // string.Concat joins the chunks before decoding, since a single chunk need not be valid
      // Base64 by itself.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZTdWJzY3JpYmVSZXF1ZXN0LnByb3RvEghzdXJwcm90byIZCglTdWJzY3Jp",
            "YmUSDAoEdHlwZRgBIAEoCUI8CiJjb20ueHd3bC5wcm90by5wcm90b2J1ZmZl",
            "ci5yZXF1ZXN0QhZTdWJzY3JpYmVSZXF1ZXN0QnVmZmVyYgZwcm90bzM="));
      // The inner entry ties the message to the Subscribe class and its Parser, and names its only
      // field property, Type. The four nulls after the names leave out oneofs, nested enums,
      // extensions and nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.Subscribe), global::Lorlania.Subscribe.Parser, new[]{ "Type" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
