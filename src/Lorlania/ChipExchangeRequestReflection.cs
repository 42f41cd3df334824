/*
 * Builds the protobuf reflection descriptor for the ChipExchange message once and exposes it
 * read-only through Descriptor. The static constructor decodes embedded base64 text into
 * serialized descriptor bytes. It then passes them to FromGeneratedCode with no dependency
 * descriptors and a single generated type entry.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from ChipExchangeRequest.proto</summary>
  public static class ChipExchangeRequestReflection {

    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once, before any static member is first used, so a Descriptor read
    /// always sees the assigned field.
    /// </summary>
    static ChipExchangeRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlDaGlwRXhjaGFuZ2VSZXF1ZXN0LnByb3RvEghzdXJwcm90byI/CgxDaGlw",
            "RXhjaGFuZ2USFAoMZXhjaGFuZ2VUeXBlGAEgASgJEgsKA2NpZBgCIAEoBRIM",
            "CgRjbnVtGAMgASgFQj8KImNvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLnJl",
            "cXVlc3RCGUNoaXBFeGNoYW5nZVJlcXVlc3RCdWZmZXJiBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ChipExchange), global::Lorlania.ChipExchange.Parser, new[]{ "ExchangeType", "Cid", "Cnum" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
