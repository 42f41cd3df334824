/*
 * Builds the protobuf descriptor for GetIsHaveEmailRequest once per process and exposes it through
 * Descriptor. It links the serialized descriptor's fields to the type's three properties for
 * reflection-based access.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetIsHaveEmailRequest.proto</summary>
  public static class GetIsHaveEmailRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for GetIsHaveEmailRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetIsHaveEmailRequestReflection() {
      // Joins the Base64 fragments and decodes them into descriptor bytes. Bad input would throw
      // here and leave the class unusable through a type initialization exception.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtHZXRJc0hhdmVFbWFpbFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIkgKFUdl",
            "dElzSGF2ZUVtYWlsUmVxdWVzdBIQCgh1c2VyTmFtZRgBIAEoCRIMCgR0eXBl",
            "GAIgASgFEg8KB2pzb25zdHIYAyABKAlCRgoiY29tLnh3d2wucHJvdG8ucHJv",
            "dG9idWZmZXIucmVxdWVzdEIgR2V0SXNIYXZlRW1haWxSZXF1ZXN0UHJvdG9C",
            "dWZmZXJiBnByb3RvMw=="));
      // The empty dependency array means no proto files are imported. UserName, Type and Jsonstr
      // must stay in the same order as the fields they stand for.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetIsHaveEmailRequest), global::Lorlania.GetIsHaveEmailRequest.Parser, new[]{ "UserName", "Type", "Jsonstr" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
