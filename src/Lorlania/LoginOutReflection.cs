/*
 * Supplies the protobuf file descriptor for the LoginOut message, which has a single UserName
 * property. The descriptor is built once in the static constructor from Base64 bytes and then
 * served unchanged by the Descriptor property.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  public static class LoginOutReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static LoginOutReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5Mb2dpbk91dC5wcm90bxIIc3VycHJvdG8iHAoITG9naW5PdXQSEAoIdXNl",
            "ck5hbWUYASABKAlCPQoiY29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVx",
            "dWVzdEIXTG9naW5SZXF1ZXN0UHJvdG9CdWZmZXJiBnByb3RvMw=="));
      // The empty dependency array means this descriptor imports no other proto files; the single
      // GeneratedClrTypeInfo ties LoginOut and its Parser to the UserName property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.LoginOut), global::Lorlania.LoginOut.Parser, new[]{ "UserName" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
