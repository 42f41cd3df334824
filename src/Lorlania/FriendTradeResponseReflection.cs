/*
 * Builds the protobuf file descriptor for the FriendTradeRes message and exposes it through a
 * static property. The static constructor decodes embedded descriptor bytes and registers the
 * generated message class and its parser with them, so reflection can map the message's fields to
 * its properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FriendTradeResponse.proto</summary>
  public static partial class FriendTradeResponseReflection {

    #region Descriptor
    /// <summary>File descriptor for FriendTradeResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the class is first used, so Descriptor is already set
    /// when it is first read.
    /// </summary>
    static FriendTradeResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlGcmllbmRUcmFkZVJlc3BvbnNlLnByb3RvEghzdXJwcm90byJMCg5Gcmll", 
            "bmRUcmFkZVJlcxIXCg9yZWZyZXNoVXNlck5hbWUYASABKAkSEwoLcmVmcmVz", 
            "aE5hbWUYAiABKAkSDAoEdHlwZRgDIAEoCUJACiNjb20ueHd3bC5wcm90by5w", 
            "cm90b2J1ZmZlci5yZXNwb25zZUIZRnJpZW5kVHJhZGVSZXNwb25zZUJ1ZmZl", 
            "cmIGcHJvdG8z"));
      // The empty array means no other descriptor files are passed as dependencies. The names list
      // links the message's fields, in order, to RefreshUserName, RefreshName and Type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FriendTradeRes), global::Lorlania.FriendTradeRes.Parser, new[]{ "RefreshUserName", "RefreshName", "Type" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
