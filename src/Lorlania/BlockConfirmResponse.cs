/*
 * Holds a message with an int DefSite, four strings (AttackUid, BlockCid, BlockUid, OperType) and
 * a list of FightEffectAction entries, and converts it to and from the Protocol Buffers binary
 * format. WriteTo and CalculateSize walk the fields in the same order and skip any scalar left at
 * 0 or empty, so the two must be changed together when a field is added.
 * MergeFrom(CodedInputStream) reverses WriteTo by dispatching on each tag. Tags it does not
 * recognise are kept in _unknownFields and written back out after the known fields. Equality,
 * hashing and cloning all cover the same six fields plus the unknown set.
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
  /// Its schema metadata is not held here but comes from BlockConfirmResponseReflection's file
  /// descriptor through the Descriptor property.
  /// </summary>
  public sealed class BlockConfirmResponse : pb::IMessage<BlockConfirmResponse>
  {
    /// <summary>
    /// Shared parser whose factory gives every parse a fresh empty instance that MergeFrom then
    /// fills, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<BlockConfirmResponse> _parser = new pb::MessageParser<BlockConfirmResponse>(() => new BlockConfirmResponse());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why WriteTo,
    /// CalculateSize and GetHashCode test it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BlockConfirmResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The message is taken as the first message type of that file descriptor.
      get { return Lorlania.BlockConfirmResponseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BlockConfirmResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BlockConfirmResponse(BlockConfirmResponse other) : this() {
      // Strings are immutable, so copying references is enough for them. The list is replaced by
      // its Clone, so adding to the copy's FightEffectActions leaves the source's list unchanged.
      defSite_ = other.defSite_;
      attackUid_ = other.attackUid_;
      blockCid_ = other.blockCid_;
      blockUid_ = other.blockUid_;
      operType_ = other.operType_;
      fightEffectActions_ = other.fightEffectActions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BlockConfirmResponse Clone() {
      return new BlockConfirmResponse(this);
    }

    /// <summary>Field number for the "defSite" field.</summary>
    public const int DefSiteFieldNumber = 1;
    /// <summary>
    /// 0 is both the default and the absent value: a DefSite of 0 is never written to the wire and
    /// never overwrites on merge.
    /// </summary>
    private int defSite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DefSite {
      get { return defSite_; }
      set {
        defSite_ = value;
      }
    }

    /// <summary>Field number for the "attackUid" field.</summary>
    public const int AttackUidFieldNumber = 2;
    private string attackUid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AttackUid {
      get { return attackUid_; }
      set {
        // CheckNotNull throws on null, which keeps each string field non-null so the Length tests
        // elsewhere need no null check.
        attackUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "blockCid" field.</summary>
    public const int BlockCidFieldNumber = 3;
    private string blockCid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BlockCid {
      get { return blockCid_; }
      set {
        blockCid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "blockUid" field.</summary>
    public const int BlockUidFieldNumber = 4;
    private string blockUid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BlockUid {
      get { return blockUid_; }
      set {
        blockUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "operType" field.</summary>
    public const int OperTypeFieldNumber = 5;
    private string operType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperType {
      get { return operType_; }
      set {
        operType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fightEffectActions" field.</summary>
    public const int FightEffectActionsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 shifted left three bits (48) plus wire type 2 for length-delimited data,
    /// so each entry is written as its own tagged, length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.FightEffectAction> _repeated_fightEffectActions_codec
        = pb::FieldCodec.ForMessage(50, global::Lorlania.FightEffectAction.Parser);
    /// <summary>
    /// Read-only and exposed without a setter: callers change the contents through the list itself,
    /// and merging or parsing appends to it rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Lorlania.FightEffectAction> fightEffectActions_ = new pbc::RepeatedField<global::Lorlania.FightEffectAction>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.FightEffectAction> FightEffectActions {
      get { return fightEffectActions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // For an object of another type, 'as' yields null, which the typed overload answers with
      // false.
      return Equals(other as BlockConfirmResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BlockConfirmResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares text, not references, so two separately parsed messages with the same
      // ids compare equal.
      if (DefSite != other.DefSite) return false;
      if (AttackUid != other.AttackUid) return false;
      if (BlockCid != other.BlockCid) return false;
      if (BlockUid != other.BlockUid) return false;
      if (OperType != other.OperType) return false;
      if(!fightEffectActions_.Equals(other.fightEffectActions_)) return false;
      // Static object.Equals treats two null sets as equal, so two messages that never saw an
      // unknown field still match here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-default field, so a field left at 0 or empty adds nothing
      // and messages that are Equal hash alike.
      int hash = 1;
      if (DefSite != 0) hash ^= DefSite.GetHashCode();
      if (AttackUid.Length != 0) hash ^= AttackUid.GetHashCode();
      if (BlockCid.Length != 0) hash ^= BlockCid.GetHashCode();
      if (BlockUid.Length != 0) hash ^= BlockUid.GetHashCode();
      if (OperType.Length != 0) hash ^= OperType.GetHashCode();
      hash ^= fightEffectActions_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives a JSON rendering meant for logs and debugging, not for sending over the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint).
      if (DefSite != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DefSite);
      }
      if (AttackUid.Length != 0) {
        // Tags 18, 26, 34 and 42 are fields 2 to 5 with wire type 2. Empty strings are skipped
        // here just as in CalculateSize.
        output.WriteRawTag(18);
        output.WriteString(AttackUid);
      }
      if (BlockCid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(BlockCid);
      }
      if (BlockUid.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(BlockUid);
      }
      if (OperType.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(OperType);
      }
      // An empty list writes nothing; otherwise each entry becomes one tag-50 record.
      fightEffectActions_.WriteTo(output, _repeated_fightEffectActions_codec);
      if (_unknownFields != null) {
        // Unknown fields are emitted last, after all known fields, so they survive a parse and
        // rewrite.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DefSite != 0) {
        // The 1 counts the one-byte tag, which fits because field numbers up to 15 need one byte.
        // For example, DefSite 300 needs a 2-byte varint, so 3 is added. ComputeStringSize below
        // already includes the length prefix.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefSite);
      }
      if (AttackUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AttackUid);
      }
      if (BlockCid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BlockCid);
      }
      if (BlockUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BlockUid);
      }
      if (OperType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OperType);
      }
      size += fightEffectActions_.CalculateSize(_repeated_fightEffectActions_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BlockConfirmResponse other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field: merging a source with
      // DefSite 0 into a message holding 5 leaves 5.
      if (other.DefSite != 0) {
        DefSite = other.DefSite;
      }
      if (other.AttackUid.Length != 0) {
        AttackUid = other.AttackUid;
      }
      if (other.BlockCid.Length != 0) {
        BlockCid = other.BlockCid;
      }
      if (other.BlockUid.Length != 0) {
        BlockUid = other.BlockUid;
      }
      if (other.OperType.Length != 0) {
        OperType = other.OperType;
      }
      // Entries are appended, so merging the same source twice doubles its entries in this list.
      fightEffectActions_.Add(other.fightEffectActions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A tag seen twice simply
      // overwrites its scalar field, so the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so they round-trip through
            // WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            DefSite = input.ReadInt32();
            break;
          }
          case 18: {
            AttackUid = input.ReadString();
            break;
          }
          case 26: {
            BlockCid = input.ReadString();
            break;
          }
          case 34: {
            BlockUid = input.ReadString();
            break;
          }
          case 42: {
            OperType = input.ReadString();
            break;
          }
          case 50: {
            // Each tag-50 occurrence adds one FightEffectAction parsed from its length-delimited
            // bytes.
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
