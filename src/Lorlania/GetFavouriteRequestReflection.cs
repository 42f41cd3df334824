/*
 * Initialises, on first use, the protobuf file descriptor for GetFavouriteRequest.proto and makes
 * it available through Descriptor. The static constructor decodes the embedded Base64 bytes with
 * no dependency files. It registers the message type GetFavourite and its Parser, binding no
 * properties to it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetFavouriteRequest.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class GetFavouriteRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetFavouriteRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Filled in only by the static constructor; nothing else writes to it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetFavouriteRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlHZXRGYXZvdXJpdGVSZXF1ZXN0LnByb3RvEghzdXJwcm90byIOCgxHZXRG",
            "YXZvdXJpdGVCPwoiY29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVxdWVz",
            "dEIZR2V0RmF2b3VyaXRlUmVxdWVzdEJ1ZmZlcmIGcHJvdG8z"));
      // GetFavourite is listed as the file's only message type, and the null property names mean
      // it has no fields to bind.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetFavourite), global::Lorlania.GetFavourite.Parser, null, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
