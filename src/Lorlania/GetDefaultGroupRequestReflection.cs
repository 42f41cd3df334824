/*
 * Builds the protobuf file descriptor for GetDefaultGroupRequest.proto once and exposes it through
 * Descriptor. The static constructor decodes the embedded Base64 bytes and passes them to
 * FileDescriptor.FromGeneratedCode with no dependency files. It registers one message type,
 * GetDefaultGroupRequest, with its Parser, and the first read of Descriptor is what triggers this
 * work.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetDefaultGroupRequest.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class GetDefaultGroupRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetDefaultGroupRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // This getter never returns null, because C# runs the static constructor before any static
      // member is first accessed.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetDefaultGroupRequestReflection() {
      // Malformed Base64 would throw FormatException, which surfaces as
      // TypeInitializationException and leaves this class unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxHZXREZWZhdWx0R3JvdXBSZXF1ZXN0LnByb3RvEghzdXJwcm90byIYChZH",
            "ZXREZWZhdWx0R3JvdXBSZXF1ZXN0QkcKImNvbS54d3dsLnByb3RvLnByb3Rv",
            "YnVmZmVyLnJlcXVlc3RCIUdldERlZmF1bHRHcm91cFJlcXVlc3RQcm90b0J1",
            "ZmZlcmIGcHJvdG8z"));
      // The null property-name list binds no fields, so GetDefaultGroupRequest is described as a
      // message without fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetDefaultGroupRequest), global::Lorlania.GetDefaultGroupRequest.Parser, null, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
