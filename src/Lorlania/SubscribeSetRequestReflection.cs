/*
 * Supplies the protobuf file descriptor for the SubscribeSet message, created by the static
 * constructor and read through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from SubscribeSetRequest.proto</summary>
  public static class SubscribeSetRequestReflection {

    #region Descriptor
    /// <summary>File descriptor for SubscribeSetRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor. The read-only property is the sole public way to
    /// reach it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before Descriptor is first read, so callers never see the field
    /// unset.
    /// </summary>
    static SubscribeSetRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlTdWJzY3JpYmVTZXRSZXF1ZXN0LnByb3RvEghzdXJwcm90byIeCgxTdWJz",
            "Y3JpYmVTZXQSDgoGc3ViU2V0GAEgASgJQj8KImNvbS54d3dsLnByb3RvLnBy",
            "b3RvYnVmZmVyLnJlcXVlc3RCGVN1YnNjcmliZVNldFJlcXVlc3RCdWZmZXJi",
            "BnByb3RvMw=="));
      // Property names are matched to the message's fields by position. A field added to the
      // schema therefore needs its property name in the matching slot of this array, which now
      // holds only SubSet.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.SubscribeSet), global::Lorlania.SubscribeSet.Parser, new[]{ "SubSet" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
