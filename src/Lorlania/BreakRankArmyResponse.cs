/*
 * Defines a reply holding two lists of messages, FightCards and FightEffectActions, and no scalar
 * fields. BreakRankArmyResponseReflection builds its descriptor once from embedded schema bytes
 * and from the FightCard and FightEffectAction descriptors that those lists refer to. Because both
 * fields are lists, WriteTo and CalculateSize always handle both lists and then any unknown
 * fields. Parsing adds one entry per tag occurrence, and the object MergeFrom concatenates the
 * source's lists onto this one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

/// <summary>Holder for reflection information generated from BreakRankArmyResponse.proto</summary>
public static class BreakRankArmyResponseReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, on first use. Both dependency descriptors are read before this file's descriptor is
  /// built, which triggers their own static setup first.
  /// </summary>
  static BreakRankArmyResponseReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChtCcmVha1JhbmtBcm15UmVzcG9uc2UucHJvdG8SCHN1cnByb3RvGg9GaWdo",
          "dENhcmQucHJvdG8aF0ZpZ2h0RWZmZWN0QWN0aW9uLnByb3RvInkKFUJyZWFr",
          "UmFua0FybXlSZXNwb25zZRInCgpmaWdodENhcmRzGAEgAygLMhMuc3VycHJv",
          "dG8uRmlnaHRDYXJkEjcKEmZpZ2h0RWZmZWN0QWN0aW9ucxgCIAMoCzIbLnN1",
          "cnByb3RvLkZpZ2h0RWZmZWN0QWN0aW9uQkAKImNvbS54d3dsLnNsd3oubmV0",
          "dHkucHJvdG8ucmVzcG9uc2VCGkJyZWFrUmFua0FybXlSZXNwb25zZVByb3Rv",
          "YgZwcm90bzM="));
    // Property names follow the schema's field order: FightCards is field 1 and FightEffectActions
    // field 2.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Lorlania.FightCardReflection.Descriptor, global::Lorlania.FightEffectActionReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.BreakRankArmyResponse), global::Lorlania.BreakRankArmyResponse.Parser, new[]{ "FightCards", "FightEffectActions" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class BreakRankArmyResponse : pb::IMessage<BreakRankArmyResponse>
{
  private static readonly pb::MessageParser<BreakRankArmyResponse> _parser = new pb::MessageParser<BreakRankArmyResponse>(() => new BreakRankArmyResponse());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BreakRankArmyResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // This message is the only type registered in the reflection class, so it is at index 0.
    get { return global::Lorlania.BreakRankArmyResponseReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BreakRankArmyResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BreakRankArmyResponse(BreakRankArmyResponse other) : this() {
    // Both lists are cloned so the copy can gain or lose entries without touching the source.
    fightCards_ = other.fightCards_.Clone();
    fightEffectActions_ = other.fightEffectActions_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BreakRankArmyResponse Clone() {
    return new BreakRankArmyResponse(this);
  }

  /// <summary>Field number for the "fightCards" field.</summary>
  public const int FightCardsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 (8) plus wire type 2, so each FightCard is a separate length-delimited
  /// record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Lorlania.FightCard> _repeated_fightCards_codec
      = pb::FieldCodec.ForMessage(10, global::Lorlania.FightCard.Parser);
  /// <summary>
  /// A fixed list instance with no setter; contents change only through the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Lorlania.FightCard> fightCards_ = new pbc::RepeatedField<global::Lorlania.FightCard>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Lorlania.FightCard> FightCards {
    get { return fightCards_; }
  }

  /// <summary>Field number for the "fightEffectActions" field.</summary>
  public const int FightEffectActionsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 (16) plus wire type 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Lorlania.FightEffectAction> _repeated_fightEffectActions_codec
      = pb::FieldCodec.ForMessage(18, global::Lorlania.FightEffectAction.Parser);
  private readonly pbc::RepeatedField<global::Lorlania.FightEffectAction> fightEffectActions_ = new pbc::RepeatedField<global::Lorlania.FightEffectAction>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Lorlania.FightEffectAction> FightEffectActions {
    get { return fightEffectActions_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BreakRankArmyResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BreakRankArmyResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists compare entry by entry, so order matters.
    if(!fightCards_.Equals(other.fightCards_)) return false;
    if(!fightEffectActions_.Equals(other.fightEffectActions_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in both list hashes and, when present, the unknown fields.
    int hash = 1;
    hash ^= fightCards_.GetHashCode();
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
    // FightCards are written before FightEffectActions. Parsing switches on each tag, so it also
    // accepts them interleaved.
    fightCards_.WriteTo(output, _repeated_fightCards_codec);
    fightEffectActions_.WriteTo(output, _repeated_fightEffectActions_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // A message with both lists empty and no unknown fields sizes to 0 and writes no bytes.
    size += fightCards_.CalculateSize(_repeated_fightCards_codec);
    size += fightEffectActions_.CalculateSize(_repeated_fightEffectActions_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BreakRankArmyResponse other) {
    // A null source is ignored.
    if (other == null) {
      return;
    }
    // Entries are appended, not replaced, so merging twice doubles them.
    fightCards_.Add(other.fightCards_);
    fightEffectActions_.Add(other.fightEffectActions_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are kept in _unknownFields so they are written back out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each tag-10 occurrence adds one FightCard; tag 18 below adds one FightEffectAction.
          fightCards_.AddEntriesFrom(input, _repeated_fightCards_codec);
          break;
        }
        case 18: {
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
