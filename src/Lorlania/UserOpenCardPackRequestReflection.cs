/*
 * Builds the protobuf file descriptor for the UserOpenCardPack message so Google.Protobuf
 * reflection can map it to its CLR class. A static constructor turns the embedded Base64 text into
 * descriptor bytes and registers them a single time. Every read of Descriptor goes through that
 * one initialized field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from UserOpenCardPackRequest.proto</summary>
  public static partial class UserOpenCardPackRequestReflection {

    #region Descriptor
    /// <summary>
    /// Written once by the static constructor; the runtime finishes that constructor before
    /// Descriptor can return it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static UserOpenCardPackRequestReflection() {
      // The concatenated string must stay byte-exact, since it is decoded directly into the
      // descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1Vc2VyT3BlbkNhcmRQYWNrUmVxdWVzdC5wcm90bxIIc3VycHJvdG8iLQoQ",
            "VXNlck9wZW5DYXJkUGFjaxIMCgR0eXBlGAEgASgFEgsKA251bRgCIAEoBUJI",
            "CiJjb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5yZXF1ZXN0QiJVc2VyT3Bl",
            "bkNhcmRQYWNrUmVxdWVzdFByb3RvQnVmZmVyYgZwcm90bzM="));
      // No dependency descriptors are supplied here. Type and Num are the property names that
      // reflection accessors look up on UserOpenCardPack, and its Parser is registered alongside
      // them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.UserOpenCardPack), global::Lorlania.UserOpenCardPack.Parser, new[]{ "Type", "Num" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
