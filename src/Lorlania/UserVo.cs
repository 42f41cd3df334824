/*
 * Holds one protobuf message of twenty-one scalar fields (strings, 32-bit and 64-bit integers) and
 * implements the IMessage contract for it: copying, equality, hashing, binary encoding, size
 * computation and merging. Every path follows proto3 default rules: an empty string or a zero
 * number is never written, counted, hashed or merged, so such a value and an absent field look the
 * same. Reading goes through Parser or MergeFrom(CodedInputStream), which dispatches on each wire
 * tag to the property setters. Tags it does not recognize are kept in _unknownFields, and WriteTo,
 * CalculateSize, Equals and GetHashCode all include that set, so unrecognized data survives a
 * read-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

using System.Diagnostics;

namespace Lorlania {
  /// <summary>
  /// Sealed, so the field-by-field Equals and the copy constructor cover every field an instance
  /// can have; each field is a private backing variable behind a property, and the property's
  /// constant gives its protobuf field number.
  /// </summary>
  public sealed class UserVo : pb::IMessage<UserVo>
  {
    /// <summary>
    /// Shared by all callers; its factory makes an empty UserVo into which the parser then merges
    /// the incoming bytes, so a parsed message starts from all defaults.
    /// </summary>
    private static readonly pb::MessageParser<UserVo> _parser = new pb::MessageParser<UserVo>(() => new UserVo());
    /// <summary>
    /// Stays null until a read meets a tag that MergeFrom does not handle, or a merge or clone
    /// brings unknown data in; every use below checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Entry point for decoding bytes or streams into a new UserVo, backed by the shared _parser.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UserVo> Parser { get { return _parser; } }
    
    /// <summary>
    /// Looks the type up by position, so it relies on UserVo being the first message type, index 0,
    /// in the descriptor held by UserVoReflection.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Lorlania.UserVoReflection.Descriptor.MessageTypes[0]; }
    }
    
    /// <summary>
    /// Explicit interface implementation, so code that holds only an IMessage reaches the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserVo() {
    }
    
    /// <summary>
    /// Copy constructor used by Clone. Plain assignment is enough for every field because each one
    /// is an immutable string or a value type; only the unknown-field set is cloned into a separate
    /// object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserVo(UserVo other) : this() {
      goldenMoney_ = other.goldenMoney_;
      silverMoney_ = other.silverMoney_;
      dust_ = other.dust_;
      level_ = other.level_;
      rank_ = other.rank_;
      exp_ = other.exp_;
      fighbraroTrop_ = other.fighbraroTrop_;
      fightOrderEndtime_ = other.fightOrderEndtime_;
      copperChip_ = other.copperChip_;
      silverChip_ = other.silverChip_;
      goldChip_ = other.goldChip_;
      drillChip_ = other.drillChip_;
      fightOrderReceiveLevel_ = other.fightOrderReceiveLevel_;
      fightOrderStarttime_ = other.fightOrderStarttime_;
      subSet_ = other.subSet_;
      ladderReceiveLevel_ = other.ladderReceiveLevel_;
      seasonTime_ = other.seasonTime_;
      cardPackCnt_ = other.cardPackCnt_;
      isHaveOcResult_ = other.isHaveOcResult_;
      normalGameToday_ = other.normalGameToday_;
      ladderGameToday_ = other.ladderGameToday_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    
    /// <summary>
    /// Returns an independent copy: later setter calls on either object do not affect the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UserVo Clone() {
      return new UserVo(this);
    }
    
    /// <summary>Field number for the "GoldenMoney" field.</summary>
    public const int GoldenMoneyFieldNumber = 1;
    /// <summary>
    /// String fields start as the empty string, never null, which lets WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom read Length on them without a null check.
    /// </summary>
    private string goldenMoney_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GoldenMoney {
      get { return goldenMoney_; }
      set {
        // Rejects null with an ArgumentNullException so that the never-null rule for string fields
        // holds; assigning the empty string is how a field goes back to its default.
        goldenMoney_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "SilverMoney" field.</summary>
    public const int SilverMoneyFieldNumber = 2;
    private string silverMoney_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SilverMoney {
      get { return silverMoney_; }
      set {
        silverMoney_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "Dust" field.</summary>
    public const int DustFieldNumber = 3;
    private string dust_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Dust {
      get { return dust_; }
      set {
        dust_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 4;
    /// <summary>
    /// Numeric fields need no guard. Their initial value of 0 is the proto3 default, so a Level of
    /// 0 is never written and reads back as 0.
    /// </summary>
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }
    
    /// <summary>Field number for the "Rank" field.</summary>
    public const int RankFieldNumber = 5;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }
    
    /// <summary>Field number for the "Exp" field.</summary>
    public const int ExpFieldNumber = 6;
    private int exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }
    
    /// <summary>Field number for the "FighbraroTrop" field.</summary>
    public const int FighbraroTropFieldNumber = 7;
    private int fighbraroTrop_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FighbraroTrop {
      get { return fighbraroTrop_; }
      set {
        fighbraroTrop_ = value;
      }
    }
    
    /// <summary>Field number for the "FightOrderEndtime" field.</summary>
    public const int FightOrderEndtimeFieldNumber = 8;
    /// <summary>
    /// A 64-bit field: it is encoded with WriteInt64 and ReadInt64, and every branch below tests it
    /// against 0L rather than 0.
    /// </summary>
    private long fightOrderEndtime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightOrderEndtime {
      get { return fightOrderEndtime_; }
      set {
        fightOrderEndtime_ = value;
      }
    }
    
    /// <summary>Field number for the "CopperChip" field.</summary>
    public const int CopperChipFieldNumber = 9;
    private string copperChip_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CopperChip {
      get { return copperChip_; }
      set {
        copperChip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "SilverChip" field.</summary>
    public const int SilverChipFieldNumber = 10;
    private string silverChip_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SilverChip {
      get { return silverChip_; }
      set {
        silverChip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "GoldChip" field.</summary>
    public const int GoldChipFieldNumber = 11;
    private string goldChip_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GoldChip {
      get { return goldChip_; }
      set {
        goldChip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "DrillChip" field.</summary>
    public const int DrillChipFieldNumber = 12;
    private string drillChip_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DrillChip {
      get { return drillChip_; }
      set {
        drillChip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "FightOrderReceiveLevel" field.</summary>
    public const int FightOrderReceiveLevelFieldNumber = 13;
    private int fightOrderReceiveLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FightOrderReceiveLevel {
      get { return fightOrderReceiveLevel_; }
      set {
        fightOrderReceiveLevel_ = value;
      }
    }
    
    /// <summary>Field number for the "FightOrderStarttime" field.</summary>
    public const int FightOrderStarttimeFieldNumber = 14;
    private long fightOrderStarttime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightOrderStarttime {
      get { return fightOrderStarttime_; }
      set {
        fightOrderStarttime_ = value;
      }
    }
    
    /// <summary>Field number for the "SubSet" field.</summary>
    public const int SubSetFieldNumber = 15;
    private string subSet_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SubSet {
      get { return subSet_; }
      set {
        subSet_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "LadderReceiveLevel" field.</summary>
    public const int LadderReceiveLevelFieldNumber = 16;
    /// <summary>
    /// From this field number on, the tag takes two bytes on the wire; see WriteTo and
    /// CalculateSize.
    /// </summary>
    private int ladderReceiveLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LadderReceiveLevel {
      get { return ladderReceiveLevel_; }
      set {
        ladderReceiveLevel_ = value;
      }
    }
    
    /// <summary>Field number for the "SeasonTime" field.</summary>
    public const int SeasonTimeFieldNumber = 17;
    private string seasonTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SeasonTime {
      get { return seasonTime_; }
      set {
        seasonTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>Field number for the "CardPackCnt" field.</summary>
    public const int CardPackCntFieldNumber = 18;
    private int cardPackCnt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardPackCnt {
      get { return cardPackCnt_; }
      set {
        cardPackCnt_ = value;
      }
    }
    
    /// <summary>Field number for the "IsHaveOcResult" field.</summary>
    public const int IsHaveOcResultFieldNumber = 19;
    private int isHaveOcResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IsHaveOcResult {
      get { return isHaveOcResult_; }
      set {
        isHaveOcResult_ = value;
      }
    }
    
    /// <summary>Field number for the "NormalGameToday" field.</summary>
    public const int NormalGameTodayFieldNumber = 20;
    private int normalGameToday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NormalGameToday {
      get { return normalGameToday_; }
      set {
        normalGameToday_ = value;
      }
    }
    
    /// <summary>Field number for the "LadderGameToday" field.</summary>
    public const int LadderGameTodayFieldNumber = 21;
    private int ladderGameToday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LadderGameToday {
      get { return ladderGameToday_; }
      set {
        ladderGameToday_ = value;
      }
    }
    
    /// <summary>
    /// Any object that is not a UserVo, null included, becomes null in the cast and so compares
    /// unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UserVo);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UserVo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself returns at once, without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String fields compare by value with the string operator, so two separately read copies of
      // the same text are equal.
      if (GoldenMoney != other.GoldenMoney) return false;
      if (SilverMoney != other.SilverMoney) return false;
      if (Dust != other.Dust) return false;
      if (Level != other.Level) return false;
      if (Rank != other.Rank) return false;
      if (Exp != other.Exp) return false;
      if (FighbraroTrop != other.FighbraroTrop) return false;
      if (FightOrderEndtime != other.FightOrderEndtime) return false;
      if (CopperChip != other.CopperChip) return false;
      if (SilverChip != other.SilverChip) return false;
      if (GoldChip != other.GoldChip) return false;
      if (DrillChip != other.DrillChip) return false;
      if (FightOrderReceiveLevel != other.FightOrderReceiveLevel) return false;
      if (FightOrderStarttime != other.FightOrderStarttime) return false;
      if (SubSet != other.SubSet) return false;
      if (LadderReceiveLevel != other.LadderReceiveLevel) return false;
      if (SeasonTime != other.SeasonTime) return false;
      if (CardPackCnt != other.CardPackCnt) return false;
      if (IsHaveOcResult != other.IsHaveOcResult) return false;
      if (NormalGameToday != other.NormalGameToday) return false;
      if (LadderGameToday != other.LadderGameToday) return false;
      // The static object.Equals treats two null sets as equal, so messages with no unknown data
      // on either side are equal here; otherwise the set's own Equals decides.
      return Equals(_unknownFields, other._unknownFields);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Skipping defaults keeps the
      // result consistent with Equals, because equal messages share the same non-default values.
      // Example: with only Level = 4 set, the result is 1 ^ 4.GetHashCode(), that is 1 ^ 4 = 5.
      int hash = 1;
      if (GoldenMoney.Length != 0) hash ^= GoldenMoney.GetHashCode();
      if (SilverMoney.Length != 0) hash ^= SilverMoney.GetHashCode();
      if (Dust.Length != 0) hash ^= Dust.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Rank != 0) hash ^= Rank.GetHashCode();
      if (Exp != 0) hash ^= Exp.GetHashCode();
      if (FighbraroTrop != 0) hash ^= FighbraroTrop.GetHashCode();
      if (FightOrderEndtime != 0L) hash ^= FightOrderEndtime.GetHashCode();
      if (CopperChip.Length != 0) hash ^= CopperChip.GetHashCode();
      if (SilverChip.Length != 0) hash ^= SilverChip.GetHashCode();
      if (GoldChip.Length != 0) hash ^= GoldChip.GetHashCode();
      if (DrillChip.Length != 0) hash ^= DrillChip.GetHashCode();
      if (FightOrderReceiveLevel != 0) hash ^= FightOrderReceiveLevel.GetHashCode();
      if (FightOrderStarttime != 0L) hash ^= FightOrderStarttime.GetHashCode();
      if (SubSet.Length != 0) hash ^= SubSet.GetHashCode();
      if (LadderReceiveLevel != 0) hash ^= LadderReceiveLevel.GetHashCode();
      if (SeasonTime.Length != 0) hash ^= SeasonTime.GetHashCode();
      if (CardPackCnt != 0) hash ^= CardPackCnt.GetHashCode();
      if (IsHaveOcResult != 0) hash ^= IsHaveOcResult.GetHashCode();
      if (NormalGameToday != 0) hash ^= NormalGameToday.GetHashCode();
      if (LadderGameToday != 0) hash ^= LadderGameToday.GetHashCode();
      // The unknown set adds to the hash only when present, matching how Equals handles null.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON with the library's diagnostic formatter, for logs and
      // debugging rather than as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each single-byte tag is (field number << 3) | wire type. Example: GoldenMoney is field 1
      // with length-delimited type 2, so 1 << 3 | 2 = 10; Level is field 4 with varint type 0,
      // giving 32. Fields go out in field-number order and only when non-default.
      if (GoldenMoney.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(GoldenMoney);
      }
      if (SilverMoney.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SilverMoney);
      }
      if (Dust.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Dust);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (Rank != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Rank);
      }
      if (Exp != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Exp);
      }
      if (FighbraroTrop != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(FighbraroTrop);
      }
      // Tag 64 is field 8 with varint type 0 (8 << 3 = 64); the long value is written as a 64-bit
      // varint.
      if (FightOrderEndtime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(FightOrderEndtime);
      }
      if (CopperChip.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(CopperChip);
      }
      if (SilverChip.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(SilverChip);
      }
      if (GoldChip.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(GoldChip);
      }
      if (DrillChip.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(DrillChip);
      }
      if (FightOrderReceiveLevel != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(FightOrderReceiveLevel);
      }
      if (FightOrderStarttime != 0L) {
        output.WriteRawTag(112);
        output.WriteInt64(FightOrderStarttime);
      }
      if (SubSet.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(SubSet);
      }
      if (LadderReceiveLevel != 0) {
        // Field 16 as a varint has tag value 16 << 3 | 0 = 128, which does not fit in one varint
        // byte. Its encoding is 0x80 0x01, hence the two-byte raw tag (128, 1). The same holds for
        // every field from 16 to 21, for example 21 << 3 = 168 becomes (168, 1).
        output.WriteRawTag(128, 1);
        output.WriteInt32(LadderReceiveLevel);
      }
      if (SeasonTime.Length != 0) {
        output.WriteRawTag(138, 1);
        output.WriteString(SeasonTime);
      }
      if (CardPackCnt != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(CardPackCnt);
      }
      if (IsHaveOcResult != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(IsHaveOcResult);
      }
      if (NormalGameToday != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(NormalGameToday);
      }
      if (LadderGameToday != 0) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(LadderGameToday);
      }
      // Unknown fields are appended after all known fields, so their position relative to the
      // known fields is not kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match what WriteTo emits byte for byte: each branch tests the same condition and adds
      // the tag length plus the size of the encoded value. A field added to one method needs the
      // same branch in the other.
      int size = 0;
      if (GoldenMoney.Length != 0) {
        // The 1 is the single tag byte; ComputeStringSize adds the varint length prefix and the
        // UTF-8 byte count. Example: GoldenMoney "100" costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoldenMoney);
      }
      if (SilverMoney.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SilverMoney);
      }
      if (Dust.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Dust);
      }
      if (Level != 0) {
        // ComputeInt32Size returns the varint length; a negative int32 is sign-extended to ten
        // bytes, so negative values cost far more than small positive ones.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (FighbraroTrop != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FighbraroTrop);
      }
      if (FightOrderEndtime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightOrderEndtime);
      }
      if (CopperChip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CopperChip);
      }
      if (SilverChip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SilverChip);
      }
      if (GoldChip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoldChip);
      }
      if (DrillChip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DrillChip);
      }
      if (FightOrderReceiveLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightOrderReceiveLevel);
      }
      if (FightOrderStarttime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightOrderStarttime);
      }
      if (SubSet.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SubSet);
      }
      if (LadderReceiveLevel != 0) {
        // 2 instead of 1 because tags for fields 16 and above take two bytes, as in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LadderReceiveLevel);
      }
      if (SeasonTime.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SeasonTime);
      }
      if (CardPackCnt != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CardPackCnt);
      }
      if (IsHaveOcResult != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(IsHaveOcResult);
      }
      if (NormalGameToday != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(NormalGameToday);
      }
      if (LadderGameToday != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LadderGameToday);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UserVo other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values in other overwrite this message, so a field that other holds as ""
      // or 0 leaves the current value unchanged, and a merge can never reset a field to its
      // default. Example: this.Level = 5 merged with other.Level = 0 keeps 5.
      if (other.GoldenMoney.Length != 0) {
        GoldenMoney = other.GoldenMoney;
      }
      if (other.SilverMoney.Length != 0) {
        SilverMoney = other.SilverMoney;
      }
      if (other.Dust.Length != 0) {
        Dust = other.Dust;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
      if (other.Exp != 0) {
        Exp = other.Exp;
      }
      if (other.FighbraroTrop != 0) {
        FighbraroTrop = other.FighbraroTrop;
      }
      if (other.FightOrderEndtime != 0L) {
        FightOrderEndtime = other.FightOrderEndtime;
      }
      if (other.CopperChip.Length != 0) {
        CopperChip = other.CopperChip;
      }
      if (other.SilverChip.Length != 0) {
        SilverChip = other.SilverChip;
      }
      if (other.GoldChip.Length != 0) {
        GoldChip = other.GoldChip;
      }
      if (other.DrillChip.Length != 0) {
        DrillChip = other.DrillChip;
      }
      if (other.FightOrderReceiveLevel != 0) {
        FightOrderReceiveLevel = other.FightOrderReceiveLevel;
      }
      if (other.FightOrderStarttime != 0L) {
        FightOrderStarttime = other.FightOrderStarttime;
      }
      if (other.SubSet.Length != 0) {
        SubSet = other.SubSet;
      }
      if (other.LadderReceiveLevel != 0) {
        LadderReceiveLevel = other.LadderReceiveLevel;
      }
      if (other.SeasonTime.Length != 0) {
        SeasonTime = other.SeasonTime;
      }
      if (other.CardPackCnt != 0) {
        CardPackCnt = other.CardPackCnt;
      }
      if (other.IsHaveOcResult != 0) {
        IsHaveOcResult = other.IsHaveOcResult;
      }
      if (other.NormalGameToday != 0) {
        NormalGameToday = other.NormalGameToday;
      }
      if (other.LadderGameToday != 0) {
        LadderGameToday = other.LadderGameToday;
      }
      // Combines the unknown fields of both messages into this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    
    /// <summary>
    /// Reads fields from the stream into this instance, overwriting the fields that are present and
    /// keeping the rest, so on a non-empty message it merges rather than replaces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a field appears more
      // than once, each later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not matched below, including a known field number that arrives with an
          // unexpected wire type, is read and stored in the unknown set instead of being dropped,
          // so WriteTo can emit it again.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Case labels are full tag values, not field numbers: 10 is field 1 with wire type 2.
          case 10: {
            GoldenMoney = input.ReadString();
            break;
          }
          case 18: {
            SilverMoney = input.ReadString();
            break;
          }
          case 26: {
            Dust = input.ReadString();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
          case 40: {
            Rank = input.ReadInt32();
            break;
          }
          case 48: {
            Exp = input.ReadInt32();
            break;
          }
          case 56: {
            FighbraroTrop = input.ReadInt32();
            break;
          }
          case 64: {
            FightOrderEndtime = input.ReadInt64();
            break;
          }
          case 74: {
            CopperChip = input.ReadString();
            break;
          }
          case 82: {
            SilverChip = input.ReadString();
            break;
          }
          case 90: {
            GoldChip = input.ReadString();
            break;
          }
          case 98: {
            DrillChip = input.ReadString();
            break;
          }
          case 104: {
            FightOrderReceiveLevel = input.ReadInt32();
            break;
          }
          case 112: {
            FightOrderStarttime = input.ReadInt64();
            break;
          }
          case 122: {
            SubSet = input.ReadString();
            break;
          }
          // 128 is the decoded value of the two-byte tag written as (128, 1); ReadTag returns the
          // whole varint, so field 16 matches with a single label.
          case 128: {
            LadderReceiveLevel = input.ReadInt32();
            break;
          }
          case 138: {
            SeasonTime = input.ReadString();
            break;
          }
          case 144: {
            CardPackCnt = input.ReadInt32();
            break;
          }
          case 152: {
            IsHaveOcResult = input.ReadInt32();
            break;
          }
          case 160: {
            NormalGameToday = input.ReadInt32();
            break;
          }
          case 168: {
            LadderGameToday = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
