/*
 * Builds the protobuf file descriptor for TaskListConfig.proto once, on first use of
 * TaskListConfigReflection, and serves it through Descriptor. The static constructor decodes an
 * embedded Base64 string into descriptor bytes and registers them with
 * FileDescriptor.FromGeneratedCode, with no dependency descriptors. That call binds the
 * TaskListConfig class and its Parser to the file's one message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from TaskListConfig.proto</summary>
  public static class TaskListConfigReflection {

    #region Descriptor
    /// <summary>File descriptor for TaskListConfig.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor, which the runtime finishes before Descriptor can
    /// return it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static TaskListConfigReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRUYXNrTGlzdENvbmZpZy5wcm90bxIIc3VycHJvdG8iswEKDlRhc2tMaXN0",
            "Q29uZmlnEgoKAmlkGAEgASgFEhIKCnNlcnZlclR5cGUYAiABKAUSFQoNc3Rh",
            "dGlzdGljVHlwZRgDIAEoBRIUCgxzdGF0aXN0aWNDbnQYBCABKAUSEgoKZ2Ft",
            "ZVRhc2tJZBgFIAEoBRITCgtkZXNjcmlwdGlvbhgGIAEoCRIMCgRpY29uGAcg",
            "ASgJEg0KBXRpdGxlGAggASgJEg4KBnJld2FyZBgJIAEoCUI7Ch9jb20ueHd3",
            "bC5wcm90by5wcm90b2J1ZmZlci5iYXNlQhhUYXNrTGlzdENvbmZpZ0Jhc2VC",
            "dWZmZXJiBnByb3RvMw=="));
      // The nine property names, from Id to Reward, are paired with the message's fields in the
      // same order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.TaskListConfig), global::Lorlania.TaskListConfig.Parser, new[]{ "Id", "ServerType", "StatisticType", "StatisticCnt", "GameTaskId", "Description", "Icon", "Title", "Reward" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
