/*
 * Builds the protobuf file descriptor for the ForgetPasswordCheckRequest message and exposes it
 * through a read-only property. The static constructor decodes an embedded serialized descriptor
 * once and links it to the generated message type and its parser, so reflection over that message
 * works.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from ForgetPasswordCheckRequest.proto</summary>
  public static class ForgetPasswordCheckRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for ForgetPasswordCheckRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first access to Descriptor, so the property never
    /// returns an unset field.
    /// </summary>
    static ForgetPasswordCheckRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBGb3JnZXRQYXNzd29yZENoZWNrUmVxdWVzdC5wcm90bxIIc3VycHJvdG8i",
            "VwoaRm9yZ2V0UGFzc3dvcmRDaGVja1JlcXVlc3QSEAoIY2hlY2tBY3QYASAB",
            "KAkSFAoMY2hlY2tBY3RUeXBlGAIgASgJEhEKCWNoZWNrVHlwZRgDIAEoCUJG",
            "CiJjb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXF1ZXN0QiBGb3JnZXRQ",
            "YXNzd29yZENoZWNrUmVxdWVzdEJ1ZmZlcmIGcHJvdG8z"));
      // No dependency descriptors are passed. The three names map the message's descriptor fields
      // to C# properties in field order. The nulls mean there are no oneofs, nested enums,
      // extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { }, new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ForgetPasswordCheckRequest), global::Lorlania.ForgetPasswordCheckRequest.Parser, new[]{ "CheckAct", "CheckActType", "CheckType" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
