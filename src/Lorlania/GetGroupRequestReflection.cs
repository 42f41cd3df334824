/*
 * Builds the protobuf file descriptor for the GetGroup message once, in the static constructor, so
 * reflection-based protobuf features can find its fields; it decodes an embedded Base64 descriptor
 * and links the GetGroup type to its parser and its UserName property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetGroupRequest.proto</summary>
  public static class GetGroupRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetGroupRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor always finishes before this getter runs, so callers never see the
      // field unset.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;
    
    static GetGroupRequestReflection() {
      // Malformed Base64 would throw FormatException here, which callers would see as a
      // TypeInitializationException on first access.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVHZXRHcm91cFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIhwKCEdldEdyb3Vw",
            "EhAKCHVzZXJOYW1lGAEgASgJQjwKI2NvbS54d3dsLnByb3RvLnByb3RvYnVm",
            "ZmVyLnJlc3F1ZXN0QhVHZXRHcm91cFJlcXVlc3RCdWZmZXJiBnByb3RvMw=="));
      // An empty array means no other proto files are imported; the single name UserName maps the
      // message's one field to that CLR property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetGroup), global::Lorlania.GetGroup.Parser, new[]{ "UserName" }, null, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code
