/*
 * Holds the file descriptor for the ChooseCardDeckResponse message, which the static constructor
 * builds once and every Descriptor read returns. It uses the same four property names as the
 * request holder but binds them to the ChooseCardDeckResponse type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {
  
  /// <summary>Holder for reflection information generated from ChooseCardDeckResponse.proto</summary>
  public static class ChooseCardDeckResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for ChooseCardDeckResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below. The runtime finishes that constructor before
    /// Descriptor can return, so a read either gets the built value or throws.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ChooseCardDeckResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxDaG9vc2VDYXJkRGVja1Jlc3BvbnNlLnByb3RvEghzdXJwcm90byJwChZD",
            "aG9vc2VDYXJkRGVja1Jlc3BvbnNlEg4KBnNlbmRlchgBIAEoAxIQCghyZWNl",
            "aXZlchgCIAEoAxIYChBzZW5kZXJfY2FyZF9kZWNrGAMgASgDEhoKEnJlY2Vp",
            "dmVyX2NhcmRfZGVjaxgEIAEoA0JBCiJjb20ueHd3bC5zbHd6Lm5ldHR5LnBy",
            "b3RvLnJlc3BvbnNlQhtDaG9vc2VDYXJkRGVja1Jlc3BvbnNlUHJvdG9iBnBy",
            "b3RvMw=="));
      // The empty array means this descriptor imports no other files. The outer type info has null
      // enums and extensions and one entry for the message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ChooseCardDeckResponse), global::Lorlania.ChooseCardDeckResponse.Parser, new[]{ "Sender", "Receiver", "SenderCardDeck", "ReceiverCardDeck" }, null, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code
