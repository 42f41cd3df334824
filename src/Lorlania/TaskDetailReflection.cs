/*
 * Builds the protobuf file descriptor for TaskDetail.proto once, on first use of
 * TaskDetailReflection, and serves it through Descriptor. The static constructor decodes an
 * embedded Base64 string into descriptor bytes and passes them to FileDescriptor.FromGeneratedCode
 * with an empty dependency list. That call links the TaskDetail class and its Parser to the file's
 * single message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from TaskDetail.proto</summary>
  public static class TaskDetailReflection {

    #region Descriptor
    /// <summary>File descriptor for TaskDetail.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static TaskDetailReflection() {
      // A malformed string would throw FormatException here, which surfaces as a
      // TypeInitializationException on first access to the class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBUYXNrRGV0YWlsLnByb3RvEghzdXJwcm90byJXCgpUYXNrRGV0YWlsEgwK",
            "BHR5cGUYASABKAUSCwoDdGlkGAIgASgFEhIKCmZpbnNoQ291bnQYAyABKAUS",
            "DgoGc3RhdHVzGAQgASgFEgoKAmlkGAUgASgFQjcKH2NvbS54d3dsLnByb3Rv",
            "LnByb3RvYnVmZmVyLmJhc2VCFFRhc2tEZXRhaWxCYXNlQnVmZmVyYgZwcm90",
            "bzM="));
      // The names Type, Tid, FinshCount, Status and Id are paired with the message's fields in the
      // same order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.TaskDetail), global::Lorlania.TaskDetail.Parser, new[]{ "Type", "Tid", "FinshCount", "Status", "Id" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
