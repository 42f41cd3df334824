/*
 * Builds the protobuf file descriptor for the SubmitCardGroupRequest message once per process and
 * exposes it through Descriptor. The static constructor decodes an embedded Base64 descriptor. It
 * then binds the result to the CLR type, its Parser and the property names Cgid, JoinBpids and
 * RemoveBpids, so reflection-based code can reach each field by name.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from SubmitCardGroupRequest.proto</summary>
  public static class SubmitCardGroupRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for SubmitCardGroupRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs before the first access to Descriptor. If decoding or building throws, every later
    /// access fails with a TypeInitializationException.
    /// </summary>
    static SubmitCardGroupRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxTdWJtaXRDYXJkR3JvdXBSZXF1ZXN0LnByb3RvEghzdXJwcm90byJOChZT",
            "dWJtaXRDYXJkR3JvdXBSZXF1ZXN0EgwKBGNnaWQYASABKBESEQoJam9pbkJw",
            "aWRzGAIgAygREhMKC3JlbW92ZUJwaWRzGAMgAygRQkAKIWNvbS54d3dsLnNs",
            "d3oubmV0dHkucHJvdG8ucmVxdWVzdEIbU3VibWl0Q2FyZEdyb3VwUmVxdWVz",
            "dFByb3RvYgZwcm90bzM="));
      // The empty dependency array means no other file descriptors are resolved, so the embedded
      // schema must stand on its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.SubmitCardGroupRequest), global::Lorlania.SubmitCardGroupRequest.Parser, new[]{ "Cgid", "JoinBpids", "RemoveBpids" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
