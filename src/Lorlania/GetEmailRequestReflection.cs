/*
 * Lazily builds the protobuf file descriptor for GetEmailRequest.proto and serves it through
 * Descriptor. The static constructor decodes the embedded Base64 descriptor and passes it to
 * FileDescriptor.FromGeneratedCode with no imported files. It registers GetEmailRequest, with its
 * Parser, as the one message type.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetEmailRequest.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class GetEmailRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetEmailRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only once, by the static constructor, so every caller shares the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetEmailRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVHZXRFbWFpbFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIkIKD0dldEVtYWls",
            "UmVxdWVzdBIQCgh1c2VyTmFtZRgBIAEoCRIMCgR0eXBlGAIgASgFEg8KB2pz",
            "b25zdHIYAyABKAlCQwoiY29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVx",
            "dWVzdEIdR2V0R2lmdENhcmRSZXF1ZXN0UHJvdG9CdWZmZXJiBnByb3RvMw=="));
      // The names "UserName", "Type" and "Jsonstr" are matched in order to GetEmailRequest's
      // fields, so their order must follow the field order in the descriptor bytes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetEmailRequest), global::Lorlania.GetEmailRequest.Parser, new[]{ "UserName", "Type", "Jsonstr" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
