/*
 * Sets up the protobuf file descriptor for the FriendTrade message, whose seven properties include
 * UserCardList, FCardList, UserMoney and FriendMoney. Decoding and registration happen once in the
 * static constructor. Descriptor then returns the same cached instance on every call.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendTradeRequest.proto</summary>
  public static partial class FriendTradeRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendTradeRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FriendTradeRequestReflection() {
      // Decodes the joined Base64 text into the serialized descriptor. Malformed text would throw
      // a FormatException and leave the class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhGcmllbmRUcmFkZVJlcXVlc3QucHJvdG8SCHN1cnByb3RvIpkBCgtGcmll",
            "bmRUcmFkZRIWCg5mcmllbmRVc2VyTmFtZRgBIAEoCRIUCgx1c2VyQ2FyZExp",
            "c3QYAiADKAkSEQoJdXNlck1vbmV5GAMgASgJEhMKC2ZyaWVuZE1vbmV5GAQg",
            "ASgJEhEKCWZDYXJkTGlzdBgFIAMoCRITCgt0cmFkZVNlY3JldBgGIAEoCRIM",
            "CgR0eXBlGAcgASgJQj4KImNvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLnJl",
            "cXVlc3RCGEZyaWVuZFRyYWRlUmVxdWVzdEJ1ZmZlcmIGcHJvdG8z"));
      // Registers the bytes with no dependency files and one message entry. The trailing nulls on
      // that entry mean FriendTrade has no oneofs, nested enums, extensions or nested messages.
      // Its seven property names must keep the schema's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTrade), global::Lorlania.FriendTrade.Parser, new[]{ "FriendUserName", "UserCardList", "UserMoney", "FriendMoney", "FCardList", "TradeSecret", "Type" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
