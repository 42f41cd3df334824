/*
 * Declares the schema descriptor for a message with an int DefSite, a string DefUid and a list of
 * FightEffectAction entries, and the message class that carries them.
 * BlockNoticeResponseReflection builds the file descriptor once, from embedded schema bytes plus
 * the FightEffectAction descriptor it depends on. BlockNoticeResponse.Descriptor then reads its
 * message type from there. WriteTo and CalculateSize skip fields at 0 or empty, in matching order,
 * while MergeFrom(CodedInputStream) dispatches on tags and keeps unknown ones. The object
 * MergeFrom overwrites scalars only with non-default values and appends list entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

/// <summary>Holder for reflection information generated from BlockNoticeResponse.proto</summary>
public static class BlockNoticeResponseReflection {

  #region Descriptor
  /// <summary>
  /// Reading this property runs the static constructor first, so descriptor is already set when it
  /// is returned.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, on first use of the class. The dependency array must include
  /// FightEffectActionReflection.Descriptor because the list field refers to that message type, and
  /// touching it builds that descriptor first.
  /// </summary>
  static BlockNoticeResponseReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChlCbG9ja05vdGljZVJlc3BvbnNlLnByb3RvEghzdXJwcm90bxoXRmlnaHRF",
          "ZmZlY3RBY3Rpb24ucHJvdG8ibwoTQmxvY2tOb3RpY2VSZXNwb25zZRIPCgdk",
          "ZWZTaXRlGAEgASgFEg4KBmRlZlVpZBgCIAEoCRI3ChJmaWdodEVmZmVjdEFj",
          "dGlvbnMYAyADKAsyGy5zdXJwcm90by5GaWdodEVmZmVjdEFjdGlvbkJGCiJj",
          "b20ueHd3bC5zbHd6Lm5ldHR5LnByb3RvLnJlc3BvbnNlQiBCbG9ja05vdGlj",
          "ZVJlc3BvbnNlUmVzcG9uc2VQcm90b2IGcHJvdG8z"));
    // The property-name array has to match the message's fields in schema order, so reflection can
    // map each field to DefSite, DefUid and FightEffectActions.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Lorlania.FightEffectActionReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.BlockNoticeResponse), global::Lorlania.BlockNoticeResponse.Parser, new[]{ "DefSite", "DefUid", "FightEffectActions" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class BlockNoticeResponse : pb::IMessage<BlockNoticeResponse>
{
  /// <summary>
  /// Every parse starts from a fresh empty instance created by this factory.
  /// </summary>
  private static readonly pb::MessageParser<BlockNoticeResponse> _parser = new pb::MessageParser<BlockNoticeResponse>(() => new BlockNoticeResponse());
  /// <summary>
  /// Null until an unknown tag is met; the serialising members check for null before use.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BlockNoticeResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // This message is the only type registered in the reflection class's list, so it sits at index
    // 0.
    get { return global::Lorlania.BlockNoticeResponseReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BlockNoticeResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BlockNoticeResponse(BlockNoticeResponse other) : this() {
    defSite_ = other.defSite_;
    defUid_ = other.defUid_;
    // Cloning the list means the copy and the source can gain entries independently; the string
    // needs no copy because strings are immutable.
    fightEffectActions_ = other.fightEffectActions_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BlockNoticeResponse Clone() {
    return new BlockNoticeResponse(this);
  }

  /// <summary>Field number for the "defSite" field.</summary>
  public const int DefSiteFieldNumber = 1;
  /// <summary>
  /// A DefSite of 0 is treated as absent: it is not written and does not overwrite on merge.
  /// </summary>
  private int defSite_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DefSite {
    get { return defSite_; }
    set {
      defSite_ = value;
    }
  }

  /// <summary>Field number for the "defUid" field.</summary>
  public const int DefUidFieldNumber = 2;
  private string defUid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DefUid {
    get { return defUid_; }
    set {
      // Throws on null, so DefUid is never null and its Length can be read without a check.
      defUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "fightEffectActions" field.</summary>
  public const int FightEffectActionsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 shifted left three bits (24) plus wire type 2, so each action becomes a
  /// separate length-delimited record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Lorlania.FightEffectAction> _repeated_fightEffectActions_codec
      = pb::FieldCodec.ForMessage(26, global::Lorlania.FightEffectAction.Parser);
  /// <summary>
  /// No setter is exposed; parsing and merging only ever add entries to this one list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Lorlania.FightEffectAction> fightEffectActions_ = new pbc::RepeatedField<global::Lorlania.FightEffectAction>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Lorlania.FightEffectAction> FightEffectActions {
    get { return fightEffectActions_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BlockNoticeResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BlockNoticeResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars compare by value, the list entry by entry, and unknown fields via static
    // object.Equals, which counts two nulls as equal.
    if (DefSite != other.DefSite) return false;
    if (DefUid != other.DefUid) return false;
    if(!fightEffectActions_.Equals(other.fightEffectActions_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Default-valued fields are skipped, so a message with DefSite 0 and empty DefUid hashes from
    // the list and unknown fields alone.
    int hash = 1;
    if (DefSite != 0) hash ^= DefSite.GetHashCode();
    if (DefUid.Length != 0) hash ^= DefUid.GetHashCode();
    hash ^= fightEffectActions_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 as a varint, and tag 18 below is field 2 as length-delimited text.
    if (DefSite != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(DefSite);
    }
    if (DefUid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(DefUid);
    }
    // Writes nothing for an empty list, otherwise one tag-26 record per entry.
    fightEffectActions_.WriteTo(output, _repeated_fightEffectActions_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each present scalar adds one tag byte plus its encoded size; for example, DefUid "ab" adds 1
    // + 1 + 2 = 4 bytes.
    int size = 0;
    if (DefSite != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefSite);
    }
    if (DefUid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DefUid);
    }
    size += fightEffectActions_.CalculateSize(_repeated_fightEffectActions_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BlockNoticeResponse other) {
    if (other == null) {
      return;
    }
    // Only non-default values are copied, so a source with DefSite 0 leaves this DefSite as it
    // was.
    if (other.DefSite != 0) {
      DefSite = other.DefSite;
    }
    if (other.DefUid.Length != 0) {
      DefUid = other.DefUid;
    }
    // The source's entries are appended; duplicates are kept.
    fightEffectActions_.Add(other.fightEffectActions_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input; a repeated scalar tag overwrites, so the last value read
    // wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags go into _unknownFields so WriteTo can emit them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          DefSite = input.ReadInt32();
          break;
        }
        case 18: {
          DefUid = input.ReadString();
          break;
        }
        case 26: {
          fightEffectActions_.AddEntriesFrom(input, _repeated_fightEffectActions_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
