/*
 * Builds the reflection descriptor for ChooseCardDeckRequest the first time the holder class is
 * used, then returns that same instance from Descriptor. The static constructor decodes the
 * embedded bytes, and FromGeneratedCode ties the ChooseCardDeckRequest type and its Parser to the
 * file's message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {
  
  /// <summary>Holder for reflection information generated from ChooseCardDeckRequest.proto</summary>
  public static class ChooseCardDeckRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for ChooseCardDeckRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static ChooseCardDeckRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtDaG9vc2VDYXJkRGVja1JlcXVlc3QucHJvdG8SCHN1cnByb3RvIm8KFUNo",
            "b29zZUNhcmREZWNrUmVxdWVzdBIOCgZzZW5kZXIYASABKAMSEAoIcmVjZWl2",
            "ZXIYAiABKAMSGAoQc2VuZGVyX2NhcmRfZGVjaxgDIAEoAxIaChJyZWNlaXZl",
            "cl9jYXJkX2RlY2sYBCABKANCPwohY29tLnh3d2wuc2x3ei5uZXR0eS5wcm90",
            "by5yZXF1ZXN0QhpDaG9vc2VDYXJkRGVja1JlcXVlc3RQcm90b2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.ChooseCardDeckRequest), global::Lorlania.ChooseCardDeckRequest.Parser, new[]{ "Sender", "Receiver", "SenderCardDeck", "ReceiverCardDeck" }, null, null, null, null)
          }));
    }
    #endregion
    
  }
}

#endregion Designer generated code
