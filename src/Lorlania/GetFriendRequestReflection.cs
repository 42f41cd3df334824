/*
 * Builds and caches the protobuf file descriptor for the GetFriend message, so the Google.Protobuf
 * runtime can reflect over its one property, "UserName". The static constructor decodes a base64
 * serialized descriptor and links it with no dependency files. It also registers GetFriend's CLR
 * type, parser and property name, and the Descriptor property returns that cached result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetFriendRequest.proto</summary>
  public static class GetFriendRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetFriendRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before Descriptor is first
    /// read, so readers see the finished descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetFriendRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZHZXRGcmllbmRSZXF1ZXN0LnByb3RvEghzdXJwcm90byIdCglHZXRGcmll",
            "bmQSEAoIdXNlck5hbWUYASABKAlCPAoiY29tLnh3d2wucHJvdG8ucHJvdG9i",
            "dWZmZXIucmVxdWVzdEIWR2V0RnJpZW5kUmVxdWVzdEJ1ZmZlcmIGcHJvdG8z"));
      // The empty array means this descriptor imports nothing. The property-name array must match
      // the message's fields in declaration order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetFriend), global::Lorlania.GetFriend.Parser, new[]{ "UserName" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
