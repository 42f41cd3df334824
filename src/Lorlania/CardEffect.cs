/*
 * Holds one card-effect record as a protocol buffers message: four signed integers and twenty-two
 * strings, numbered 1 to 26, plus any fields read from the wire that have no matching property.
 * Data comes in through Parser or MergeFrom(CodedInputStream), which dispatch on each tag to the
 * property setters. It goes out through CalculateSize and WriteTo, which must agree byte for byte
 * on which fields are written and how long their tags are. A field at its default (zero or the
 * empty string) is skipped by writing, sizing, hashing and merging alike, so a default value and
 * an absent field cannot be told apart. Equals, GetHashCode, Clone and the copy constructor all
 * cover the same 26 fields and the unknown-field set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>
  /// Implementing IMessage&lt;CardEffect&gt; lets the protobuf runtime parse, serialize, merge,
  /// clone and format instances. Being sealed, every instance carries exactly the fields declared
  /// here.
  /// </summary>
  public sealed class CardEffect : pb::IMessage<CardEffect>
  {
    /// <summary>
    /// Stays null until a tag with no matching case is read or merged in. Every method that touches
    /// it either checks for null or goes through UnknownFieldSet helpers that take a possibly null
    /// set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Id, Cid, CmdLine and CoolDown all go on the wire as sint32 (zigzag varints), so small
    /// negative numbers cost as little as small positive ones. For example, -3 maps to 5 and takes
    /// one byte instead of the ten a plain int32 varint would use.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "Cid" field.</summary>
    public const int CidFieldNumber = 2;
    private int cid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cid {
      get { return cid_; }
      set {
        cid_ = value;
      }
    }

    /// <summary>Field number for the "CardName" field.</summary>
    public const int CardNameFieldNumber = 3;
    /// <summary>
    /// Starts as the empty string rather than null. Together with the CheckNotNull setter, this
    /// keeps every string field non-null, which the unguarded .Length checks in GetHashCode,
    /// WriteTo, CalculateSize and MergeFrom rely on.
    /// </summary>
    private string cardName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CardName {
      get { return cardName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so a field is cleared by assigning
        // the empty string instead; the same holds for every string property below.
        cardName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CmdLine" field.</summary>
    public const int CmdLineFieldNumber = 4;
    private int cmdLine_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CmdLine {
      get { return cmdLine_; }
      set {
        cmdLine_ = value;
      }
    }

    /// <summary>Field number for the "CoolDown" field.</summary>
    public const int CoolDownFieldNumber = 5;
    private int coolDown_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoolDown {
      get { return coolDown_; }
      set {
        coolDown_ = value;
      }
    }

    /// <summary>Field number for the "EffectType" field.</summary>
    public const int EffectTypeFieldNumber = 6;
    private string effectType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EffectType {
      get { return effectType_; }
      set {
        effectType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "EffectType_extend" field.</summary>
    public const int EffectTypeExtendFieldNumber = 7;
    private string effectTypeExtend_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EffectTypeExtend {
      get { return effectTypeExtend_; }
      set {
        effectTypeExtend_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ActiveArea" field.</summary>
    public const int ActiveAreaFieldNumber = 8;
    private string activeArea_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ActiveArea {
      get { return activeArea_; }
      set {
        activeArea_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Only" field.</summary>
    public const int OnlyFieldNumber = 9;
    private string only_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Only {
      get { return only_; }
      set {
        only_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ActiveTime" field.</summary>
    public const int ActiveTimeFieldNumber = 10;
    private string activeTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ActiveTime {
      get { return activeTime_; }
      set {
        activeTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionDefault" field.</summary>
    public const int ConditionDefaultFieldNumber = 11;
    private string conditionDefault_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionDefault {
      get { return conditionDefault_; }
      set {
        conditionDefault_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionOwner" field.</summary>
    public const int ConditionOwnerFieldNumber = 12;
    private string conditionOwner_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionOwner {
      get { return conditionOwner_; }
      set {
        conditionOwner_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionArea" field.</summary>
    public const int ConditionAreaFieldNumber = 13;
    private string conditionArea_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionArea {
      get { return conditionArea_; }
      set {
        conditionArea_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionSelect" field.</summary>
    public const int ConditionSelectFieldNumber = 14;
    private string conditionSelect_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionSelect {
      get { return conditionSelect_; }
      set {
        conditionSelect_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionTail" field.</summary>
    public const int ConditionTailFieldNumber = 15;
    private string conditionTail_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionTail {
      get { return conditionTail_; }
      set {
        conditionTail_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionTarget" field.</summary>
    public const int ConditionTargetFieldNumber = 16;
    /// <summary>
    /// ConditionTarget is field 16, the first whose tag no longer fits in one varint byte. From
    /// here on, WriteTo emits two-byte tags and CalculateSize counts 2 for each tag.
    /// </summary>
    private string conditionTarget_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionTarget {
      get { return conditionTarget_; }
      set {
        conditionTarget_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetDefault" field.</summary>
    public const int TargetDefaultFieldNumber = 17;
    private string targetDefault_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetDefault {
      get { return targetDefault_; }
      set {
        targetDefault_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetOwner" field.</summary>
    public const int TargetOwnerFieldNumber = 18;
    private string targetOwner_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetOwner {
      get { return targetOwner_; }
      set {
        targetOwner_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetArea" field.</summary>
    public const int TargetAreaFieldNumber = 19;
    private string targetArea_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetArea {
      get { return targetArea_; }
      set {
        targetArea_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetDetail" field.</summary>
    public const int TargetDetailFieldNumber = 20;
    private string targetDetail_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetDetail {
      get { return targetDetail_; }
      set {
        targetDetail_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetTail" field.</summary>
    public const int TargetTailFieldNumber = 21;
    private string targetTail_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetTail {
      get { return targetTail_; }
      set {
        targetTail_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TargetObjectChoose" field.</summary>
    public const int TargetObjectChooseFieldNumber = 22;
    private string targetObjectChoose_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetObjectChoose {
      get { return targetObjectChoose_; }
      set {
        targetObjectChoose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Target_activation_id" field.</summary>
    public const int TargetActivationIdFieldNumber = 23;
    private string targetActivationId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TargetActivationId {
      get { return targetActivationId_; }
      set {
        targetActivationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CardEffectShowid" field.</summary>
    public const int CardEffectShowidFieldNumber = 24;
    private string cardEffectShowid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CardEffectShowid {
      get { return cardEffectShowid_; }
      set {
        cardEffectShowid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "EffectLine" field.</summary>
    public const int EffectLineFieldNumber = 25;
    private string effectLine_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EffectLine {
      get { return effectLine_; }
      set {
        effectLine_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ConditionDetail" field.</summary>
    public const int ConditionDetailFieldNumber = 26;
    private string conditionDetail_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ConditionDetail {
      get { return conditionDetail_; }
      set {
        conditionDetail_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// A null argument or one of another type becomes null through the as cast, so the typed
    /// overload returns false for it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CardEffect);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CardEffect other) {
      // A null argument is never equal, so callers can compare against a possibly missing message
      // without a null check.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits the 26 field comparisons below.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one and the first difference returns false. String fields use
      // the == operator, which compares contents ordinally, not references.
      if (Id != other.Id) return false;
      if (Cid != other.Cid) return false;
      if (CardName != other.CardName) return false;
      if (CmdLine != other.CmdLine) return false;
      if (CoolDown != other.CoolDown) return false;
      if (EffectType != other.EffectType) return false;
      if (EffectTypeExtend != other.EffectTypeExtend) return false;
      if (ActiveArea != other.ActiveArea) return false;
      if (Only != other.Only) return false;
      if (ActiveTime != other.ActiveTime) return false;
      if (ConditionDefault != other.ConditionDefault) return false;
      if (ConditionOwner != other.ConditionOwner) return false;
      if (ConditionArea != other.ConditionArea) return false;
      if (ConditionSelect != other.ConditionSelect) return false;
      if (ConditionTail != other.ConditionTail) return false;
      if (ConditionTarget != other.ConditionTarget) return false;
      if (TargetDefault != other.TargetDefault) return false;
      if (TargetOwner != other.TargetOwner) return false;
      if (TargetArea != other.TargetArea) return false;
      if (TargetDetail != other.TargetDetail) return false;
      if (TargetTail != other.TargetTail) return false;
      if (TargetObjectChoose != other.TargetObjectChoose) return false;
      if (TargetActivationId != other.TargetActivationId) return false;
      if (CardEffectShowid != other.CardEffectShowid) return false;
      if (EffectLine != other.EffectLine) return false;
      if (ConditionDetail != other.ConditionDetail) return false;
      // The static object.Equals treats two null sets as equal and otherwise defers to
      // UnknownFieldSet equality. A message that kept unknown fields therefore differs from one
      // with the same known fields and none.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field, then the unknown-field set.
    /// Skipping defaults matches Equals, because a zero or empty field contributes nothing either
    /// way. String hash codes can differ between .NET processes, so this value is only meaningful
    /// within one run.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Cid != 0) hash ^= Cid.GetHashCode();
      // String length is tested instead of null, because the setters never let a string field hold
      // null.
      if (CardName.Length != 0) hash ^= CardName.GetHashCode();
      if (CmdLine != 0) hash ^= CmdLine.GetHashCode();
      if (CoolDown != 0) hash ^= CoolDown.GetHashCode();
      if (EffectType.Length != 0) hash ^= EffectType.GetHashCode();
      if (EffectTypeExtend.Length != 0) hash ^= EffectTypeExtend.GetHashCode();
      if (ActiveArea.Length != 0) hash ^= ActiveArea.GetHashCode();
      if (Only.Length != 0) hash ^= Only.GetHashCode();
      if (ActiveTime.Length != 0) hash ^= ActiveTime.GetHashCode();
      if (ConditionDefault.Length != 0) hash ^= ConditionDefault.GetHashCode();
      if (ConditionOwner.Length != 0) hash ^= ConditionOwner.GetHashCode();
      if (ConditionArea.Length != 0) hash ^= ConditionArea.GetHashCode();
      if (ConditionSelect.Length != 0) hash ^= ConditionSelect.GetHashCode();
      if (ConditionTail.Length != 0) hash ^= ConditionTail.GetHashCode();
      if (ConditionTarget.Length != 0) hash ^= ConditionTarget.GetHashCode();
      if (TargetDefault.Length != 0) hash ^= TargetDefault.GetHashCode();
      if (TargetOwner.Length != 0) hash ^= TargetOwner.GetHashCode();
      if (TargetArea.Length != 0) hash ^= TargetArea.GetHashCode();
      if (TargetDetail.Length != 0) hash ^= TargetDetail.GetHashCode();
      if (TargetTail.Length != 0) hash ^= TargetTail.GetHashCode();
      if (TargetObjectChoose.Length != 0) hash ^= TargetObjectChoose.GetHashCode();
      if (TargetActivationId.Length != 0) hash ^= TargetActivationId.GetHashCode();
      if (CardEffectShowid.Length != 0) hash ^= CardEffectShowid.GetHashCode();
      if (EffectLine.Length != 0) hash ^= EffectLine.GetHashCode();
      if (ConditionDetail.Length != 0) hash ^= ConditionDetail.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Returns the message formatted as JSON by JsonFormatter.ToDiagnosticString, meant for logs
    /// and debugging rather than as a wire format.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes known fields in ascending field number, each as a fixed tag followed by its value,
    /// then appends any unknown fields. Each tag is (field number &lt;&lt; 3) | wire type. Id is
    /// field 1 with varint type 0, giving 8. CardName is field 3 with length-delimited type 2,
    /// giving 26. Any change here must be matched in CalculateSize and in the cases of
    /// MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        // WriteSInt32 zigzag-encodes, matching the ReadSInt32 used when parsing; a plain
        // WriteInt32 here would make negative ids read back wrong.
        output.WriteSInt32(Id);
      }
      if (Cid != 0) {
        output.WriteRawTag(16);
        output.WriteSInt32(Cid);
      }
      if (CardName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(CardName);
      }
      if (CmdLine != 0) {
        output.WriteRawTag(32);
        output.WriteSInt32(CmdLine);
      }
      if (CoolDown != 0) {
        output.WriteRawTag(40);
        output.WriteSInt32(CoolDown);
      }
      if (EffectType.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(EffectType);
      }
      if (EffectTypeExtend.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(EffectTypeExtend);
      }
      if (ActiveArea.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ActiveArea);
      }
      if (Only.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Only);
      }
      if (ActiveTime.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(ActiveTime);
      }
      if (ConditionDefault.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(ConditionDefault);
      }
      if (ConditionOwner.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(ConditionOwner);
      }
      if (ConditionArea.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(ConditionArea);
      }
      if (ConditionSelect.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(ConditionSelect);
      }
      if (ConditionTail.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(ConditionTail);
      }
      if (ConditionTarget.Length != 0) {
        // Field 16 with wire type 2 gives tag 130, which as a varint needs two bytes. The low
        // seven bits, 2, with the continuation bit set give 130, and 130 >> 7 gives 1.
        output.WriteRawTag(130, 1);
        output.WriteString(ConditionTarget);
      }
      if (TargetDefault.Length != 0) {
        output.WriteRawTag(138, 1);
        output.WriteString(TargetDefault);
      }
      if (TargetOwner.Length != 0) {
        output.WriteRawTag(146, 1);
        output.WriteString(TargetOwner);
      }
      if (TargetArea.Length != 0) {
        output.WriteRawTag(154, 1);
        output.WriteString(TargetArea);
      }
      if (TargetDetail.Length != 0) {
        output.WriteRawTag(162, 1);
        output.WriteString(TargetDetail);
      }
      if (TargetTail.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(TargetTail);
      }
      if (TargetObjectChoose.Length != 0) {
        output.WriteRawTag(178, 1);
        output.WriteString(TargetObjectChoose);
      }
      if (TargetActivationId.Length != 0) {
        output.WriteRawTag(186, 1);
        output.WriteString(TargetActivationId);
      }
      if (CardEffectShowid.Length != 0) {
        output.WriteRawTag(194, 1);
        output.WriteString(CardEffectShowid);
      }
      if (EffectLine.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(EffectLine);
      }
      if (ConditionDetail.Length != 0) {
        output.WriteRawTag(210, 1);
        output.WriteString(ConditionDetail);
      }
      // Unknown fields are written back after the known ones, so data read from a newer sender
      // survives a parse and re-serialize round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must mirror WriteTo exactly, using the same fields under the same non-default tests, and add
    /// 1 or 2 bytes per tag to match the tag lengths written there. A mismatch would make the size
    /// used for length-prefixing or buffer allocation disagree with the bytes actually written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // ComputeSInt32Size measures the zigzag varint. For example, Id = 64 zigzags to 128, which
        // takes 2 bytes, so this line adds 3.
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Id);
      }
      if (Cid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Cid);
      }
      if (CardName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, CardName
        // "ab" gives 1 + 2 = 3, so with its tag this line adds 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CardName);
      }
      if (CmdLine != 0) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(CmdLine);
      }
      if (CoolDown != 0) {
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(CoolDown);
      }
      if (EffectType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EffectType);
      }
      if (EffectTypeExtend.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EffectTypeExtend);
      }
      if (ActiveArea.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ActiveArea);
      }
      if (Only.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Only);
      }
      if (ActiveTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ActiveTime);
      }
      if (ConditionDefault.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionDefault);
      }
      if (ConditionOwner.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionOwner);
      }
      if (ConditionArea.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionArea);
      }
      if (ConditionSelect.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionSelect);
      }
      if (ConditionTail.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ConditionTail);
      }
      if (ConditionTarget.Length != 0) {
        // 2 rather than 1 because tags for fields 16 through 26 take two bytes, as written in
        // WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ConditionTarget);
      }
      if (TargetDefault.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetDefault);
      }
      if (TargetOwner.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetOwner);
      }
      if (TargetArea.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetArea);
      }
      if (TargetDetail.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetDetail);
      }
      if (TargetTail.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetTail);
      }
      if (TargetObjectChoose.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetObjectChoose);
      }
      if (TargetActivationId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TargetActivationId);
      }
      if (CardEffectShowid.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CardEffectShowid);
      }
      if (EffectLine.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(EffectLine);
      }
      if (ConditionDetail.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ConditionDetail);
      }
      if (_unknownFields != null) {
        // Adds the bytes the kept unknown fields will occupy when WriteTo appends them.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields that are non-default in other, so merging can set values but never
    /// reset one to zero or empty; to clear a field, assign it directly. A null other leaves this
    /// message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CardEffect other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        // Assignments go through the setters, so the string ones keep the non-null rule even while
        // merging.
        Id = other.Id;
      }
      if (other.Cid != 0) {
        Cid = other.Cid;
      }
      if (other.CardName.Length != 0) {
        CardName = other.CardName;
      }
      if (other.CmdLine != 0) {
        CmdLine = other.CmdLine;
      }
      if (other.CoolDown != 0) {
        CoolDown = other.CoolDown;
      }
      if (other.EffectType.Length != 0) {
        EffectType = other.EffectType;
      }
      if (other.EffectTypeExtend.Length != 0) {
        EffectTypeExtend = other.EffectTypeExtend;
      }
      if (other.ActiveArea.Length != 0) {
        ActiveArea = other.ActiveArea;
      }
      if (other.Only.Length != 0) {
        Only = other.Only;
      }
      if (other.ActiveTime.Length != 0) {
        ActiveTime = other.ActiveTime;
      }
      if (other.ConditionDefault.Length != 0) {
        ConditionDefault = other.ConditionDefault;
      }
      if (other.ConditionOwner.Length != 0) {
        ConditionOwner = other.ConditionOwner;
      }
      if (other.ConditionArea.Length != 0) {
        ConditionArea = other.ConditionArea;
      }
      if (other.ConditionSelect.Length != 0) {
        ConditionSelect = other.ConditionSelect;
      }
      if (other.ConditionTail.Length != 0) {
        ConditionTail = other.ConditionTail;
      }
      if (other.ConditionTarget.Length != 0) {
        ConditionTarget = other.ConditionTarget;
      }
      if (other.TargetDefault.Length != 0) {
        TargetDefault = other.TargetDefault;
      }
      if (other.TargetOwner.Length != 0) {
        TargetOwner = other.TargetOwner;
      }
      if (other.TargetArea.Length != 0) {
        TargetArea = other.TargetArea;
      }
      if (other.TargetDetail.Length != 0) {
        TargetDetail = other.TargetDetail;
      }
      if (other.TargetTail.Length != 0) {
        TargetTail = other.TargetTail;
      }
      if (other.TargetObjectChoose.Length != 0) {
        TargetObjectChoose = other.TargetObjectChoose;
      }
      if (other.TargetActivationId.Length != 0) {
        TargetActivationId = other.TargetActivationId;
      }
      if (other.CardEffectShowid.Length != 0) {
        CardEffectShowid = other.CardEffectShowid;
      }
      if (other.EffectLine.Length != 0) {
        EffectLine = other.EffectLine;
      }
      if (other.ConditionDetail.Length != 0) {
        ConditionDetail = other.ConditionDetail;
      }
      // Combines both unknown-field sets into the one this message keeps, and leaves other's set
      // as it was.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input, and assigns each known field
    /// through its setter. A field that appears twice keeps the last value read. Fields already set
    /// and absent from the input keep their current values. Any tag without a case, including a
    /// known field number sent with a different wire type, is stored in _unknownFields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          // A switch matches by value, so listing default first changes nothing. MergeFieldFrom
          // consumes the field's value as well as recording it, so the next ReadTag starts at the
          // following tag.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // 8 is field 1 as a varint and 16 is field 2; the values are read with zigzag decoding
          // to match WriteSInt32.
          case 8: {
            Id = input.ReadSInt32();
            break;
          }
          case 16: {
            Cid = input.ReadSInt32();
            break;
          }
          // 26 is field 3, length-delimited; ReadString reads the length prefix, then that many
          // bytes as UTF-8.
          case 26: {
            CardName = input.ReadString();
            break;
          }
          case 32: {
            CmdLine = input.ReadSInt32();
            break;
          }
          case 40: {
            CoolDown = input.ReadSInt32();
            break;
          }
          case 50: {
            EffectType = input.ReadString();
            break;
          }
          case 58: {
            EffectTypeExtend = input.ReadString();
            break;
          }
          case 66: {
            ActiveArea = input.ReadString();
            break;
          }
          case 74: {
            Only = input.ReadString();
            break;
          }
          case 82: {
            ActiveTime = input.ReadString();
            break;
          }
          case 90: {
            ConditionDefault = input.ReadString();
            break;
          }
          case 98: {
            ConditionOwner = input.ReadString();
            break;
          }
          case 106: {
            ConditionArea = input.ReadString();
            break;
          }
          case 114: {
            ConditionSelect = input.ReadString();
            break;
          }
          case 122: {
            ConditionTail = input.ReadString();
            break;
          }
          // ReadTag returns the whole decoded varint, so the two bytes 130, 1 written for field 16
          // arrive here as the single value 130.
          case 130: {
            ConditionTarget = input.ReadString();
            break;
          }
          case 138: {
            TargetDefault = input.ReadString();
            break;
          }
          case 146: {
            TargetOwner = input.ReadString();
            break;
          }
          case 154: {
            TargetArea = input.ReadString();
            break;
          }
          case 162: {
            TargetDetail = input.ReadString();
            break;
          }
          case 170: {
            TargetTail = input.ReadString();
            break;
          }
          case 178: {
            TargetObjectChoose = input.ReadString();
            break;
          }
          case 186: {
            TargetActivationId = input.ReadString();
            break;
          }
          case 194: {
            CardEffectShowid = input.ReadString();
            break;
          }
          case 202: {
            EffectLine = input.ReadString();
            break;
          }
          // 210 is field 26, length-delimited, the highest field number this message knows.
          case 210: {
            ConditionDetail = input.ReadString();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory hands the parser a fresh empty instance to merge input into. Being static and
    /// readonly, one parser serves every caller.
    /// </summary>
    private static readonly pb::MessageParser<CardEffect> _parser = new pb::MessageParser<CardEffect>(() => new CardEffect());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CardEffect> Parser { get { return _parser; } }

    /// <summary>
    /// Takes the first message type from the file descriptor held by CardEffectReflection, so it
    /// relies on CardEffect being the first message type in that descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return CardEffectReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface implementation, so code that holds only an IMessage reference gets the
    /// same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every integer at 0, every string at the empty string and the unknown-field set null;
    /// the parser factory starts from this state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CardEffect() {
    }

    /// <summary>
    /// other must not be null, since its fields are read directly. Strings are immutable, so
    /// sharing their references is enough, while the unknown-field set is cloned so the copy holds
    /// its own set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CardEffect(CardEffect other) : this() {
      id_ = other.id_;
      cid_ = other.cid_;
      cardName_ = other.cardName_;
      cmdLine_ = other.cmdLine_;
      coolDown_ = other.coolDown_;
      effectType_ = other.effectType_;
      effectTypeExtend_ = other.effectTypeExtend_;
      activeArea_ = other.activeArea_;
      only_ = other.only_;
      activeTime_ = other.activeTime_;
      conditionDefault_ = other.conditionDefault_;
      conditionOwner_ = other.conditionOwner_;
      conditionArea_ = other.conditionArea_;
      conditionSelect_ = other.conditionSelect_;
      conditionTail_ = other.conditionTail_;
      conditionTarget_ = other.conditionTarget_;
      targetDefault_ = other.targetDefault_;
      targetOwner_ = other.targetOwner_;
      targetArea_ = other.targetArea_;
      targetDetail_ = other.targetDetail_;
      targetTail_ = other.targetTail_;
      targetObjectChoose_ = other.targetObjectChoose_;
      targetActivationId_ = other.targetActivationId_;
      cardEffectShowid_ = other.cardEffectShowid_;
      effectLine_ = other.effectLine_;
      conditionDetail_ = other.conditionDetail_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// The message has no nested messages or lists, so the copy constructor already yields a copy
    /// independent of this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CardEffect Clone() {
      return new CardEffect(this);
    }

  }

}
