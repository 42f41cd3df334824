/*
 * Builds the protobuf file descriptor for the UserReadyBattleRequest message once and exposes it
 * through the read-only Descriptor property. C# runs the static constructor before the first
 * access to Descriptor, so the property returns the descriptor built there.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  public static class UserReadyBattleRequestReflection {

    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static UserReadyBattleRequestReflection() {
      // The embedded descriptor bytes are read with no dependency files. The type info links the
      // UserReadyBattleRequest class and its Parser to the properties Type, MyUserName and
      // OtherUserName.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              "ChxVc2VyUmVhZHlCYXR0bGVSZXF1ZXN0LnByb3RvEghzdXJwcm90byJRChZV" +
              "c2VyUmVhZHlCYXR0bGVSZXF1ZXN0EgwKBHR5cGUYASABKAkSEgoKbXlVc2Vy" +
              "TmFtZRgCIAEoCRIVCg1vdGhlclVzZXJOYW1lGAMgASgJQkIKImNvbS54d3ds" +
              "LnByb3RvLnByb3RvYnVmZmVyLnJlcXVlc3RCHFVzZXJSZWFkeUJhdHRsZVJl" +
              "cXVlc3RCdWZmZXJiBnByb3RvMw=="),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.UserReadyBattleRequest), global::Lorlania.UserReadyBattleRequest.Parser, new[]{ "Type", "MyUserName", "OtherUserName" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
