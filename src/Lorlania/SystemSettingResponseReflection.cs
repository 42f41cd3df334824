/*
 * Builds the protobuf file descriptor for the response message once, in the static constructor,
 * and exposes it through Descriptor, from which SystemSettingRes.Descriptor reads its message
 * type.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

public static class SystemSettingResponseReflection {

    #region Descriptor
    /// <summary>File descriptor for SystemSettingResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
        get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor before Descriptor can first be read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static SystemSettingResponseReflection() {
        // Decodes the serialized descriptor from the joined base64 pieces; changing any piece
        // changes the schema that is parsed.
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
                "ChtTeXN0ZW1TZXR0aW5nUmVzcG9uc2UucHJvdG8SCHN1cnByb3RvIsMBChBT",
                "eXN0ZW1TZXR0aW5nUmVzEhIKCm1haW5WYWx1bWUYASABKAkSFAoMZWZmZWN0",
                "VmFsdW1lGAIgASgJEhIKCmJhY2tWYWx1bWUYAyABKAkSEgoKd2luZG93U2l6",
                "ZRgEIAEoCRIRCglyZXNvbHZpbmcYBSABKAkSFgoOcGljdHVyZVF1YWxpdHkY",
                "BiABKAkSEAoIYWxsb3dBZGQYByABKAkSEQoJYWxsb3dWaWV3GAggASgJEg0K",
                "BXNob3dzGAkgASgJQkcKI2NvbS54d3dsLnByb3RvLnByb3RvYnVmZmVyLnJl",
                "c3BvbnNlQiBTeXN0ZW1TZXR0aW5nUmVzcG9uc2VQcm90b0J1ZmZlcmIGcHJv",
                "dG8z"));
        // Registers SystemSettingRes with no dependency files, its parser and its nine property
        // names in field order; the names must line up with the descriptor's fields for reflection
        // to map them.
        descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
            new pbr::FileDescriptor[] { },
            new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.SystemSettingRes), global::Lorlania.SystemSettingRes.Parser, new[]{ "MainValume", "EffectValume", "BackValume", "WindowSize", "Resolving", "PictureQuality", "AllowAdd", "AllowView", "Shows" }, null, null, null, null)
          }));
    }
    #endregion
}

}
