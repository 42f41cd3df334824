/*
 * Defines the wire message for an exchange action response, read and written with the
 * Google.Protobuf runtime. It carries a stage type, an owner uid string, a cost, and two repeated
 * lists of FightCard and FightEffectAction messages. WriteTo and CalculateSize must agree field by
 * field, because the library's byte-array helpers size the buffer with CalculateSize before
 * WriteTo fills it. MergeFrom(CodedInputStream) reads tags until the input ends, sends each known
 * tag to its field, and keeps unknown ones in _unknownFields so they are written back unchanged.
 * Scalars that are zero or empty count as unset and are skipped on write, hash and merge.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  #region Messages
  /// <summary>
  ///兑换行为响应
  /// </summary>
  public sealed partial class ExchangeActionResponse : pb::IMessage<ExchangeActionResponse>
  {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh empty instance, which MergeFrom then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<ExchangeActionResponse> _parser = new pb::MessageParser<ExchangeActionResponse>(() => new ExchangeActionResponse());
    /// <summary>
    /// Holds wire fields whose tags this class does not recognise. It stays null until such a field
    /// is read, and WriteTo emits it again so a round trip keeps those fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExchangeActionResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type in the ExchangeActionResponseReflection file descriptor.
      get { return global::Lorlania.ExchangeActionResponseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExchangeActionResponse() {
    }

    /// <summary>
    /// The string and ints are assigned directly, since the string is immutable. Both lists are
    /// cloned, so adding to or removing from the copy's lists leaves the source's lists untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExchangeActionResponse(ExchangeActionResponse other) : this() {
      stageType_ = other.stageType_;
      ownerUid_ = other.ownerUid_;
      cost_ = other.cost_;
      fightCards_ = other.fightCards_.Clone();
      fightEffectActions_ = other.fightEffectActions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExchangeActionResponse Clone() {
      return new ExchangeActionResponse(this);
    }

    /// <summary>Field number for the "stageType" field.</summary>
    public const int StageTypeFieldNumber = 1;
    private int stageType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StageType {
      get { return stageType_; }
      set {
        stageType_ = value;
      }
    }

    /// <summary>Field number for the "ownerUid" field.</summary>
    public const int OwnerUidFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter's CheckNotNull throws on null.
    /// OwnerUid.Length can therefore be read without a null check in Equals, GetHashCode, WriteTo,
    /// CalculateSize and MergeFrom.
    /// </summary>
    private string ownerUid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OwnerUid {
      get { return ownerUid_; }
      set {
        ownerUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cost" field.</summary>
    public const int CostFieldNumber = 3;
    private int cost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cost {
      get { return cost_; }
      set {
        cost_ = value;
      }
    }

    /// <summary>Field number for the "fightCards" field.</summary>
    public const int FightCardsFieldNumber = 4;
    /// <summary>
    /// Codec for field 4 using tag 34 = (4 &lt;&lt; 3) | 2. Wire type 2 is length-delimited, so
    /// each card goes out as its own tagged, length-prefixed sub-message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightCard> _repeated_fightCards_codec
        = pb::FieldCodec.ForMessage(34, global::Lorlania.FightCard.Parser);
    /// <summary>
    /// Readonly, and assigned only at construction. Callers change it through the FightCards
    /// getter, and any reference they hold keeps seeing the current contents.
    /// </summary>
    private readonly pbc::RepeatedField<global::Lorlania.FightCard> fightCards_ = new pbc::RepeatedField<global::Lorlania.FightCard>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.FightCard> FightCards {
      get { return fightCards_; }
    }

    /// <summary>Field number for the "fightEffectActions" field.</summary>
    public const int FightEffectActionsFieldNumber = 5;
    /// <summary>
    /// Codec for field 5 using tag 42 = (5 &lt;&lt; 3) | 2, a length-delimited sub-message per
    /// effect action.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightEffectAction> _repeated_fightEffectActions_codec
        = pb::FieldCodec.ForMessage(42, global::Lorlania.FightEffectAction.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.FightEffectAction> fightEffectActions_ = new pbc::RepeatedField<global::Lorlania.FightEffectAction>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.FightEffectAction> FightEffectActions {
      get { return fightEffectActions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ExchangeActionResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExchangeActionResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (StageType != other.StageType) return false;
      if (OwnerUid != other.OwnerUid) return false;
      if (Cost != other.Cost) return false;
      if(!fightCards_.Equals(other.fightCards_)) return false;
      if(!fightEffectActions_.Equals(other.fightEffectActions_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each part. Zero or empty scalars are skipped, so a message with
      // only defaults and empty lists hashes from the lists alone.
      int hash = 1;
      if (StageType != 0) hash ^= StageType.GetHashCode();
      if (OwnerUid.Length != 0) hash ^= OwnerUid.GetHashCode();
      if (Cost != 0) hash ^= Cost.GetHashCode();
      hash ^= fightCards_.GetHashCode();
      hash ^= fightEffectActions_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics and logs, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StageType != 0) {
        // Tag 8 = (1 << 3) | 0: field 1, varint wire type.
        output.WriteRawTag(8);
        output.WriteInt32(StageType);
      }
      if (OwnerUid.Length != 0) {
        // Tag 18 = (2 << 3) | 2: field 2, length-delimited, so the UTF-8 byte count precedes the
        // text.
        output.WriteRawTag(18);
        output.WriteString(OwnerUid);
      }
      if (Cost != 0) {
        // Tag 24 = (3 << 3) | 0: field 3, varint.
        output.WriteRawTag(24);
        output.WriteInt32(Cost);
      }
      // Each list writes one tagged entry per element; an empty list writes nothing.
      fightCards_.WriteTo(output, _repeated_fightCards_codec);
      fightEffectActions_.WriteTo(output, _repeated_fightEffectActions_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (StageType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StageType);
      }
      if (OwnerUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OwnerUid);
      }
      if (Cost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
      }
      size += fightCards_.CalculateSize(_repeated_fightCards_codec);
      size += fightEffectActions_.CalculateSize(_repeated_fightEffectActions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExchangeActionResponse other) {
      if (other == null) {
        return;
      }
      if (other.StageType != 0) {
        StageType = other.StageType;
      }
      if (other.OwnerUid.Length != 0) {
        OwnerUid = other.OwnerUid;
      }
      if (other.Cost != 0) {
        Cost = other.Cost;
      }
      fightCards_.Add(other.fightCards_);
      fightEffectActions_.Add(other.fightEffectActions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skips the unrecognised field's value while recording it, so the loop stays aligned
            // on the next tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            StageType = input.ReadInt32();
            break;
          }
          case 18: {
            OwnerUid = input.ReadString();
            break;
          }
          case 24: {
            Cost = input.ReadInt32();
            break;
          }
          case 34: {
            // Each tag-34 occurrence appends cards to whatever the list already holds.
            fightCards_.AddEntriesFrom(input, _repeated_fightCards_codec);
            break;
          }
          case 42: {
            fightEffectActions_.AddEntriesFrom(input, _repeated_fightEffectActions_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}
