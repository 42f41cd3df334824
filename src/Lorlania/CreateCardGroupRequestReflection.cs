/*
 * Decodes the embedded descriptor for CreateCardGroupRequest when the holder class is first used
 * and keeps it in a static field for later Descriptor reads. The message is registered with its
 * Parser and two properties, Tech and Name. The trailing nulls mean it has no oneofs, nested
 * enums, extensions or nested types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {
  
  /// <summary>Holder for reflection information generated from CreateCardGroupRequest.proto</summary>
  public static class CreateCardGroupRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for CreateCardGroupRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// C# runs this constructor at most once per application domain, before the first access to
    /// Descriptor, so the decoding and building are done only once.
    /// </summary>
    static CreateCardGroupRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxDcmVhdGVDYXJkR3JvdXBSZXF1ZXN0LnByb3RvEghzdXJwcm90byI0ChZD",
            "cmVhdGVDYXJkR3JvdXBSZXF1ZXN0EgwKBHRlY2gYASABKAkSDAoEbmFtZRgC",
            "IAEoCUJACiFjb20ueHd3bC5zbHd6Lm5ldHR5LnByb3RvLnJlcXVlc3RCG0Ny",
            "ZWF0ZUNhcmRHcm91cFJlcXVlc3RQcm90b2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.CreateCardGroupRequest), global::Lorlania.CreateCardGroupRequest.Parser, new[]{ "Tech", "Name" }, null, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code
