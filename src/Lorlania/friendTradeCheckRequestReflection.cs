/*
 * Supplies the protobuf descriptor for the FriendTradeCheck message. It registers the same
 * property names as FriendTradeCancel, FriendUserName and TradeSecret, but as a separate type with
 * its own descriptor and parser. The static constructor decodes the embedded descriptor once and
 * caches it, and the Descriptor property returns that cached value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from friendTradeCheckRequest.proto</summary>
  public static partial class FriendTradeCheckRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for friendTradeCheckRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Stays null until the static constructor finishes.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FriendTradeCheckRequestReflection() {
      // Decodes the serialized descriptor bytes that FromGeneratedCode parses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1GcmllbmRUcmFkZUNoZWNrUmVxdWVzdC5wcm90bxIIc3VycHJvdG8iPwoQ",
            "RnJpZW5kVHJhZGVDaGVjaxIWCg5mcmllbmRVc2VyTmFtZRgBIAEoCRITCgt0",
            "cmFkZVNlY3JldBgCIAEoCUJDCiJjb20ueHd3bC5wcm90by5wcm90b2J1ZmZl",
            "ci5yZXF1ZXN0Qh1GcmllbmRUcmFkZUNoZWNrUmVxdWVzdEJ1ZmZlcmIGcHJv",
            "dG8z"));
      // Builds the descriptor with no dependencies and binds FriendTradeCheck and its parser to
      // it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTradeCheck), global::Lorlania.FriendTradeCheck.Parser, new[]{ "FriendUserName", "TradeSecret" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
