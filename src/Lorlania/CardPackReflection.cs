/*
 * Builds the protobuf file descriptor for the CardPack message and exposes it through Descriptor
 * for Google.Protobuf reflection. The static constructor decodes the embedded descriptor bytes and
 * binds them to the CardPack CLR type and its parser. The runtime runs that constructor once,
 * before any static member is first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from CardPack.proto</summary>
  public static class CardPackReflection {

    #region Descriptor
    /// <summary>File descriptor for CardPack.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static CardPackReflection() {
      // The serialized descriptor is stored as Base64 split across literals. The literals are
      // joined before decoding, and FromBase64String throws FormatException if the joined text is
      // malformed.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5DYXJkUGFjay5wcm90bxIIc3VycHJvdG8iOgoIQ2FyZFBhY2sSCgoCaWQY",
            "ASABKAUSEAoIcGFja05hbWUYAiABKAkSEAoIZGVzY3JpcHQYAyABKAlCNQof",
            "Y29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIuYmFzZUISQ2FyZFBhY2tCYXNl",
            "QnVmZmVyYgZwcm90bzM="));
      // The empty array means no dependency descriptors, and the outer null means no top-level
      // enums. Id, PackName and Descript must match the message's fields in declaration order. The
      // trailing nulls mean no oneofs, nested enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.CardPack), global::Lorlania.CardPack.Parser, new[]{ "Id", "PackName", "Descript" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
