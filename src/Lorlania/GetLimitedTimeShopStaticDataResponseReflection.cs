/*
 * Builds and exposes the protobuf file descriptor for the limited-time shop static data response.
 * The static constructor decodes the embedded base64 descriptor bytes, resolves them against
 * LimitedTimeShopItemConfigReflection's descriptor, and maps the response class, its parser and
 * its single property LimitedTimeShopItemConfigs onto the described message.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Lorlania {
  public static class GetLimitedTimeShopStaticDataResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for response/GetLimitedTimeShopStaticDataResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetLimitedTimeShopStaticDataResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CipHZXRMaW1pdGVkVGltZVNob3BTdGF0aWNEYXRhUmVzcG9uc2UucHJvdG8S",
            "CHN1cnByb3RvGh9MaW1pdGVkVGltZVNob3BJdGVtQ29uZmlnLnByb3RvIm8K",
            "JEdldExpbWl0ZWRUaW1lU2hvcFN0YXRpY0RhdGFSZXNwb25zZRJHChpsaW1p",
            "dGVkVGltZVNob3BJdGVtQ29uZmlncxgBIAMoCzIjLnN1cnByb3RvLkxpbWl0",
            "ZWRUaW1lU2hvcEl0ZW1Db25maWdCUQojY29tLnh3d2wucHJvdG8ucHJvdG9i",
            "dWZmZXIucmVzcG9uc2VCKkdldExpbWl0ZWRUaW1lU2hvcFN0YXRpY0RhdGFS",
            "ZXNwb25zZUJ1ZmZlcmIGcHJvdG8z"));
      // Reading the dependency's Descriptor runs that class's own static constructor first, so the
      // dependency exists before this file is linked against it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.LimitedTimeShopItemConfigReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetLimitedTimeShopStaticDataResponse), global::Lorlania.GetLimitedTimeShopStaticDataResponse.Parser, new[]{ "LimitedTimeShopItemConfigs" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
