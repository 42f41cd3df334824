/*
 * Builds and exposes the protobuf file descriptor for GetCurSeasonCardPackageResponse.proto. The
 * static constructor decodes the embedded serialized descriptor and resolves it against the
 * CardPack file descriptor it imports. It then maps the declared message to the
 * GetCurSeasonCardPackage class, its parser and its CardPack property, and Descriptor returns the
 * result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetCurSeasonCardPackageResponse.proto</summary>
  public static class GetCurSeasonCardPackageResponseReflection {

    #region Descriptor
    /// <summary>File descriptor for GetCurSeasonCardPackageResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetCurSeasonCardPackageResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVHZXRDdXJTZWFzb25DYXJkUGFja2FnZVJlc3BvbnNlLnByb3RvEghzdXJw",
            "cm90bxoOQ2FyZFBhY2sucHJvdG8iPwoXR2V0Q3VyU2Vhc29uQ2FyZFBhY2th",
            "Z2USJAoIY2FyZFBhY2sYASABKAsyEi5zdXJwcm90by5DYXJkUGFja0JMCiNj",
            "b20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXNwb25zZUIlR2V0Q3VyU2Vh",
            "c29uQ2FyZFBhY2thZ2VSZXNwb25zZUJ1ZmZlcmIGcHJvdG8z"));
      // Property names in the string array are matched by position to the message's fields, so the
      // array must stay in step with the embedded descriptor. The registered class is
      // GetCurSeasonCardPackage, whose static Parser is read here.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.CardPackReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetCurSeasonCardPackage), global::Lorlania.GetCurSeasonCardPackage.Parser, new[]{ "CardPack" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
