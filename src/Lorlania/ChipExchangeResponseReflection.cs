/*
 * Builds the protobuf reflection descriptor for the ChipExchangeRes message once, in a static
 * constructor, and exposes it read-only through Descriptor. It uses the same pattern as the
 * request descriptor: decoded base64 descriptor bytes, no dependencies, and one generated type
 * entry carrying the parser and property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from ChipExchangeResponse.proto</summary>
  public static class ChipExchangeResponseReflection {

    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once, before any static member is first used, so Descriptor is set by
    /// the time it is read.
    /// </summary>
    static ChipExchangeResponseReflection() {
      // The chunks are concatenated into one base64 string before decoding, so their order must be
      // kept for the bytes to form a valid serialized descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpDaGlwRXhjaGFuZ2VSZXNwb25zZS5wcm90bxIIc3VycHJvdG8iQgoPQ2hp",
            "cEV4Y2hhbmdlUmVzEhQKDGV4Y2hhbmdlVHlwZRgBIAEoCRILCgNjaWQYAiAB",
            "KAUSDAoEY251bRgDIAEoBUJGCiNjb20ueHd3bC5wcm90by5wcm90b2J1ZmZl",
            "ci5yZXNwb25zZUIfQ2hpcEV4Y2hhbmdlUmVzcG9uc2VQcm90b0J1ZmZlcmIG",
            "cHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ChipExchangeRes), global::Lorlania.ChipExchangeRes.Parser, new[]{ "ExchangeType", "Cid", "Cnum" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
