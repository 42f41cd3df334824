/*
 * Builds the protobuf file descriptor for the FriendTradeLock message once and exposes it through
 * Descriptor. The static constructor decodes embedded Base64 text into serialized descriptor
 * bytes. It then registers those bytes with the protobuf runtime together with the message's CLR
 * type, parser and property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendTradeLockRequest.proto</summary>
  public static partial class FriendTradeLockRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendTradeLockRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this before any static member is first used, so Descriptor never returns an unset
    /// value. An exception thrown here surfaces as a TypeInitializationException.
    /// </summary>
    static FriendTradeLockRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxGcmllbmRUcmFkZUxvY2tSZXF1ZXN0LnByb3RvEghzdXJwcm90byJpCg9G",
            "cmllbmRUcmFkZUxvY2sSDAoEbGlzdBgBIAMoCRINCgVtb25leRgCIAEoCRIW",
            "Cg5mcmllbmRVc2VyTmFtZRgDIAEoCRIMCgR0eXBlGAQgASgJEhMKC3RyYWRl",
            "U2VjcmV0GAUgASgJQkIKImNvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLnJl",
            "cXVlc3RCHEZyaWVuZFRyYWRlTG9ja1JlcXVlc3RCdWZmZXJiBnByb3RvMw=="));
      // The empty array means the schema imports no other files. The five property names are
      // paired with the descriptor's fields by position, so their order must follow the schema's
      // field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTradeLock), global::Lorlania.FriendTradeLock.Parser, new[]{ "List", "Money", "FriendUserName", "Type", "TradeSecret" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
