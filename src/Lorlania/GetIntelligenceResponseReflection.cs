/*
 * Sets up protobuf reflection data for the GetArtificialIntelligence message. The static
 * constructor decodes an embedded serialized file descriptor and binds it to that type's parser
 * and property names, and Descriptor returns the result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetIntelligenceResponse.proto</summary>
  public static class GetIntelligenceResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for GetIntelligenceResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs once before the first member
    /// access, so Descriptor never sees it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static GetIntelligenceResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1HZXRJbnRlbGxpZ2VuY2VSZXNwb25zZS5wcm90bxIIc3VycHJvdG8idQoZ",
            "R2V0QXJ0aWZpY2lhbEludGVsbGlnZW5jZRILCgN1aWQYASABKAkSEwoLY2Fy",
            "ZEdyb3VwSWQYAiABKAkSEAoIdXNlck5hbWUYAyABKAkSEAoIY29tYmF0SXAY",
            "BCABKAkSEgoKY29tYmF0UG9ydBgFIAEoBUJTCiNjb20ueHd3bC5wcm90by5w",
            "cm90b2J1ZmZlci5yZXNwb25zZUIsR2V0QXJ0aWZpY2lhbEludGVsbGlnZW5j",
            "ZVJlc3BvbnNlUHJvdG9CdWZmZXJiBnByb3RvMw=="));
      // No dependency files are passed. The five names are matched by position to the message's
      // fields, so reordering them would bind values to the wrong properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetArtificialIntelligence), global::Lorlania.GetArtificialIntelligence.Parser, new[]{ "Uid", "CardGroupId", "UserName", "CombatIp", "CombatPort" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
