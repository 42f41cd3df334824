/*
 * Defines a protobuf response message carrying two lists, one of FightCard messages and one of
 * FightEffectAction messages, plus the static holder of its descriptor. The holder's static
 * constructor decodes an embedded base64 descriptor and links it to the FightCard and
 * FightEffectAction descriptors, which runs those reflection classes' initialisers first. The
 * message has no scalar fields. Copying clones both lists, equality and hashing compare them,
 * writing and sizing hand each list to its codec, and both merge paths append rather than replace.
 * Parsing goes through the static Parser, which fills a fresh instance via
 * MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from PassiveJoinArmyResponse.proto</summary>
  public static class PassiveJoinArmyResponseReflection {
    #region Descriptor
    /// <summary>File descriptor for PassiveJoinArmyResponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static PassiveJoinArmyResponseReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1QYXNzaXZlSm9pbkFybXlSZXNwb25zZS5wcm90bxIIc3VycHJvdG8aD0Zp",
            "Z2h0Q2FyZC5wcm90bxoXRmlnaHRFZmZlY3RBY3Rpb24ucHJvdG8iewoXUGFz",
            "c2l2ZUpvaW5Bcm15UmVzcG9uc2USJwoKZmlnaHRDYXJkcxgBIAMoCzITLnN1",
            "cnByb3RvLkZpZ2h0Q2FyZBI3ChJmaWdodEVmZmVjdEFjdGlvbnMYAiADKAsy",
            "Gy5zdXJwcm90by5GaWdodEVmZmVjdEFjdGlvbkJCCiJjb20ueHd3bC5zbHd6",
            "Lm5ldHR5LnByb3RvLnJlc3BvbnNlQhxQYXNzaXZlSm9pbkFybXlSZXNwb25z",
            "ZVByb3RvYgZwcm90bzM="));
      // The dependency array supplies the imported descriptors so that the two message-typed
      // fields can be resolved while this descriptor is built.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.FightCardReflection.Descriptor, global::Lorlania.FightEffectActionReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.PassiveJoinArmyResponse), global::Lorlania.PassiveJoinArmyResponse.Parser, new[]{ "FightCards", "FightEffectActions" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class PassiveJoinArmyResponse : pb::IMessage<PassiveJoinArmyResponse>
  {
    private static readonly pb::MessageParser<PassiveJoinArmyResponse> _parser = new pb::MessageParser<PassiveJoinArmyResponse>(() => new PassiveJoinArmyResponse());
    /// <summary>
    /// Holds fields with tags this type does not recognise. It is null until one is read, and it is
    /// preserved on write and compared in equality.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<PassiveJoinArmyResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Lorlania.PassiveJoinArmyResponseReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PassiveJoinArmyResponse() {
    }

    public PassiveJoinArmyResponse(PassiveJoinArmyResponse other) : this() {
      // Cloning a list of messages clones each element as well, so the copy holds no FightCard or
      // FightEffectAction objects shared with the original.
      fightCards_ = other.fightCards_.Clone();
      fightEffectActions_ = other.fightEffectActions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public PassiveJoinArmyResponse Clone() {
      return new PassiveJoinArmyResponse(this);
    }

    /// <summary>Field number for the "fightCards" field.</summary>
    public const int FightCardsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2. Each card is length-prefixed and read back with
    /// FightCard's parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightCard> _repeated_fightCards_codec
        = pb::FieldCodec.ForMessage(10, global::Lorlania.FightCard.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.FightCard> fightCards_ = new pbc::RepeatedField<global::Lorlania.FightCard>();
    /// <summary>
    /// 战场卡牌
    /// </summary>
    public pbc::RepeatedField<global::Lorlania.FightCard> FightCards {
      get { return fightCards_; }
    }

    /// <summary>Field number for the "fightEffectActions" field.</summary>
    public const int FightEffectActionsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits (16) plus wire type 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightEffectAction> _repeated_fightEffectActions_codec
        = pb::FieldCodec.ForMessage(18, global::Lorlania.FightEffectAction.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.FightEffectAction> fightEffectActions_ = new pbc::RepeatedField<global::Lorlania.FightEffectAction>();
    /// <summary>
    /// 战场显示
    /// </summary>
    public pbc::RepeatedField<global::Lorlania.FightEffectAction> FightEffectActions {
      get { return fightEffectActions_; }
    }

    public override bool Equals(object other) {
      return Equals(other as PassiveJoinArmyResponse);
    }

    /// <summary>
    /// Lists compare element by element and in order, so the same cards in a different order make
    /// the responses unequal.
    /// </summary>
    public bool Equals(PassiveJoinArmyResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!fightCards_.Equals(other.fightCards_)) return false;
      if(!fightEffectActions_.Equals(other.fightEffectActions_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// There are no scalar defaults to skip, so both list hashes are always mixed in.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      hash ^= fightCards_.GetHashCode();
      hash ^= fightEffectActions_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Cards are written first, then effect actions, then unknown fields. An empty list writes
    /// nothing, so a default response serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      fightCards_.WriteTo(output, _repeated_fightCards_codec);
      fightEffectActions_.WriteTo(output, _repeated_fightEffectActions_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Each element costs one tag byte, a length varint and its own size. For example, a card of 5
    /// bytes adds 1 + 1 + 5 = 7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      size += fightCards_.CalculateSize(_repeated_fightCards_codec);
      size += fightEffectActions_.CalculateSize(_repeated_fightEffectActions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Appends both lists, so the existing cards and actions stay. Elements are added as they are,
    /// not cloned, so the same objects end up in both messages.
    /// </summary>
    public void MergeFrom(PassiveJoinArmyResponse other) {
      if (other == null) {
        return;
      }
      fightCards_.Add(other.fightCards_);
      fightEffectActions_.Add(other.fightEffectActions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept so they are written out again unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 record holds one card, so a stream with three cards reaches this case
            // three times and appends three elements.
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
