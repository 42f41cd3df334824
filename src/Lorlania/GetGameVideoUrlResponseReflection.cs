/*
 * Builds the protobuf file descriptor once, in the static constructor, by joining the embedded
 * schema bytes to the GetGameVideoUrlResponse class and its parser, then serves it through a
 * read-only property.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Lorlania {

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGenerated]
public static class GetGameVideoUrlResponseReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this before any static member is read, so Descriptor never returns the
    /// unset field.
    /// </summary>
    static GetGameVideoUrlResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1HZXRHYW1lVmlkZW9VcmxSZXNwb25zZS5wcm90bxIIc3VycHJvdG8iKwoX",
            "R2V0R2FtZVZpZGVvVXJsUmVzcG9uc2USEAoIdmlkZW9VcmwYASABKAlCSQoj",
            "Y29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVzcG9uc2VCIkdldEdhbWVW",
            "aWRlb1VybFJlc3BvbnNlUHJvdG9CdWZmZXJiBnByb3RvMw=="));
      // No dependency descriptors are passed, and the single type entry maps one field to the
      // VideoUrl property, with no oneofs, nested enums or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetGameVideoUrlResponse), global::Lorlania.GetGameVideoUrlResponse.Parser, new[]{ "VideoUrl" }, null, null, null, null)
          }));
    }
    #endregion
}

}
