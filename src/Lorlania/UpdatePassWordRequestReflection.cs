/*
 * Builds the protobuf file descriptor for UpdatePassWordRequest once, in the static constructor,
 * from an embedded base64-encoded descriptor. It then exposes the result through Descriptor.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace Lorlania {

  /// <summary>Holder for reflection information generated from UpdatePassWordRequest.proto</summary>
  public static class UpdatePassWordRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for UpdatePassWordRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static pbr::FileDescriptor descriptor;

    static UpdatePassWordRequestReflection() {
      // The empty array means the file has no imported descriptors. The type info links the
      // UpdatePassWordRequest class and its parser to the fields Type, Password and Code, in that
      // order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              string.Concat("ChtVcGRhdGVQYXNzV29yZFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIkUKFVVwZGF0ZVBh",
                  "c3NXb3JkUmVxdWVzdBIMCgR0eXBlGAEgASgJEhAKCHBhc3N3b3JkGAIgASgJEgwK",
                  "BGNvZGUYAyABKAlCQQoiY29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVxdWVz",
                  "dEIbVXBkYXRlUGFzc3dvcmRSZXF1ZXN0QnVmZmVyYgZwcm90bzM=")),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.UpdatePassWordRequest), global::Lorlania.UpdatePassWordRequest.Parser, new[]{ "Type", "Password", "Code" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
