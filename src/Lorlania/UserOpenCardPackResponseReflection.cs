/*
 * Builds the protobuf file descriptor for the UserOpenCardPackRes message and links it to its CLR
 * class for Google.Protobuf reflection. Unlike a descriptor with no imports, this one depends on
 * the descriptor exposed by OpenCardResultPackageBaseReflection. Reading that property runs the
 * other class's static constructor first, so the dependency exists before this descriptor is
 * built.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from UserOpenCardPackResponse.proto</summary>
  public static partial class UserOpenCardPackResponseReflection {

    #region Descriptor
    /// <summary>
    /// Set only in the static constructor and exposed read-only through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static UserOpenCardPackResponseReflection() {
      // The decoded bytes must match the dependency list below, or building the descriptor cannot
      // resolve the types it refers to.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5Vc2VyT3BlbkNhcmRQYWNrUmVzcG9uc2UucHJvdG8SCHN1cnByb3RvGh9P",
            "cGVuQ2FyZFJlc3VsdFBhY2thZ2VCYXNlLnByb3RvImIKE1VzZXJPcGVuQ2Fy",
            "ZFBhY2tSZXMSEwoLY2FyZFBhY2tDbnQYASABKAUSNgoNcmVzdWx0UGFja2Fn",
            "ZRgCIAEoCzIfLnN1cnByb3RvLk9wZW5QYWNrUmVzdWx0UGFja2FnZUJFCiNj",
            "b20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXNwb25zZUIeVXNlck9wZW5D",
            "YXJkUGFja1Jlc3BvbnNlQnVmZmVyYgZwcm90bzM="));
      // The dependency array holds one imported descriptor. Types in this descriptor that come
      // from another file are resolved against it. CardPackCnt and ResultPackage are the CLR
      // property names bound on UserOpenCardPackRes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.OpenCardResultPackageBaseReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.UserOpenCardPackRes), global::Lorlania.UserOpenCardPackRes.Parser, new[]{ "CardPackCnt", "ResultPackage" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
