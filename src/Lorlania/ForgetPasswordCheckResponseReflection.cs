/*
 * Decodes an embedded descriptor and exposes it as the reflection metadata for
 * Lorlania.ForgetPasswordCheckResponse. The static constructor runs once before first use. It
 * turns the Base64 text into bytes and builds the descriptor with an empty dependency list. It
 * then registers the response type, its parser and three property names, and the Descriptor
 * property hands out that single shared instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Lorlania {
  /// <summary>Holder for reflection information generated from ForgetPasswordCheckResponse.proto</summary>
  public static class ForgetPasswordCheckResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for ForgetPasswordCheckResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only inside the static constructor and read only through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ForgetPasswordCheckResponseReflection() {
      // The concatenated pieces form one Base64 string; a decoding failure surfaces as a type
      // initialization error.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFGb3JnZXRQYXNzd29yZENoZWNrUmVzcG9uc2UucHJvdG8SCHN1cnByb3Rv",
            "IlMKG0ZvcmdldFBhc3N3b3JkQ2hlY2tSZXNwb25zZRIQCgh1c2VyTmFtZRgB",
            "IAEoCRIRCgljaGVja1R5cGUYAiABKAkSDwoHc2VuZEFjdBgDIAEoCUJICiNj",
            "b20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXNwb25zZUIhRm9yZ2V0UGFz",
            "c3dvcmRDaGVja1Jlc3BvbnNlQnVmZmVyYgZwcm90bzM="));
      // UserName, CheckType and SendAct map to the descriptor's fields in order; no oneofs, enums
      // or nested types are declared.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ForgetPasswordCheckResponse), global::Lorlania.ForgetPasswordCheckResponse.Parser, new[]{ "UserName", "CheckType", "SendAct" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
