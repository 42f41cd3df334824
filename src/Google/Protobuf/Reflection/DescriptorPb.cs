/*
 * Declares the Protobuf reflection contracts for descriptors and field accessors, along with enums
 * for field types and syntax. The pbr alias supplies the OriginalName attribute used below.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Google.Protobuf.Reflection {
  public interface IDescriptor {
    string Name { get; }
    string FullName { get; }
    FileDescriptor File { get; }
  }

  /// <summary>
  /// Reads, writes, tests and clears one field on any IMessage. Values pass through GetValue and
  /// SetValue as object.
  /// </summary>
  public interface IFieldAccessor {
    FieldDescriptor Descriptor { get; }
    void Clear(IMessage message);
    object GetValue(IMessage message);
    bool HasValue(IMessage message);
    void SetValue(IMessage message, object value);
  }

  /// <summary>
  /// Numbered from 0 to 17 in declaration order.
  /// </summary>
  public enum FieldType {
    Double = 0,
    Float = 1,
    Int64 = 2,
    UInt64 = 3,
    Int32 = 4,
    Fixed64 = 5,
    Fixed32 = 6,
    Bool = 7,
    String = 8,
    Group = 9,
    Message = 10,
    Bytes = 11,
    UInt32 = 12,
    SFixed32 = 13,
    SFixed64 = 14,
    SInt32 = 15,
    SInt64 = 16,
    Enum = 17,
  }

  public enum Syntax {
    Proto2 = 0,
    Proto3 = 1,
    Unknown = 2,
  }

}
namespace Google.Protobuf.WellKnownTypes {
  public enum NullValue {
    /// <summary>
    /// OriginalName records the .proto spelling NULL_VALUE next to the C# member name.
    /// </summary>
    [pbr::OriginalName("NULL_VALUE")]
    NullValue = 0,
  }

  /// <summary>
  /// This enum is separate from Reflection.Syntax; it has the same values 0 and 1 but no Unknown
  /// member.
  /// </summary>
  public enum Syntax {
    [pbr::OriginalName("SYNTAX_PROTO2")]
    Proto2 = 0,
    [pbr::OriginalName("SYNTAX_PROTO3")]
    Proto3 = 1,
  }
}
