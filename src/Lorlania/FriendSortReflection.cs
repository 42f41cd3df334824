/*
 * Builds the protobuf file descriptor that lets the FriendSort message be inspected through
 * reflection. The static constructor decodes an embedded Base64 descriptor, binds it to the
 * FriendSort type and caches it, and Descriptor hands out that cached result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendSort.proto</summary>
  public static partial class FriendSortReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendSort.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first read of Descriptor, so callers never see the field unset.
    /// </summary>
    static FriendSortReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBGcmllbmRTb3J0LnByb3RvEghzdXJwcm90byI3CgpGcmllbmRTb3J0EgoK",
            "AmlkGAEgASgDEgsKA3VpZBgCIAEoAxIQCghzb3J0TmFtZRgDIAEoCUIxCh5j",
            "b20ueHd3bC5zbHd6Lm5ldHR5LnByb3RvLmJhc2VCD0ZyaWVuZFNvcnRQcm90",
            "b2IGcHJvdG8z"));
      // Registers no imported files and one message type, FriendSort, with its parser. The names
      // Id, Uid and SortName are matched to the descriptor's fields by position, so their order
      // must follow the field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendSort), global::Lorlania.FriendSort.Parser, new[]{ "Id", "Uid", "SortName" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
