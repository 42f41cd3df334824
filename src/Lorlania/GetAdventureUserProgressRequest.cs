/*
 * Carries one 64-bit chapter id as a Protocol Buffers message. The static Parser creates empty
 * instances, MergeFrom(CodedInputStream) fills them from wire bytes, and WriteTo writes them back
 * out; CalculateSize predicts the same byte count. Tags the message does not recognise are kept in
 * _unknownFields, so they survive a parse-and-write round trip and count in Equals and
 * GetHashCode. A zero chapter id is treated as unset: it is skipped when writing, when sizing,
 * when hashing and when merging from another instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  #region Messages
  /// <summary>
  ///get user progress of adventure levels with the given chapter
  /// </summary>
  public sealed partial class GetAdventureUserProgressRequest : pb::IMessage<GetAdventureUserProgressRequest> {
    private static readonly pb::MessageParser<GetAdventureUserProgressRequest> _parser = new pb::MessageParser<GetAdventureUserProgressRequest>(() => new GetAdventureUserProgressRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; the methods below either test it
    /// for null or hand it to UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetAdventureUserProgressRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this message to the first message type declared in that file descriptor.
      get { return global::Lorlania.GetAdventureUserProgressRequestReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    ///selected chapter id
    /// </summary>
    public const int ChapterIdFieldNumber = 1;
    private long chapterId_;

    public GetAdventureUserProgressRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Chaining to the parameterless constructor makes OnConstruction run before any field is
    /// copied.
    /// </summary>
    public GetAdventureUserProgressRequest(GetAdventureUserProgressRequest other) : this() {
      chapterId_ = other.chapterId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetAdventureUserProgressRequest Clone() {
      return new GetAdventureUserProgressRequest(this);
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

    public override bool Equals(object other) {
      return Equals(other as GetAdventureUserProgressRequest);
    }

    public bool Equals(GetAdventureUserProgressRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ChapterId != other.ChapterId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (ChapterId != 0L) hash ^= ChapterId.GetHashCode();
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
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt64(ChapterId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ChapterId != 0L) {
        // One tag byte plus the varint length. An id of 300 needs 2 varint bytes, so this adds 3;
        // a negative id needs 10 varint bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChapterId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GetAdventureUserProgressRequest other) {
      if (other == null) {
        return;
      }
      // Because zero means unset, a merge cannot clear the value: if this id is 5 and other's id
      // is 0, the result stays 5.
      if (other.ChapterId != 0L) {
        ChapterId = other.ChapterId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; if tag 8 appears more than
      // once, the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag, including field 1 sent with a different wire type, is stored rather
            // than dropped, so WriteTo can emit it again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ChapterId = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
