/*
 * Builds the descriptor for the GetCardFromCardGroup message when the reflection holder is first
 * used. Its static constructor decodes the embedded descriptor bytes and registers that type with
 * its parser and its single property name, CardGroupId. The empty dependency array means no other
 * descriptor has to be built first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetCardFromCardGroupRequest.proto</summary>
  public static partial class GetCardFromCardGroupRequestReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetCardFromCardGroupRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFHZXRDYXJkRnJvbUNhcmRHcm91cFJlcXVlc3QucHJvdG8SCHN1cnByb3Rv",
            "IisKFEdldENhcmRGcm9tQ2FyZEdyb3VwEhMKC2NhcmRHcm91cElkGAEgASgJ",
            "QkcKImNvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLnJlcXVlc3RCIUdldENh",
            "cmRGcm9tQ2FyZEdyb3VwUmVxdWVzdEJ1ZmZlcmIGcHJvdG8z"));
      // Registers GetCardFromCardGroup with its parser so reflection can create instances, and
      // names CardGroupId as the property behind its only field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetCardFromCardGroup), global::Lorlania.GetCardFromCardGroup.Parser, new[]{ "CardGroupId" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
