/*
 * Builds, once per process, the protobuf file descriptor for the UserWallet message from a
 * serialized descriptor embedded as base64 text. It registers the UserWallet class with its parser
 * and five property names, so reflection can map descriptor fields to CLR properties.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from UserWallet.proto</summary>
  public static class UserWalletReflection {
    #region Descriptor
    /// <summary>File descriptor for UserWallet.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs on first access to the class; the empty dependency array means the descriptor is built
    /// without other proto files.
    /// </summary>
    static UserWalletReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBVc2VyV2FsbGV0LnByb3RvEghzdXJwcm90byJhCgpVc2VyV2FsbGV0EgoK",
            "AklEGAEgASgJEg4KBlVTRVJJRBgCIAEoCRITCgtHT0xERU5NT05FWRgDIAEo",
            "ARITCgtTSUxWRVJNT05FWRgEIAEoARINCgVTVEFURRgFIAEoCUI3Ch9jb20u",
            "eHd3bC5wcm90by5wcm90b2J1ZmZlci5iYXNlQhRVc2VyV2FsbGV0QmFzZUJ1",
            "ZmZlcmIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.UserWallet), global::Lorlania.UserWallet.Parser, new[]{ "ID", "USERID", "GOLDENMONEY", "SILVERMONEY", "STATE" }, null, null, null)
          }));
    }
    #endregion

  }
}
