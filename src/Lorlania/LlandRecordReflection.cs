/*
 * Builds and exposes the protobuf file descriptor for the LlandRecord message type, so the
 * Google.Protobuf runtime can reflect over its seven listed properties. The static constructor
 * decodes a Base64 descriptor blob once and registers LlandRecord with its parser and CLR property
 * names. Descriptor only returns that cached result.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  public static class LlandRecordReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static LlandRecordReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFMbGFuZFJlY29yZC5wcm90bxIIc3VycHJvdG8iggEKC0xsYW5kUmVjb3Jk",
            "EgoKAmlkGAEgASgDEgwKBHR5cGUYAiABKAUSFAoMY3VycmVuY3lUeXBlGAMg",
            "ASgFEg4KBmFtb3VudBgEIAEoCRIOCgZzdGF0dXMYBSABKAUSEgoKY3JlYXRl",
            "VGltZRgGIAEoCRIPCgd0b2tlbklkGAcgASgJQjgKH2NvbS54d3dsLnByb3Rv",
            "LnByb3RvYnVmZmVyLmJhc2VCFUxsYW5kUmVjb3JkQmFzZUJ1ZmZlcmIGcHJv",
            "dG8z"));
      // The property-name array pairs by position with the message's fields in the descriptor, so
      // its order must match them; the empty array means no dependency descriptors are passed.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.LlandRecord), global::Lorlania.LlandRecord.Parser, new[]{ "Id", "Type", "CurrencyType", "Amount", "Status", "CreateTime", "TokenId" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
