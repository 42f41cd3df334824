/*
 * Builds and exposes the protobuf file descriptor for GetCardGroupBackpackResponse.proto so the
 * runtime can reflect over its message. The static constructor decodes the embedded serialized
 * descriptor and links it to the CardGroupBackpack file descriptor it imports. It then registers
 * the GetCardGroupBackpackResponse class, its parser and its CgBackpack property, and Descriptor
 * returns the result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetCardGroupBackpackResponse.proto</summary>
  public static class GetCardGroupBackpackResponseReflection {

    #region Descriptor
    /// <summary>File descriptor for GetCardGroupBackpackResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before Descriptor is first read. Reading CardGroupBackpackReflection.Descriptor
    /// in the argument list builds that dependency first, so FromGeneratedCode receives it already
    /// resolved.
    /// </summary>
    static GetCardGroupBackpackResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiJHZXRDYXJkR3JvdXBCYWNrcGFja1Jlc3BvbnNlLnByb3RvEghzdXJwcm90",
            "bxoXQ2FyZEdyb3VwQmFja3BhY2sucHJvdG8iTwocR2V0Q2FyZEdyb3VwQmFj",
            "a3BhY2tSZXNwb25zZRIvCgpjZ0JhY2twYWNrGAEgAygLMhsuc3VycHJvdG8u",
            "Q2FyZEdyb3VwQmFja3BhY2tCRwoiY29tLnh3d2wuc2x3ei5uZXR0eS5wcm90",
            "by5yZXNwb25zZUIhR2V0Q2FyZEdyb3VwQmFja3BhY2tSZXNwb25zZVByb3Rv",
            "YgZwcm90bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.CardGroupBackpackReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetCardGroupBackpackResponse), global::Lorlania.GetCardGroupBackpackResponse.Parser, new[]{ "CgBackpack" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
