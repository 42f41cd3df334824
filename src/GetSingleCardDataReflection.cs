/*
 * Holds the protobuf file descriptor for GetSingleCardData.proto, which is built once from
 * embedded bytes and exposed through Descriptor. It declares no dependencies and passes empty type
 * info, so no message, enum or service types are mapped to CLR types.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>Holder for reflection information generated from GetSingleCardData.proto</summary>
public static partial class GetSingleCardDataReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The static constructor runs before Descriptor is first read, so callers never see an unset
  /// descriptor.
  /// </summary>
  static GetSingleCardDataReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChdHZXRTaW5nbGVDYXJkRGF0YS5wcm90bw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, null));
  }
  #endregion

}

#endregion Designer generated code
