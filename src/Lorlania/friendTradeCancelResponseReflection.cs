/*
 * Provides the protobuf descriptor for the FriendTradeCancelRes message, whose fields are exposed
 * as RefreshUserName and RefreshName. On first use, the static constructor turns the embedded
 * Base64 text into descriptor bytes, builds the FileDescriptor together with the message's parser,
 * and caches it for the Descriptor property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from friendTradeCancelResponse.proto</summary>
  public static partial class FriendTradeCancelResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for friendTradeCancelResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the same cached instance on every call, because the field is set only once.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FriendTradeCancelResponseReflection() {
      // The Base64 text is split into segments and joined with string.Concat before decoding. A
      // malformed string would throw a FormatException while the class initializes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9GcmllbmRUcmFkZUNhbmNlbFJlc3BvbnNlLnByb3RvEghzdXJwcm90byJE",
            "ChRGcmllbmRUcmFkZUNhbmNlbFJlcxIXCg9yZWZyZXNoVXNlck5hbWUYASAB",
            "KAkSEwoLcmVmcmVzaE5hbWUYAiABKAlCRgojY29tLnh3d2wucHJvdG8ucHJv",
            "dG9idWZmZXIucmVzcG9uc2VCH0ZyaWVuZFRyYWRlQ2FuY2VsUmVzcG9uc2VC",
            "dWZmZXJiBnByb3RvMw=="));
      // The property names are paired with the message's fields by position, so reordering them
      // would mismatch the reflection accessors.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTradeCancelRes), global::Lorlania.FriendTradeCancelRes.Parser, new[]{ "RefreshUserName", "RefreshName" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
