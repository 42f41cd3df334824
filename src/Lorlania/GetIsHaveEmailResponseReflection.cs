/*
 * Holds the protobuf file descriptor for GetIsHaveEmailResponse. The static constructor creates it
 * from embedded bytes and binds it to the message's parser and its two properties, so descriptor
 * lookups for that message resolve to the C# type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetIsHaveEmailResponse.proto</summary>
  public static class GetIsHaveEmailResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for GetIsHaveEmailResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once during type initialization and never reassigned, so every caller of Descriptor
    /// shares one instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetIsHaveEmailResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxHZXRJc0hhdmVFbWFpbFJlc3BvbnNlLnByb3RvEghzdXJwcm90byI3ChZH",
            "ZXRJc0hhdmVFbWFpbFJlc3BvbnNlEgwKBHR5cGUYASABKAUSDwoHanNvbnN0",
            "chgCIAEoCUJLCiNjb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXNwb25z",
            "ZUIkR2V0SXNIYXZlR2lmdENhcmRSZXNwb25zZVByb3RvQnVmZmVyYgZwcm90",
            "bzM="));
      // Property names are paired with descriptor fields by position: Type with the first field,
      // Jsonstr with the second.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetIsHaveEmailResponse), global::Lorlania.GetIsHaveEmailResponse.Parser, new[]{ "Type", "Jsonstr" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
