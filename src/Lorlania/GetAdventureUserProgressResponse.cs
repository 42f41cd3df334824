/*
 * Pairs a chapter id with a repeated list of AdventureUserProgressVo entries as a Protocol Buffers
 * message, next to a static reflection holder that builds its file descriptor. The holder's static
 * constructor decodes the embedded descriptor bytes and links them to
 * AdventureUserProgressVoReflection.Descriptor; the message's Descriptor property then indexes the
 * result. MergeFrom(CodedInputStream) sets the id from tag 8 and appends list entries from tag 18.
 * WriteTo emits field 1, then field 2, then unknown fields, and CalculateSize adds up the same
 * parts in the same way.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetAdventureUserProgressResponse.proto</summary>
  public static partial class GetAdventureUserProgressResponseReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetAdventureUserProgressResponseReflection() {
      // The Base64 text is the serialized file descriptor; here it is only decoded to bytes, not
      // interpreted.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiZHZXRBZHZlbnR1cmVVc2VyUHJvZ3Jlc3NSZXNwb25zZS5wcm90bxIIc3Vy",
            "cHJvdG8aHUFkdmVudHVyZVVzZXJQcm9ncmVzc1ZvLnByb3RvImYKIEdldEFk",
            "dmVudHVyZVVzZXJQcm9ncmVzc1Jlc3BvbnNlEhEKCWNoYXB0ZXJJZBgBIAEo",
            "AxIvCgRsaXN0GAIgAygLMiEuc3VycHJvdG8uQWR2ZW50dXJlVXNlclByb2dy",
            "ZXNzVm9CTQojY29tLnh3d2wucHJvdG8ucHJvdG9idWZmZXIucmVzcG9uc2VC",
            "JkdldEFkdmVudHVyZVVzZXJQcm9ncmVzc1Jlc3BvbnNlQnVmZmVyYgZwcm90",
            "bzM="));
      // Listing AdventureUserProgressVoReflection.Descriptor as a dependency makes that descriptor
      // build first. The names ChapterId and List are the properties that reflection, such as the
      // JsonFormatter used by ToString, reads for each field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.AdventureUserProgressVoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetAdventureUserProgressResponse), global::Lorlania.GetAdventureUserProgressResponse.Parser, new[]{ "ChapterId", "List" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  ///get user progress of adventure levels with the given chapter
  /// </summary>
  public sealed partial class GetAdventureUserProgressResponse : pb::IMessage<GetAdventureUserProgressResponse> {
    private static readonly pb::MessageParser<GetAdventureUserProgressResponse> _parser = new pb::MessageParser<GetAdventureUserProgressResponse>(() => new GetAdventureUserProgressResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetAdventureUserProgressResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // MessageTypes[0] is the single message registered in the type info array of the static
      // constructor.
      get { return global::Lorlania.GetAdventureUserProgressResponseReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    ///selected chapter id
    /// </summary>
    public const int ChapterIdFieldNumber = 1;
    private long chapterId_;

    /// <summary>
    ///user adventure progress
    /// </summary>
    public const int ListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2. Each entry is
    /// written as its own tagged, length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.AdventureUserProgressVo> _repeated_list_codec
        = pb::FieldCodec.ForMessage(18, global::Lorlania.AdventureUserProgressVo.Parser);
    /// <summary>
    /// Readonly, so callers share this one collection object through List; only the copy
    /// constructor assigns a different one.
    /// </summary>
    private readonly pbc::RepeatedField<global::Lorlania.AdventureUserProgressVo> list_ = new pbc::RepeatedField<global::Lorlania.AdventureUserProgressVo>();

    public GetAdventureUserProgressResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GetAdventureUserProgressResponse(GetAdventureUserProgressResponse other) : this() {
      chapterId_ = other.chapterId_;
      // Clone gives the copy its own list object, so adding to or removing from one instance's
      // List leaves the other's unchanged.
      list_ = other.list_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetAdventureUserProgressResponse Clone() {
      return new GetAdventureUserProgressResponse(this);
    }

    /// <summary>
    ///selected chapter id
    /// </summary>
    public long ChapterId {
      get { return chapterId_; }
      set {
        chapterId_ = value;
      }
    }

    /// <summary>
    ///user adventure progress
    /// </summary>
    public pbc::RepeatedField<global::Lorlania.AdventureUserProgressVo> List {
      // There is no setter: callers fill or clear the returned collection in place.
      get { return list_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetAdventureUserProgressResponse);
    }

    public bool Equals(GetAdventureUserProgressResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChapterId != other.ChapterId) return false;
      // The lists must hold equal elements in the same order.
      if(!list_.Equals(other.list_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ChapterId != 0L) hash ^= ChapterId.GetHashCode();
      // The list's hash is always mixed in, even for an empty list, unlike the zero check on
      // ChapterId.
      hash ^= list_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ChapterId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ChapterId);
      }
      // Written after field 1, and CalculateSize adds the list's size in the same position, so the
      // two stay in step.
      list_.WriteTo(output, _repeated_list_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ChapterId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChapterId);
      }
      size += list_.CalculateSize(_repeated_list_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GetAdventureUserProgressResponse other) {
      if (other == null) {
        return;
      }
      if (other.ChapterId != 0L) {
        ChapterId = other.ChapterId;
      }
      // Appends rather than replaces: merging a response with 2 entries into one with 3 leaves 5,
      // in that order.
      list_.Add(other.list_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ChapterId = input.ReadInt64();
            break;
          }
          case 18: {
            // Appends each entry parsed for tag 18 to list_ in wire order, so entries that arrive
            // in separate runs accumulate.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
