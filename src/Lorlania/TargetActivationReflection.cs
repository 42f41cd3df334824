/*
 * Builds the protobuf file descriptor for the TargetActivation message and exposes it, so
 * Google.Protobuf reflection can describe that type. The static constructor decodes a Base64
 * serialized descriptor, gives it no dependency files, and binds the message to the
 * Lorlania.TargetActivation class, its parser and three property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from TargetActivation.proto</summary>
  public static class TargetActivationReflection {
    #region Descriptor

    /// <summary>
    /// Set only by the static constructor, which the runtime runs before the Descriptor getter is
    /// first used.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
        get { return descriptor; }
    }

    static TargetActivationReflection() {
      // The property names are matched to the descriptor's fields in order, so they must follow
      // the message's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
          global::System.Convert.FromBase64String(
              string.Concat(
                  "ChZUYXJnZXRBY3RpdmF0aW9uLnByb3RvEghzdXJwcm90byJRChBUYXJnZXRB",
                  "Y3RpdmF0aW9uEgoKAmlkGAEgASgREhgKEHRhcmdldEFjdGl2YXRpb24YAiAB",
                  "KAkSFwoPdGFyZ2V0UGFyYW1ldGVyGAMgASgJQjcKHmNvbS54d3dsLnNsd3ou",
                  "bmV0dHkucHJvdG8uYmFzZUIVVGFyZ2V0QWN0aXZhdGlvblByb3RvYgZwcm90",
                  "bzM=")),
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.TargetActivation), global::Lorlania.TargetActivation.Parser, new[]{ "Id", "TargetActivation_", "TargetParameter" }, null, null, null, null)
          }));
    }

    #endregion
  }
}

#endregion Designer generated code
