/*
 * Builds the protobuf file descriptor for the MyGodsVo message when the type initializes, and
 * exposes it through a read-only property. The static constructor decodes embedded descriptor
 * bytes and registers the message's CLR type, parser and six property names, so Descriptor is set
 * before any read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class MyGodsVoReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  #region Constructor
  static MyGodsVoReflection() {
    // The concatenated Base64 text decodes to serialized descriptor bytes for FromGeneratedCode.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg5NeUdvZHNWby5wcm90bxIIc3VycHJvdG8iaAoITXlHb2RzVm8SCwoDY2lk",
          "GAEgASgDEg0KBXByaWNlGAIgASgFEg8KB2VuZFRpbWUYAyABKAkSDwoHb3Jk",
          "ZXJJZBgEIAEoAxIMCgR0eXBlGAUgASgFEhAKCGJpZFByaWNlGAYgASgFQjUK",
          "H2NvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLmJhc2VCEk15R29kc1ZvQmFz",
          "ZUJ1ZmZlcmIGcHJvdG8z"));
    // The empty array means no dependency descriptors. The property names are matched to the
    // message's fields in order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.MyGodsVo), global::Lorlania.MyGodsVo.Parser, new[]{ "Cid", "Price", "EndTime", "OrderId", "Type", "BidPrice" }, null, null, null, null)
        }));
  }
  #endregion

}
#endregion

}

#endregion Designer generated code
