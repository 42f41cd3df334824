/*
 * Builds the protobuf file descriptor for AiBattleRequest.proto once, when the class is first
 * used, and exposes it through Descriptor. The static constructor decodes the embedded serialized
 * descriptor and registers the AiBattleRequest type with its parser and five property names:
 * Mycgid, Feature, Level, Cgtype and MatchType.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from AiBattleRequest.proto</summary>
  public static class AiBattleRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for AiBattleRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AiBattleRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVBaUJhdHRsZVJlcXVlc3QucHJvdG8SCHN1cnByb3RvImQKD0FpQmF0dGxl",
            "UmVxdWVzdBIOCgZteWNnaWQYASABKAkSDwoHZmVhdHVyZRgCIAEoDRINCgVs",
            "ZXZlbBgDIAEoDRIOCgZjZ3R5cGUYBCABKAUSEQoJbWF0Y2hUeXBlGAUgASgF",
            "QjkKIWNvbS54d3dsLnNsd3oubmV0dHkucHJvdG8ucmVxdWVzdEIUQWlCYXR0",
            "bGVSZXF1ZXN0UHJvdG9iBnByb3RvMw=="));
      // The empty dependency array means this descriptor links to no other generated descriptor,
      // so no other reflection class has to be initialised before this one.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.AiBattleRequest), global::Lorlania.AiBattleRequest.Parser, new[]{ "Mycgid", "Feature", "Level", "Cgtype", "MatchType" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
