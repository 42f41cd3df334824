/*
 * Builds the MessageResponse.proto descriptor the same way, registering MessageResponse as its
 * only message type together with its parser and eight property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from MessageResponse.proto</summary>
  public static class MessageResponseReflection {

    #region Descriptor
    /// <summary>File descriptor for MessageResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static MessageResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVNZXNzYWdlUmVzcG9uc2UucHJvdG8SCHN1cnByb3RvIpwBCg9NZXNzYWdl",
            "UmVzcG9uc2USDQoFc3RhdGUYASABKAkSCwoDbXNnGAIgASgJEhMKC21lc3Nh",
            "Z2VCb2R5GAMgASgMEg8KB3JlcUJvZHkYBCABKAwSDwoHb3BlcnVpZBgFIAEo",
            "CRIQCghyb29tRGF0YRgGIAEoDBISCgpzeXN0ZW10aW1lGAcgASgJEhAKCHNl",
            "cXVlbmNlGAggASgFQioKGWNvbS54d3dsLnNsd3oubmV0dHkucHJvdG9CDVJl",
            "c3BvbnNlUHJvdG9iBnByb3RvMw=="));
      // Protobuf reflection pairs the property-name array with the message's fields by position,
      // so its order must follow the proto field order. The four trailing nulls declare no oneofs,
      // nested enums, extensions or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.MessageResponse), global::Lorlania.MessageResponse.Parser, new[]{ "State", "Msg", "MessageBody", "ReqBody", "Operuid", "RoomData", "Systemtime", "Sequence" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
