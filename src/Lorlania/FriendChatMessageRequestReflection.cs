/*
 * Registers the protobuf file descriptor for the friend chat request message so that the
 * Google.Protobuf runtime can reflect over FriendChatMessageRequest. The static constructor
 * decodes the embedded Base64 descriptor bytes once, and the Descriptor property hands back the
 * result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendChatMessageRequest.proto</summary>
  public static class FriendChatMessageRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendChatMessageRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor always runs before the first access, so this never returns an unset
      // field.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FriendChatMessageRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5GcmllbmRDaGF0TWVzc2FnZVJlcXVlc3QucHJvdG8SCHN1cnByb3RvIlAK",
            "GEZyaWVuZENoYXRNZXNzYWdlUmVxdWVzdBINCgV0b1VpZBgBIAEoBBITCgtj",
            "aGF0TWVzc2FnZRgCIAEoCRIQCghzZW5kVGltZRgDIAEoCUJCCiFjb20ueHd3",
            "bC5zbHd6Lm5ldHR5LnByb3RvLnJlcXVlc3RCHUZyaWVuZENoYXRNZXNzYWdl",
            "UmVxdWVzdFByb3RvYgZwcm90bzM="));
      // The empty dependency array means the descriptor imports no other proto file, and ToUid,
      // ChatMessage and SendTime must stay in field order so that each field binds to its C#
      // property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendChatMessageRequest), global::Lorlania.FriendChatMessageRequest.Parser, new[]{ "ToUid", "ChatMessage", "SendTime" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
