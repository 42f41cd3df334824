/*
 * Holds the protobuf file descriptor for the FriendTradeLockRes message, built the first time the
 * class is touched. The static constructor joins the Base64 pieces and decodes them to descriptor
 * bytes. It passes those bytes to FileDescriptor.FromGeneratedCode with a type map that links
 * FriendTradeLockRes to its parser and its properties.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendTradeLockResponse.proto</summary>
  public static partial class FriendTradeLockResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for FriendTradeLockResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reads the field written by the static constructor; the runtime ensures that constructor
      // has finished before this getter runs.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FriendTradeLockResponseReflection() {
      // string.Concat rejoins the pieces into one Base64 string before decoding. Editing any piece
      // changes the bytes and can make FromBase64String throw a FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1GcmllbmRUcmFkZUxvY2tSZXNwb25zZS5wcm90bxIIc3VycHJvdG8iawoS",
            "RnJpZW5kVHJhZGVMb2NrUmVzEhYKDmZyaWVuZFVzZXJOYW1lGAEgASgJEhIK",
            "CmZyaWVuZE5hbWUYAiABKAkSDAoEbGlzdBgDIAMoCRINCgVtb25leRgEIAEo",
            "CRIMCgR0eXBlGAUgASgJQkQKI2NvbS54d3dsLnByb3RvLnByb3RvYnVmZmVy",
            "LnJlc3BvbnNlQh1GcmllbmRUcmFkZUxvY2tSZXNwb25zZUJ1ZmZlcmIGcHJv",
            "dG8z"));
      // The outer nulls mean the file declares no enums or extensions. The inner entry lists five
      // property names in the order of the message's fields, which the runtime relies on to map
      // each field to a property.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTradeLockRes), global::Lorlania.FriendTradeLockRes.Parser, new[]{ "FriendUserName", "FriendName", "List", "Money", "Type" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
