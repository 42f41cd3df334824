/*
 * Builds and caches the protobuf file descriptor for GetFriendSortResponse, whose one registered
 * property is "Fsort". Unlike a standalone descriptor, this one depends on FriendSortReflection.
 * Building it therefore first reads that class's Descriptor, which runs FriendSortReflection's own
 * static constructor. After decoding the base64 bytes and linking, the static constructor
 * registers the response type's parser and property name, and Descriptor returns the cached
 * object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetFriendSortResponse.proto</summary>
  public static class GetFriendSortResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for GetFriendSortResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written once by the static constructor below and only read afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetFriendSortResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtHZXRGcmllbmRTb3J0UmVzcG9uc2UucHJvdG8SCHN1cnByb3RvGhBGcmll", 
            "bmRTb3J0LnByb3RvIjwKFUdldEZyaWVuZFNvcnRSZXNwb25zZRIjCgVmc29y", 
            "dBgBIAMoCzIULnN1cnByb3RvLkZyaWVuZFNvcnRCQAoiY29tLnh3d2wuc2x3", 
            "ei5uZXR0eS5wcm90by5yZXNwb25zZUIaR2V0RnJpZW5kU29ydFJlc3BvbnNl", 
            "UHJvdG9iBnByb3RvMw=="));
      // The dependency list must include every descriptor these bytes import. Leaving out
      // FriendSortReflection.Descriptor would make linking fail.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.FriendSortReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetFriendSortResponse), global::Lorlania.GetFriendSortResponse.Parser, new[]{ "Fsort" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
