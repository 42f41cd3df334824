/*
 * Supplies the protobuf reflection descriptor for the Lorlania.FriendBattleRequest message. On
 * first use the static constructor decodes the embedded Base64 descriptor bytes and builds a
 * FileDescriptor with no imported files. It pairs the message with its CLR type, its parser and
 * six property names. Later reads of Descriptor all return that one stored object, so any
 * reflection over this message shares the same metadata.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Lorlania {
  /// <summary>Holder for reflection information generated from FriendBattleRequest.proto</summary>
  public static class FriendBattleRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendBattleRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Populated by the static constructor before Descriptor can be read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FriendBattleRequestReflection() {
      // Malformed Base64 throws FormatException here, which leaves the class unusable after a
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlGcmllbmRCYXR0bGVSZXF1ZXN0LnByb3RvEghzdXJwcm90byKGAQoTRnJp",
            "ZW5kQmF0dGxlUmVxdWVzdBIQCghmcmllbmRJZBgBIAEoCRIOCgZteWNnaWQY",
            "AiABKAkSEAoIbXljZ1R5cGUYAyABKAUSEgoKZnJpZW5kY2dpZBgEIAEoCRIU",
            "CgxmcmllbmRjZ1R5cGUYBSABKAUSEQoJbWF0Y2hUeXBlGAYgASgFQj0KIWNv",
            "bS54d3dsLnNsd3oubmV0dHkucHJvdG8ucmVxdWVzdEIYRnJpZW5kQmF0dGxl",
            "UmVxdWVzdFByb3RvYgZwcm90bzM="));
      // The six names (FriendId, Mycgid, MycgType, Friendcgid, FriendcgType, MatchType) are
      // matched to fields by index, so reordering them misbinds properties; the nulls mean no
      // oneofs, enums or extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendBattleRequest), global::Lorlania.FriendBattleRequest.Parser, new[]{ "FriendId", "Mycgid", "MycgType", "Friendcgid", "FriendcgType", "MatchType" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
