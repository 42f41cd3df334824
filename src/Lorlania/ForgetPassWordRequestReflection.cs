/*
 * Builds and holds the protobuf file descriptor that supplies reflection metadata for the
 * Lorlania.ForgetPasswordRequest message. The static constructor decodes an embedded Base64
 * descriptor, links it with no dependency files, and binds its one message to that CLR type, its
 * parser and four property names. The Descriptor getter then returns the cached result.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Lorlania {
  /// <summary>Holder for reflection information generated from ForgetPassWordRequest.proto</summary>
  public static class ForgetPassWordRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for ForgetPassWordRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor, which the runtime finishes before any read of
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ForgetPassWordRequestReflection() {
      // Invalid Base64 here throws FormatException, and the type then fails to initialize.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtGb3JnZXRQYXNzV29yZFJlcXVlc3QucHJvdG8SCHN1cnByb3RvIlYKFUZv",
            "cmdldFBhc3N3b3JkUmVxdWVzdBIPCgdhY2NvdW50GAEgASgJEhAKCHBhc3N3",
            "b3JkGAIgASgJEgwKBHR5cGUYAyABKAkSDAoEY29kZRgEIAEoCUJBCiJjb20u",
            "eHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXF1ZXN0QhtGb3JnZXRQYXNzd29y",
            "ZFJlcXVlc3RCdWZmZXJiBnByb3RvMw=="));
      // Property names pair with the descriptor's fields by position, so their order (Account,
      // Password, Type, Code) must match; the nulls declare no oneofs, enums, extensions or nested
      // messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ForgetPasswordRequest), global::Lorlania.ForgetPasswordRequest.Parser, new[]{ "Account", "Password", "Type", "Code" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
