/*
 * Defines a protobuf request message holding a card id string, two int positions, a list of army
 * id strings and an int join type, plus a static holder that builds its descriptor. The holder's
 * static constructor decodes an embedded base64 descriptor and registers the message type with its
 * parser and five property names. The message's Descriptor reads entry 0 of that holder. WriteTo
 * skips any scalar left at its default (empty string or zero) and passes the list to its codec,
 * and CalculateSize follows the same rules so callers can size a buffer first. Parsing goes
 * through the static Parser, which creates an empty instance and fills it with
 * MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from PassiveJoinArmyRequest.proto</summary>
  public static class PassiveJoinArmyRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for PassiveJoinArmyRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor, which the runtime runs before the first access to
    /// Descriptor, so the getter never returns an unset value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static PassiveJoinArmyRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxQYXNzaXZlSm9pbkFybXlSZXF1ZXN0LnByb3RvEghzdXJwcm90byJ0ChZQ",
            "YXNzaXZlSm9pbkFybXlSZXF1ZXN0EgsKA2NpZBgBIAEoCRIRCglzdGFydFNp",
            "dGUYAiABKAUSEgoKdGFyZ2V0U2l0ZRgDIAEoBRIQCghhcm15Q2lkcxgEIAMo",
            "CRIUCgxqb2luQXJteVR5cGUYBSABKAVCQAohY29tLnh3d2wuc2x3ei5uZXR0",
            "eS5wcm90by5yZXF1ZXN0QhtQYXNzaXZlSm9pbkFybXlSZXF1ZXN0UHJvdG9i",
            "BnByb3RvMw=="));
      // The empty dependency array matches a message built only from strings and ints. The type
      // info binds the message to its parser and to the property names reflection uses for the
      // five fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.PassiveJoinArmyRequest), global::Lorlania.PassiveJoinArmyRequest.Parser, new[]{ "Cid", "StartSite", "TargetSite", "ArmyCids", "JoinArmyType" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class PassiveJoinArmyRequest : pb::IMessage<PassiveJoinArmyRequest>
  {
    /// <summary>
    /// The factory builds a fresh empty message for every parse, so parsed instances share no
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<PassiveJoinArmyRequest> _parser = new pb::MessageParser<PassiveJoinArmyRequest>(() => new PassiveJoinArmyRequest());
    /// <summary>
    /// Collects fields whose tags this type does not recognise. It stays null until one arrives,
    /// and it is written back out and counted in equality and hashing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<PassiveJoinArmyRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Lorlania.PassiveJoinArmyRequestReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PassiveJoinArmyRequest() {
    }

    /// <summary>
    /// Strings and ints are immutable, so they are shared directly. The list and unknown fields are
    /// cloned so that edits to the copy never reach the original.
    /// </summary>
    public PassiveJoinArmyRequest(PassiveJoinArmyRequest other) : this() {
      cid_ = other.cid_;
      startSite_ = other.startSite_;
      targetSite_ = other.targetSite_;
      armyCids_ = other.armyCids_.Clone();
      joinArmyType_ = other.joinArmyType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public PassiveJoinArmyRequest Clone() {
      return new PassiveJoinArmyRequest(this);
    }

    /// <summary>Field number for the "cid" field.</summary>
    public const int CidFieldNumber = 1;
    private string cid_ = "";
    /// <summary>
    /// 进场武将cid
    /// </summary>
    public string Cid {
      get { return cid_; }
      set {
        // CheckNotNull throws on null, so Cid is never null and the Length checks elsewhere cannot
        // dereference null. An empty string is the unset value.
        cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "startSite" field.</summary>
    public const int StartSiteFieldNumber = 2;
    private int startSite_;
    /// <summary>
    /// 卡牌所在部队位置
    /// </summary>
    public int StartSite {
      get { return startSite_; }
      set {
        startSite_ = value;
      }
    }

    /// <summary>Field number for the "targetSite" field.</summary>
    public const int TargetSiteFieldNumber = 3;
    private int targetSite_;
    /// <summary>
    /// 目标位置
    /// </summary>
    public int TargetSite {
      get { return targetSite_; }
      set {
        targetSite_ = value;
      }
    }

    /// <summary>Field number for the "armyCids" field.</summary>
    public const int ArmyCidsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 shifted left three bits (32) plus wire type 2 for length-delimited data.
    /// Each army id is written as its own tagged entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_armyCids_codec
        = pb::FieldCodec.ForString(34);
    private readonly pbc::RepeatedField<string> armyCids_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// 投靠的军队
    /// </summary>
    public pbc::RepeatedField<string> ArmyCids {
      // There is no setter: callers change the list in place, and the readonly field keeps the
      // same instance for the codec and the copy logic.
      get { return armyCids_; }
    }

    /// <summary>Field number for the "joinArmyType" field.</summary>
    public const int JoinArmyTypeFieldNumber = 5;
    private int joinArmyType_;
    /// <summary>
    /// 投靠方式
    /// </summary>
    public int JoinArmyType {
      get { return joinArmyType_; }
      set {
        joinArmyType_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as PassiveJoinArmyRequest);
    }

    /// <summary>
    /// Compares every field by value, including the list element by element and in order, and the
    /// unknown fields. Two default instances compare equal.
    /// </summary>
    public bool Equals(PassiveJoinArmyRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Cid != other.Cid) return false;
      if (StartSite != other.StartSite) return false;
      if (TargetSite != other.TargetSite) return false;
      if(!armyCids_.Equals(other.armyCids_)) return false;
      if (JoinArmyType != other.JoinArmyType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Scalars at their default are left out, matching WriteTo's omission. The list hash is always
    /// mixed in.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Cid.Length != 0) hash ^= Cid.GetHashCode();
      if (StartSite != 0) hash ^= StartSite.GetHashCode();
      if (TargetSite != 0) hash ^= TargetSite.GetHashCode();
      hash ^= armyCids_.GetHashCode();
      if (JoinArmyType != 0) hash ^= JoinArmyType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in field-number order, each preceded by its tag. For example, StartSite 3
    /// writes tag 16 (field 2, varint) and then byte 3, two bytes in all, while StartSite 0 writes
    /// nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Cid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Cid);
      }
      if (StartSite != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StartSite);
      }
      if (TargetSite != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TargetSite);
      }
      armyCids_.WriteTo(output, _repeated_armyCids_codec);
      if (JoinArmyType != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(JoinArmyType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must agree byte for byte with WriteTo. Each set scalar costs one tag byte plus its encoded
    /// size, so Cid "ab" adds 1 + (1 length byte + 2) = 4.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Cid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
      }
      if (StartSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartSite);
      }
      if (TargetSite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetSite);
      }
      size += armyCids_.CalculateSize(_repeated_armyCids_codec);
      if (JoinArmyType != 0) {
        // A negative JoinArmyType encodes as a ten-byte int32 varint, which this size accounts
        // for.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JoinArmyType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Non-default scalars from other overwrite this message's values, while default ones leave
    /// them unchanged. A null other is ignored.
    /// </summary>
    public void MergeFrom(PassiveJoinArmyRequest other) {
      if (other == null) {
        return;
      }
      if (other.Cid.Length != 0) {
        Cid = other.Cid;
      }
      if (other.StartSite != 0) {
        StartSite = other.StartSite;
      }
      if (other.TargetSite != 0) {
        TargetSite = other.TargetSite;
      }
      // Appends rather than replaces, so merging the same source twice duplicates its army ids.
      armyCids_.Add(other.armyCids_);
      if (other.JoinArmyType != 0) {
        JoinArmyType = other.JoinArmyType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. If a scalar tag appears twice, the later value
      // overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so extra fields survive a re-send.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Cid = input.ReadString();
            break;
          }
          case 16: {
            StartSite = input.ReadInt32();
            break;
          }
          case 24: {
            TargetSite = input.ReadInt32();
            break;
          }
          case 34: {
            // Appends, so entries from several tag-34 records all accumulate in the list.
            armyCids_.AddEntriesFrom(input, _repeated_armyCids_codec);
            break;
          }
          case 40: {
            JoinArmyType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
