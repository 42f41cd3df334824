/*
 * Produces, once, the protobuf file descriptor for GetEmailResponse.proto and exposes it through
 * Descriptor. The static constructor decodes the embedded Base64 bytes and builds the descriptor
 * with no dependencies. It registers GetEmailResponse, a message with no bound properties,
 * together with its Parser.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetEmailResponse.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class GetEmailResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for GetEmailResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first access runs the static constructor, so callers always see a fully built
      // descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetEmailResponseReflection() {
      // If decoding fails, the exception becomes a TypeInitializationException and the whole class
      // stays unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZHZXRFbWFpbFJlc3BvbnNlLnByb3RvEghzdXJwcm90byISChBHZXRFbWFp",
            "bFJlc3BvbnNlQkUKI2NvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLnJlc3Bv",
            "bnNlQh5HZXRHaWZ0Q2FyZFJlc3BvbnNlUHJvdG9CdWZmZXJiBnByb3RvMw=="));
      // Both the dependency array and the property-name argument are empty here, so this file
      // imports nothing and GetEmailResponse has no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetEmailResponse), global::Lorlania.GetEmailResponse.Parser, null, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
