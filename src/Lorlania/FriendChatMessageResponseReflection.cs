/*
 * Registers the protobuf file descriptor for the friend chat response message so that the
 * Google.Protobuf runtime can reflect over FriendChatMessageResponse. A static constructor builds
 * the descriptor once from Base64 bytes, and the Descriptor property exposes it to the message
 * type and to reflection callers.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendChatMessageResponse.proto</summary>
  public static class FriendChatMessageResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendChatMessageResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Access to this property triggers the static constructor first, so the stored descriptor is
      // already built.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FriendChatMessageResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9GcmllbmRDaGF0TWVzc2FnZVJlc3BvbnNlLnByb3RvEghzdXJwcm90byJT",
            "ChlGcmllbmRDaGF0TWVzc2FnZVJlc3BvbnNlEg8KB2Zyb21VaWQYASABKAMS",
            "EwoLY2hhdE1lc3NhZ2UYAiABKAkSEAoIc2VuZFRpbWUYAyABKAlCRAoiY29t",
            "Lnh3d2wuc2x3ei5uZXR0eS5wcm90by5yZXNwb25zZUIeRnJpZW5kQ2hhdE1l",
            "c3NhZ2VSZXNwb25zZVByb3RvYgZwcm90bzM="));
      // No dependencies are passed, and FromUid, ChatMessage and SendTime are listed in field
      // order so that reflection pairs each descriptor field with the matching property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendChatMessageResponse), global::Lorlania.FriendChatMessageResponse.Parser, new[]{ "FromUid", "ChatMessage", "SendTime" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
