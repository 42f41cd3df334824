/*
 * Builds and exposes the protobuf file descriptor for the gift card response message. A static
 * constructor decodes an embedded base64 serialized descriptor, links it to GiftVoReflection's
 * descriptor, and registers the response class with its parser and one property, List; Descriptor
 * then returns that cached instance.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Lorlania {
  public static class GetIsHaveGiftCardResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for response/GetIsHaveGiftCardResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before Descriptor is first read,
    /// so callers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetIsHaveGiftCardResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9HZXRJc0hhdmVHaWZ0Q2FyZFJlc3BvbnNlLnByb3RvEghzdXJwcm90bxoM",
            "R2lmdFZvLnByb3RvIjsKGUdldElzSGF2ZUdpZnRDYXJkUmVzcG9uc2USHgoE",
            "bGlzdBgBIAMoCzIQLnN1cnByb3RvLkdpZnRWb0JLCiNjb20ueHd3bC5wcm90",
            "by5wcm90b2J1ZmZlci5yZXNwb25zZUIkR2V0SXNIYXZlR2lmdENhcmRSZXNw",
            "b25zZVByb3RvQnVmZmVyYgZwcm90bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.GiftVoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetIsHaveGiftCardResponse), global::Lorlania.GetIsHaveGiftCardResponse.Parser, new[]{ "List" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
