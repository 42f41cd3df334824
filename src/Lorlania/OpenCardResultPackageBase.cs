/*
 * Builds the schema descriptor for a card-pack opening summary and defines the message that
 * carries it: five repeated lists of OpenPackResult (fields 1 to 5, one per list) plus an unsigned
 * Packtype (field 6). The reflection class's static constructor decodes an embedded serialized
 * file descriptor, links it to OpenPackResultBaseReflection.Descriptor as a dependency and
 * registers OpenPackResultPackage with its parser and property names.
 * OpenPackResultPackage.Descriptor then reads its entry back from that file descriptor. In the
 * message, each list has a static FieldCodec whose tag matches a case in
 * MergeFrom(CodedInputStream), and WriteTo, CalculateSize and both MergeFrom overloads handle the
 * lists by appending or writing each entry rather than replacing the list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from OpenCardResultPackageBase.proto</summary>
  public static partial class OpenCardResultPackageBaseReflection {
    #region Descriptor
    /// <summary>File descriptor for OpenCardResultPackageBase.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor assigns this before any access completes, so readers get the fully
      // built descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static OpenCardResultPackageBaseReflection() {
      // The Base64 text decodes to a serialized file descriptor, which FromGeneratedCode parses
      // below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch9PcGVuQ2FyZFJlc3VsdFBhY2thZ2VCYXNlLnByb3RvEghzdXJwcm90bxoY",
            "T3BlblBhY2tSZXN1bHRCYXNlLnByb3RvIqECChVPcGVuUGFja1Jlc3VsdFBh",
            "Y2thZ2USMQoPbmV3RGlhbW9uZENhcmRzGAEgAygLMhguc3VycHJvdG8uT3Bl",
            "blBhY2tSZXN1bHQSLgoMbmV3R29sZENhcmRzGAIgAygLMhguc3VycHJvdG8u",
            "T3BlblBhY2tSZXN1bHQSMAoObmV3U2lsdmVyQ2FyZHMYAyADKAsyGC5zdXJw",
            "cm90by5PcGVuUGFja1Jlc3VsdBIwCg5uZXdCcm9uemVDYXJkcxgEIAMoCzIY",
            "LnN1cnByb3RvLk9wZW5QYWNrUmVzdWx0Ei8KDW5ld1N0b25lQ2FyZHMYBSAD",
            "KAsyGC5zdXJwcm90by5PcGVuUGFja1Jlc3VsdBIQCghwYWNrdHlwZRgGIAEo",
            "DUJCCh9jb20ueHd3bC5wcm90by5wcm90b2J1ZmZlci5iYXNlQh9PcGVuUGFj",
            "a1Jlc3VsdFBhY2thZ2VCYXNlQnVmZmVyYgZwcm90bzM="));
      // The dependency array supplies the descriptor of the imported schema so references to
      // OpenPackResult can resolve; the property-name array must name this message's properties in
      // field-number order, because reflection binds them by those names.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.OpenPackResultBaseReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.OpenPackResultPackage), global::Lorlania.OpenPackResultPackage.Parser, new[]{ "NewDiamondCards", "NewGoldCards", "NewSilverCards", "NewBronzeCards", "NewStoneCards", "Packtype" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// 开卡结果汇总
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class OpenPackResultPackage : pb::IMessage<OpenPackResultPackage> {
    /// <summary>
    /// A shared parser that creates blank instances through the parameterless constructor and fills
    /// them from the input.
    /// </summary>
    private static readonly pb::MessageParser<OpenPackResultPackage> _parser = new pb::MessageParser<OpenPackResultPackage>(() => new OpenPackResultPackage());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OpenPackResultPackage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 picks the first, and here the only registered, message type in the file
      // descriptor.
      get { return global::Lorlania.OpenCardResultPackageBaseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OpenPackResultPackage() {
      
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OpenPackResultPackage(OpenPackResultPackage other) : this() {
      // RepeatedField.Clone copies the list and clones each message element, so editing a card in
      // the clone does not change this instance's cards.
      newDiamondCards_ = other.newDiamondCards_.Clone();
      newGoldCards_ = other.newGoldCards_.Clone();
      newSilverCards_ = other.newSilverCards_.Clone();
      newBronzeCards_ = other.newBronzeCards_.Clone();
      newStoneCards_ = other.newStoneCards_.Clone();
      packtype_ = other.packtype_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OpenPackResultPackage Clone() {
      return new OpenPackResultPackage(this);
    }

    /// <summary>Field number for the "newDiamondCards" field.</summary>
    public const int NewDiamondCardsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2; each OpenPackResult is written as its own
    /// length-delimited entry with this tag, and the other four codecs follow the same formula with
    /// fields 2 to 5 (tags 18, 26, 34, 42).
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.OpenPackResult> _repeated_newDiamondCards_codec
        = pb::FieldCodec.ForMessage(10, global::Lorlania.OpenPackResult.Parser);
    /// <summary>
    /// The field is readonly and the property has no setter, so callers change the list's contents
    /// in place and the list object itself is never replaced.
    /// </summary>
    private readonly pbc::RepeatedField<global::Lorlania.OpenPackResult> newDiamondCards_ = new pbc::RepeatedField<global::Lorlania.OpenPackResult>();
    /// <summary>
    /// 钻石
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.OpenPackResult> NewDiamondCards {
      get { return newDiamondCards_; }
    }

    /// <summary>Field number for the "newGoldCards" field.</summary>
    public const int NewGoldCardsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Lorlania.OpenPackResult> _repeated_newGoldCards_codec
        = pb::FieldCodec.ForMessage(18, global::Lorlania.OpenPackResult.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.OpenPackResult> newGoldCards_ = new pbc::RepeatedField<global::Lorlania.OpenPackResult>();
    /// <summary>
    /// 金卡
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.OpenPackResult> NewGoldCards {
      get { return newGoldCards_; }
    }

    /// <summary>Field number for the "newSilverCards" field.</summary>
    public const int NewSilverCardsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::Lorlania.OpenPackResult> _repeated_newSilverCards_codec
        = pb::FieldCodec.ForMessage(26, global::Lorlania.OpenPackResult.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.OpenPackResult> newSilverCards_ = new pbc::RepeatedField<global::Lorlania.OpenPackResult>();
    /// <summary>
    /// 银卡
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.OpenPackResult> NewSilverCards {
      get { return newSilverCards_; }
    }

    /// <summary>Field number for the "newBronzeCards" field.</summary>
    public const int NewBronzeCardsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Lorlania.OpenPackResult> _repeated_newBronzeCards_codec
        = pb::FieldCodec.ForMessage(34, global::Lorlania.OpenPackResult.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.OpenPackResult> newBronzeCards_ = new pbc::RepeatedField<global::Lorlania.OpenPackResult>();
    /// <summary>
    /// 铜卡
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.OpenPackResult> NewBronzeCards {
      get { return newBronzeCards_; }
    }

    /// <summary>Field number for the "newStoneCards" field.</summary>
    public const int NewStoneCardsFieldNumber = 5;
    private static readonly pb::FieldCodec<global::Lorlania.OpenPackResult> _repeated_newStoneCards_codec
        = pb::FieldCodec.ForMessage(42, global::Lorlania.OpenPackResult.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.OpenPackResult> newStoneCards_ = new pbc::RepeatedField<global::Lorlania.OpenPackResult>();
    /// <summary>
    /// 空卡
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.OpenPackResult> NewStoneCards {
      get { return newStoneCards_; }
    }

    /// <summary>Field number for the "packtype" field.</summary>
    public const int PacktypeFieldNumber = 6;
    /// <summary>
    /// Defaults to 0, which the serialisation and merge code treat as unset.
    /// </summary>
    private uint packtype_;
    /// <summary>
    /// 卡包类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Packtype {
      get { return packtype_; }
      set {
        packtype_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OpenPackResultPackage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OpenPackResultPackage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares count and then elements in order, so the same cards in a
      // different order make the messages unequal.
      if(!newDiamondCards_.Equals(other.newDiamondCards_)) return false;
      if(!newGoldCards_.Equals(other.newGoldCards_)) return false;
      if(!newSilverCards_.Equals(other.newSilverCards_)) return false;
      if(!newBronzeCards_.Equals(other.newBronzeCards_)) return false;
      if(!newStoneCards_.Equals(other.newStoneCards_)) return false;
      if (Packtype != other.Packtype) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hashes are always mixed in, even for empty lists, unlike Packtype, which is
      // skipped when 0.
      hash ^= newDiamondCards_.GetHashCode();
      hash ^= newGoldCards_.GetHashCode();
      hash ^= newSilverCards_.GetHashCode();
      hash ^= newBronzeCards_.GetHashCode();
      hash ^= newStoneCards_.GetHashCode();
      if (Packtype != 0) hash ^= Packtype.GetHashCode();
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
      // An empty list writes nothing; otherwise each element is written with the codec's tag, so
      // three diamond cards produce three tag-10 entries.
      newDiamondCards_.WriteTo(output, _repeated_newDiamondCards_codec);
      newGoldCards_.WriteTo(output, _repeated_newGoldCards_codec);
      newSilverCards_.WriteTo(output, _repeated_newSilverCards_codec);
      newBronzeCards_.WriteTo(output, _repeated_newBronzeCards_codec);
      newStoneCards_.WriteTo(output, _repeated_newStoneCards_codec);
      if (Packtype != 0) {
        // Tag 48 is (field 6 << 3) | wire type 0, the varint type.
        output.WriteRawTag(48);
        output.WriteUInt32(Packtype);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each list's size covers one tag byte plus the length prefix and body for every element,
      // matching what WriteTo emits for it.
      size += newDiamondCards_.CalculateSize(_repeated_newDiamondCards_codec);
      size += newGoldCards_.CalculateSize(_repeated_newGoldCards_codec);
      size += newSilverCards_.CalculateSize(_repeated_newSilverCards_codec);
      size += newBronzeCards_.CalculateSize(_repeated_newBronzeCards_codec);
      size += newStoneCards_.CalculateSize(_repeated_newStoneCards_codec);
      if (Packtype != 0) {
        // One tag byte plus the varint length: Packtype 5 needs 1 + 1 = 2 bytes, and 300 needs 1 +
        // 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Packtype);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OpenPackResultPackage other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Lists are appended, not replaced: merging a source with 2 gold cards into a target with 3
      // leaves 5.
      newDiamondCards_.Add(other.newDiamondCards_);
      newGoldCards_.Add(other.newGoldCards_);
      newSilverCards_.Add(other.newSilverCards_);
      newBronzeCards_.Add(other.newBronzeCards_);
      newStoneCards_.Add(other.newStoneCards_);
      // A source Packtype of 0 counts as unset and keeps the target's current value; any other
      // value overwrites it.
      if (other.Packtype != 0) {
        Packtype = other.Packtype;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including a known field number sent with a different wire type,
            // are kept in _unknownFields and written back by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each occurrence of tag 10 appends to the existing list, so diamond cards spread
            // across the input all accumulate, in the order they appear.
            newDiamondCards_.AddEntriesFrom(input, _repeated_newDiamondCards_codec);
            break;
          }
          case 18: {
            newGoldCards_.AddEntriesFrom(input, _repeated_newGoldCards_codec);
            break;
          }
          case 26: {
            newSilverCards_.AddEntriesFrom(input, _repeated_newSilverCards_codec);
            break;
          }
          case 34: {
            newBronzeCards_.AddEntriesFrom(input, _repeated_newBronzeCards_codec);
            break;
          }
          case 42: {
            newStoneCards_.AddEntriesFrom(input, _repeated_newStoneCards_codec);
            break;
          }
          case 48: {
            // If Packtype appears more than once, the last value read wins.
            Packtype = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
