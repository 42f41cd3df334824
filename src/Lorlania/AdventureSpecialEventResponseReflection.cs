/*
 * Builds the protobuf file descriptor for AdventureSpecialEventResponse.proto once, when the class
 * is first used, and exposes it through the static Descriptor property. The static constructor
 * decodes the embedded serialized descriptor, links it to the SpecialEvent descriptor it depends
 * on, and registers the AdventureSpecialEventResponse type with its parser and its one property
 * name, SpecialEvents.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from AdventureSpecialEventResponse.proto</summary>
  public static class AdventureSpecialEventResponseReflection {

    #region Descriptor
    /// <summary>File descriptor for AdventureSpecialEventResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first, so the descriptor returned here
      // has already been built.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AdventureSpecialEventResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNBZHZlbnR1cmVTcGVjaWFsRXZlbnRSZXNwb25zZS5wcm90bxIIc3VycHJv",
            "dG8aElNwZWNpYWxFdmVudC5wcm90byJOCh1BZHZlbnR1cmVTcGVjaWFsRXZl",
            "bnRSZXNwb25zZRItCg1zcGVjaWFsRXZlbnRzGAEgAygLMhYuc3VycHJvdG8u",
            "U3BlY2lhbEV2ZW50QkgKImNvbS54d3dsLnNsd3oubmV0dHkucHJvdG8ucmVz",
            "cG9uc2VCIkFkdmVudHVyZVNwZWNpYWxFdmVudFJlc3BvbnNlUHJvdG9iBnBy",
            "b3RvMw=="));
      // Reading SpecialEventReflection.Descriptor in the dependency array runs that class's static
      // constructor first, so the dependency exists before this descriptor is built from it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.SpecialEventReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.AdventureSpecialEventResponse), global::Lorlania.AdventureSpecialEventResponse.Parser, new[]{ "SpecialEvents" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
