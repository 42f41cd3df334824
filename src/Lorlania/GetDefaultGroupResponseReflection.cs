/*
 * Builds, on first access, the protobuf file descriptor for GetDefaultGroupResponse.proto, which
 * depends on the UserCardGroup descriptor. The static constructor decodes the embedded Base64
 * bytes and links them to UserCardGroupReflection.Descriptor. It registers the message type
 * GetDefaultGroup, whose single bound property is List.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetDefaultGroupResponse.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class GetDefaultGroupResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for GetDefaultGroupResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this first runs the static constructor below, and that in turn initialises
      // UserCardGroupReflection.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetDefaultGroupResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1HZXREZWZhdWx0R3JvdXBSZXNwb25zZS5wcm90bxIIc3VycHJvdG8aE1Vz",
            "ZXJDYXJkR3JvdXAucHJvdG8iOAoPR2V0RGVmYXVsdEdyb3VwEiUKBGxpc3QY",
            "ASADKAsyFy5zdXJwcm90by5Vc2VyQ2FyZEdyb3VwQkkKI2NvbS54d3dsLnBy",
            "b3RvLnByb3RvYnVmZmVyLnJlc3BvbnNlQiJHZXREZWZhdWx0R3JvdXBSZXNw",
            "b25zZVByb3RvQnVmZmVyYgZwcm90bzM="));
      // The dependency array must hold the descriptor of every file this one imports, and reading
      // it here builds UserCardGroupReflection first. The single name "List" is bound to
      // GetDefaultGroup's one field, so renaming the property means changing this string too.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.UserCardGroupReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetDefaultGroup), global::Lorlania.GetDefaultGroup.Parser, new[]{ "List" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
