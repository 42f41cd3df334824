/*
 * Supplies the protobuf descriptor for the FriendTradeCancel message so reflection-based code can
 * reach its FriendUserName and TradeSecret fields. A static constructor decodes the embedded
 * serialized descriptor, builds a FileDescriptor from it and stores it in a private field, which
 * the Descriptor property returns.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from friendTradeCancelRequest.proto</summary>
  public static partial class FriendTradeCancelRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for friendTradeCancelRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Only the static constructor writes this field. If building the descriptor throws, the class
    /// fails to initialize and every later access to it throws.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FriendTradeCancelRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5GcmllbmRUcmFkZUNhbmNlbFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIkAK",
            "EUZyaWVuZFRyYWRlQ2FuY2VsEhYKDmZyaWVuZFVzZXJOYW1lGAEgASgJEhMK",
            "C3RyYWRlU2VjcmV0GAIgASgJQkQKImNvbS54d3dsLnByb3RvLnByb3RvYnVm",
            "ZmVyLnJlcXVlc3RCHkZyaWVuZFRyYWRlQ2FuY2VsUmVxdWVzdEJ1ZmZlcmIG",
            "cHJvdG8z"));
      // The empty array means no other descriptor files are imported. The null leaves no
      // file-level enum types registered.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTradeCancel), global::Lorlania.FriendTradeCancel.Parser, new[]{ "FriendUserName", "TradeSecret" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
