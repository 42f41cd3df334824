/*
 * Builds the file descriptor for Fight.proto and defines the Fight message it describes. Fight
 * carries lists of FightUser, FightEffectAction and Hurt entries, two round counters, an optional
 * nested Settle message and a usersite number. The static FightReflection constructor decodes the
 * embedded descriptor bytes and links them to the descriptors of the four files they depend on.
 * Fight.Descriptor reads through FightReflection, so the first access runs that setup.
 * Serialization, sizing and both MergeFrom overloads follow one set of rules: zero scalars and a
 * null Settle are omitted, lists are appended, and unknown tags are kept and written again.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from Fight.proto</summary>
  public static partial class FightReflection {

    #region Descriptor
    /// <summary>File descriptor for Fight.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once by the static constructor, which .NET runs before the first read of
    /// Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FightReflection() {
      // Serialized descriptor bytes, decoded from Base64 text assembled from several pieces.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtGaWdodC5wcm90bxIIc3VycHJvdG8aD0ZpZ2h0VXNlci5wcm90bxoXRmln",
            "aHRFZmZlY3RBY3Rpb24ucHJvdG8aCkh1cnQucHJvdG8aDFNldHRsZS5wcm90",
            "byLdAQoFRmlnaHQSJwoKZmlnaHRVc2VycxgBIAMoCzITLnN1cnByb3RvLkZp",
            "Z2h0VXNlchI3ChJmaWdodEVmZmVjdEFjdGlvbnMYAiADKAsyGy5zdXJwcm90",
            "by5GaWdodEVmZmVjdEFjdGlvbhIdCgVodXJ0cxgDIAMoCzIOLnN1cnByb3Rv",
            "Lkh1cnQSDQoFcm91bmQYBCABKAUSEAoIcm91bmRFbmQYBSABKAUSIAoGc2V0",
            "dGxlGAYgASgLMhAuc3VycHJvdG8uU2V0dGxlEhAKCHVzZXJzaXRlGAcgASgF",
            "QiwKHmNvbS54d3dsLnNsd3oubmV0dHkucHJvdG8uYmFzZUIKRmlnaHRQcm90",
            "b2IGcHJvdG8z"));
      // Reading each dependency's Descriptor here forces those files to initialise first. The type
      // info binds the single message to Fight and its parser, and its property names must match
      // Fight's properties, which the runtime looks up by name.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.FightUserReflection.Descriptor, global::Lorlania.FightEffectActionReflection.Descriptor, global::Lorlania.HurtReflection.Descriptor, global::Lorlania.SettleReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.Fight), global::Lorlania.Fight.Parser, new[]{ "FightUsers", "FightEffectActions", "Hurts", "Round", "RoundEnd", "Settle", "Usersite" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  ///战斗信息
  /// </summary>
  public sealed partial class Fight : pb::IMessage<Fight>
  {
    /// <summary>
    /// Shared parser; each parse starts from a new empty Fight.
    /// </summary>
    private static readonly pb::MessageParser<Fight> _parser = new pb::MessageParser<Fight>(() => new Fight());
    /// <summary>
    /// Unrecognised wire fields, null until one is read, re-emitted on write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Fight> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because Fight is the only message type registered in FightReflection.
      get { return global::Lorlania.FightReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Fight() {
    }

    /// <summary>
    /// Lists are cloned so the copy's lists change independently of the source's. Settle is cloned
    /// only when present, so an absent Settle stays null in the copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Fight(Fight other) : this() {
      fightUsers_ = other.fightUsers_.Clone();
      fightEffectActions_ = other.fightEffectActions_.Clone();
      hurts_ = other.hurts_.Clone();
      round_ = other.round_;
      roundEnd_ = other.roundEnd_;
      settle_ = other.settle_ != null ? other.settle_.Clone() : null;
      usersite_ = other.usersite_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Fight Clone() {
      return new Fight(this);
    }

    /// <summary>Field number for the "FightUsers" field.</summary>
    public const int FightUsersFieldNumber = 1;
    /// <summary>
    /// Field 1 codec, tag 10 = (1 &lt;&lt; 3) | 2, one length-delimited FightUser per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightUser> _repeated_fightUsers_codec
        = pb::FieldCodec.ForMessage(10, global::Lorlania.FightUser.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.FightUser> fightUsers_ = new pbc::RepeatedField<global::Lorlania.FightUser>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.FightUser> FightUsers {
      get { return fightUsers_; }
    }

    /// <summary>Field number for the "FightEffectActions" field.</summary>
    public const int FightEffectActionsFieldNumber = 2;
    /// <summary>
    /// Field 2 codec, tag 18 = (2 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightEffectAction> _repeated_fightEffectActions_codec
        = pb::FieldCodec.ForMessage(18, global::Lorlania.FightEffectAction.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.FightEffectAction> fightEffectActions_ = new pbc::RepeatedField<global::Lorlania.FightEffectAction>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.FightEffectAction> FightEffectActions {
      get { return fightEffectActions_; }
    }

    /// <summary>Field number for the "Hurts" field.</summary>
    public const int HurtsFieldNumber = 3;
    /// <summary>
    /// Field 3 codec, tag 26 = (3 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.Hurt> _repeated_hurts_codec
        = pb::FieldCodec.ForMessage(26, global::Lorlania.Hurt.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.Hurt> hurts_ = new pbc::RepeatedField<global::Lorlania.Hurt>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.Hurt> Hurts {
      get { return hurts_; }
    }

    /// <summary>Field number for the "Round" field.</summary>
    public const int RoundFieldNumber = 4;
    private int round_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Round {
      get { return round_; }
      set {
        round_ = value;
      }
    }

    /// <summary>Field number for the "RoundEnd" field.</summary>
    public const int RoundEndFieldNumber = 5;
    private int roundEnd_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoundEnd {
      get { return roundEnd_; }
      set {
        roundEnd_ = value;
      }
    }

    /// <summary>Field number for the "settle" field.</summary>
    public const int SettleFieldNumber = 6;
    /// <summary>
    /// Null means absent, so presence is tracked here, unlike the int fields. A non-null Settle
    /// whose fields are all defaults is still written, as tag 50 followed by length 0.
    /// </summary>
    private global::Lorlania.Settle settle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Lorlania.Settle Settle {
      get { return settle_; }
      set {
        settle_ = value;
      }
    }

    /// <summary>Field number for the "usersite" field.</summary>
    public const int UsersiteFieldNumber = 7;
    private int usersite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Usersite {
      get { return usersite_; }
      set {
        usersite_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Fight);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Fight other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!fightUsers_.Equals(other.fightUsers_)) return false;
      if(!fightEffectActions_.Equals(other.fightEffectActions_)) return false;
      if(!hurts_.Equals(other.hurts_)) return false;
      if (Round != other.Round) return false;
      if (RoundEnd != other.RoundEnd) return false;
      if (!object.Equals(Settle, other.Settle)) return false;
      if (Usersite != other.Usersite) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the parts; Settle contributes only when set, and zero ints are skipped.
      int hash = 1;
      hash ^= fightUsers_.GetHashCode();
      hash ^= fightEffectActions_.GetHashCode();
      hash ^= hurts_.GetHashCode();
      if (Round != 0) hash ^= Round.GetHashCode();
      if (RoundEnd != 0) hash ^= RoundEnd.GetHashCode();
      if (settle_ != null) hash ^= Settle.GetHashCode();
      if (Usersite != 0) hash ^= Usersite.GetHashCode();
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
      fightUsers_.WriteTo(output, _repeated_fightUsers_codec);
      fightEffectActions_.WriteTo(output, _repeated_fightEffectActions_codec);
      hurts_.WriteTo(output, _repeated_hurts_codec);
      if (Round != 0) {
        // Tag 32 = (4 << 3) | 0: field 4, varint.
        output.WriteRawTag(32);
        output.WriteInt32(Round);
      }
      if (RoundEnd != 0) {
        // Tag 40 = (5 << 3) | 0: field 5, varint.
        output.WriteRawTag(40);
        output.WriteInt32(RoundEnd);
      }
      if (settle_ != null) {
        // Tag 50 = (6 << 3) | 2. WriteMessage writes Settle's length, then its bytes.
        output.WriteRawTag(50);
        output.WriteMessage(Settle);
      }
      if (Usersite != 0) {
        // Tag 56 = (7 << 3) | 0: field 7, varint.
        output.WriteRawTag(56);
        output.WriteInt32(Usersite);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += fightUsers_.CalculateSize(_repeated_fightUsers_codec);
      size += fightEffectActions_.CalculateSize(_repeated_fightEffectActions_codec);
      size += hurts_.CalculateSize(_repeated_hurts_codec);
      if (Round != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Round);
      }
      if (RoundEnd != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundEnd);
      }
      if (settle_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Settle);
      }
      if (Usersite != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Usersite);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Fight other) {
      if (other == null) {
        return;
      }
      fightUsers_.Add(other.fightUsers_);
      fightEffectActions_.Add(other.fightEffectActions_);
      hurts_.Add(other.hurts_);
      if (other.Round != 0) {
        Round = other.Round;
      }
      if (other.RoundEnd != 0) {
        RoundEnd = other.RoundEnd;
      }
      if (other.settle_ != null) {
        if (settle_ == null) {
          Settle = new global::Lorlania.Settle();
        }
        Settle.MergeFrom(other.Settle);
      }
      if (other.Usersite != 0) {
        Usersite = other.Usersite;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Records and skips the unknown field so the next ReadTag starts on a tag boundary.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            fightUsers_.AddEntriesFrom(input, _repeated_fightUsers_codec);
            break;
          }
          case 18: {
            fightEffectActions_.AddEntriesFrom(input, _repeated_fightEffectActions_codec);
            break;
          }
          case 26: {
            hurts_.AddEntriesFrom(input, _repeated_hurts_codec);
            break;
          }
          case 32: {
            Round = input.ReadInt32();
            break;
          }
          case 40: {
            RoundEnd = input.ReadInt32();
            break;
          }
          case 50: {
            // A Settle already present, from an earlier tag 50 or a prior merge, is reused.
            // ReadMessage then merges into it instead of replacing it.
            if (settle_ == null) {
              Settle = new global::Lorlania.Settle();
            }
            input.ReadMessage(Settle);
            break;
          }
          case 56: {
            Usersite = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
