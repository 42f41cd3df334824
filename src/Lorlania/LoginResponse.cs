/*
 * Holds the data of a login reply as a protobuf message: a repeated list of ImHismsg entries
 * followed by twenty-four scalar fields, twenty of them strings and four of them zigzag-encoded
 * 32-bit integers. Callers set the properties and call WriteTo to serialize. When a length prefix
 * is needed, CalculateSize gives the exact byte count first. On the receiving side, Parser creates
 * an empty instance and MergeFrom(CodedInputStream) fills it tag by tag. Fields holding their
 * default (empty string, zero, empty list) are skipped on the wire, in the hash and in
 * MergeFrom(LoginResponse), so an absent field and a default field look the same. Tags the reader
 * does not recognize are kept in _unknownFields and written back after the known fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Designer generated code

using System;
using System.Diagnostics;
using System.Collections.Generic;
namespace Lorlania {
  /// <summary>
  /// 登录
  /// </summary>
  public sealed class LoginResponse : pb::IMessage<LoginResponse>
      , pb::IMessage 
  {
    /// <summary>
    /// Shared by every caller through Parser. Its factory returns a new empty LoginResponse on each
    /// call, so each parse starts from a fresh instance rather than one left over from an earlier
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<LoginResponse> _parser = new pb::MessageParser<LoginResponse>(() => new LoginResponse());
    /// <summary>
    /// Stays null until a merge brings in fields that have no matching case. The hash, write and
    /// size steps test for null before using it, so a message with only known fields carries no
    /// extra set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 picks the first message type declared in LoginResponseReflection's descriptor, so
      // this depends on LoginResponse staying first in that list.
      get { return global::Lorlania.LoginResponseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member so code that only holds an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// A new instance has every string "", every int 0, an empty list and no unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginResponse(LoginResponse other) : this() {
      // The list gets its own container through Clone, so adding to or removing from the copy's
      // List leaves the source untouched. The string fields below can share references, since .NET
      // strings are immutable.
      list_ = other.list_.Clone();
      nickName_ = other.nickName_;
      headPicture_ = other.headPicture_;
      goldenMoney_ = other.goldenMoney_;
      silverMoney_ = other.silverMoney_;
      chipMoney_ = other.chipMoney_;
      ip_ = other.ip_;
      lastLogin_ = other.lastLogin_;
      userName_ = other.userName_;
      phone_ = other.phone_;
      email_ = other.email_;
      step_ = other.step_;
      uid_ = other.uid_;
      battleIp_ = other.battleIp_;
      battlePort_ = other.battlePort_;
      flag_ = other.flag_;
      level_ = other.level_;
      aiInformation_ = other.aiInformation_;
      buyTax_ = other.buyTax_;
      sellTax_ = other.sellTax_;
      exp_ = other.exp_;
      rank_ = other.rank_;
      session_ = other.session_;
      loginName_ = other.loginName_;
      llandBic_ = other.llandBic_;
      // Copies the unrecognized fields as well, so the copy carries the same unknown data as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginResponse Clone() {
      // Goes through the copy constructor, so Clone() and new LoginResponse(other) give the same
      // result.
      return new LoginResponse(this);
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 1;
    /// <summary>
    /// 10 is the wire tag for field 1 with the length-delimited wire type: (1 &lt;&lt; 3) | 2 = 10.
    /// Each ImHismsg is written as its own tag, length and body record and is read back with
    /// ImHismsg.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.ImHismsg> _repeated_list_codec
        = pb::FieldCodec.ForMessage(10, global::Lorlania.ImHismsg.Parser);
    /// <summary>
    /// Readonly and never null, and there is no setter. Callers change the list in place through
    /// List, and both MergeFrom overloads append to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Lorlania.ImHismsg> list_ = new pbc::RepeatedField<global::Lorlania.ImHismsg>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.ImHismsg> List {
      get { return list_; }
    }

    /// <summary>Field number for the "nickName" field.</summary>
    public const int NickNameFieldNumber = 2;
    /// <summary>
    /// Strings start as "" rather than null, which lets every Length check in this class run
    /// without a null test. The setter keeps that rule by rejecting null.
    /// </summary>
    private string nickName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NickName {
      get { return nickName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so clearing a field means assigning
        // "", not null. The same check guards every string setter below.
        nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "headPicture" field.</summary>
    public const int HeadPictureFieldNumber = 3;
    private string headPicture_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string HeadPicture {
      get { return headPicture_; }
      set {
        headPicture_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "goldenMoney" field.</summary>
    public const int GoldenMoneyFieldNumber = 4;
    private string goldenMoney_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GoldenMoney {
      get { return goldenMoney_; }
      set {
        goldenMoney_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "silverMoney" field.</summary>
    public const int SilverMoneyFieldNumber = 5;
    private string silverMoney_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SilverMoney {
      get { return silverMoney_; }
      set {
        silverMoney_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "chipMoney" field.</summary>
    public const int ChipMoneyFieldNumber = 6;
    private string chipMoney_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ChipMoney {
      get { return chipMoney_; }
      set {
        chipMoney_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ip" field.</summary>
    public const int IpFieldNumber = 7;
    private string ip_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ip {
      get { return ip_; }
      set {
        ip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lastLogin" field.</summary>
    public const int LastLoginFieldNumber = 8;
    private string lastLogin_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LastLogin {
      get { return lastLogin_; }
      set {
        lastLogin_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "userName" field.</summary>
    public const int UserNameFieldNumber = 9;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "phone" field.</summary>
    public const int PhoneFieldNumber = 10;
    private string phone_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Phone {
      get { return phone_; }
      set {
        phone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "email" field.</summary>
    public const int EmailFieldNumber = 11;
    private string email_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Email {
      get { return email_; }
      set {
        email_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "step" field.</summary>
    public const int StepFieldNumber = 12;
    private string step_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Step {
      get { return step_; }
      set {
        step_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uid" field.</summary>
    public const int UidFieldNumber = 13;
    private string uid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uid {
      get { return uid_; }
      set {
        uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "battleIp" field.</summary>
    public const int BattleIpFieldNumber = 14;
    private string battleIp_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BattleIp {
      get { return battleIp_; }
      set {
        battleIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "battlePort" field.</summary>
    public const int BattlePortFieldNumber = 15;
    private string battlePort_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BattlePort {
      get { return battlePort_; }
      set {
        battlePort_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "flag" field.</summary>
    public const int FlagFieldNumber = 16;
    private string flag_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Flag {
      get { return flag_; }
      set {
        flag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 17;
    private string level_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Level {
      get { return level_; }
      set {
        level_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "aiInformation" field.</summary>
    public const int AiInformationFieldNumber = 18;
    private string aiInformation_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AiInformation {
      get { return aiInformation_; }
      set {
        aiInformation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "buyTax" field.</summary>
    public const int BuyTaxFieldNumber = 19;
    /// <summary>
    /// Plain int defaulting to 0. Unlike the strings, any value is accepted, including negatives,
    /// and 0 means the field is left off the wire.
    /// </summary>
    private int buyTax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BuyTax {
      get { return buyTax_; }
      set {
        buyTax_ = value;
      }
    }

    /// <summary>Field number for the "sellTax" field.</summary>
    public const int SellTaxFieldNumber = 20;
    private int sellTax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SellTax {
      get { return sellTax_; }
      set {
        sellTax_ = value;
      }
    }

    /// <summary>Field number for the "exp" field.</summary>
    public const int ExpFieldNumber = 21;
    private int exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>Field number for the "rank" field.</summary>
    public const int RankFieldNumber = 22;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    /// <summary>Field number for the "session" field.</summary>
    public const int SessionFieldNumber = 23;
    private string session_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Session {
      get { return session_; }
      set {
        session_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "loginName" field.</summary>
    public const int LoginNameFieldNumber = 24;
    private string loginName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LoginName {
      get { return loginName_; }
      set {
        loginName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "llandBic" field.</summary>
    public const int LlandBicFieldNumber = 25;
    private string llandBic_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LlandBic {
      get { return llandBic_; }
      set {
        llandBic_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not a LoginResponse into null, which the typed
      // overload then answers with false.
      return Equals(other as LoginResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginResponse other) {
      // A null argument is never equal. The same-reference shortcut after it skips the
      // field-by-field walk.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares the two lists element by element in order, so the same
      // messages in a different order make the responses unequal.
      if(!list_.Equals(other.list_)) return false;
      // The != operator on C# strings compares by value with ordinal rules, so "Abc" and "abc"
      // count as different.
      if (NickName != other.NickName) return false;
      if (HeadPicture != other.HeadPicture) return false;
      if (GoldenMoney != other.GoldenMoney) return false;
      if (SilverMoney != other.SilverMoney) return false;
      if (ChipMoney != other.ChipMoney) return false;
      if (Ip != other.Ip) return false;
      if (LastLogin != other.LastLogin) return false;
      if (UserName != other.UserName) return false;
      if (Phone != other.Phone) return false;
      if (Email != other.Email) return false;
      if (Step != other.Step) return false;
      if (Uid != other.Uid) return false;
      if (BattleIp != other.BattleIp) return false;
      if (BattlePort != other.BattlePort) return false;
      if (Flag != other.Flag) return false;
      if (Level != other.Level) return false;
      if (AiInformation != other.AiInformation) return false;
      if (BuyTax != other.BuyTax) return false;
      if (SellTax != other.SellTax) return false;
      if (Exp != other.Exp) return false;
      if (Rank != other.Rank) return false;
      if (Session != other.Session) return false;
      if (LoginName != other.LoginName) return false;
      if (LlandBic != other.LlandBic) return false;
      // The static object.Equals treats two null sets as equal and a null set against a non-null
      // one as unequal. A message that kept unknown fields therefore never equals one that did
      // not, even when every known field matches.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Equal messages get equal
      // hashes because equal strings hash alike and default fields are skipped on both sides.
      int hash = 1;
      hash ^= list_.GetHashCode();
      // Empty strings are left out of the hash, matching how WriteTo leaves them off the wire.
      if (NickName.Length != 0) hash ^= NickName.GetHashCode();
      if (HeadPicture.Length != 0) hash ^= HeadPicture.GetHashCode();
      if (GoldenMoney.Length != 0) hash ^= GoldenMoney.GetHashCode();
      if (SilverMoney.Length != 0) hash ^= SilverMoney.GetHashCode();
      if (ChipMoney.Length != 0) hash ^= ChipMoney.GetHashCode();
      if (Ip.Length != 0) hash ^= Ip.GetHashCode();
      if (LastLogin.Length != 0) hash ^= LastLogin.GetHashCode();
      if (UserName.Length != 0) hash ^= UserName.GetHashCode();
      if (Phone.Length != 0) hash ^= Phone.GetHashCode();
      if (Email.Length != 0) hash ^= Email.GetHashCode();
      if (Step.Length != 0) hash ^= Step.GetHashCode();
      if (Uid.Length != 0) hash ^= Uid.GetHashCode();
      if (BattleIp.Length != 0) hash ^= BattleIp.GetHashCode();
      if (BattlePort.Length != 0) hash ^= BattlePort.GetHashCode();
      if (Flag.Length != 0) hash ^= Flag.GetHashCode();
      if (Level.Length != 0) hash ^= Level.GetHashCode();
      if (AiInformation.Length != 0) hash ^= AiInformation.GetHashCode();
      // Zero ints are skipped the same way. int.GetHashCode returns the value itself, so BuyTax 5
      // makes this step hash ^= 5.
      if (BuyTax != 0) hash ^= BuyTax.GetHashCode();
      if (SellTax != 0) hash ^= SellTax.GetHashCode();
      if (Exp != 0) hash ^= Exp.GetHashCode();
      if (Rank != 0) hash ^= Rank.GetHashCode();
      if (Session.Length != 0) hash ^= Session.GetHashCode();
      if (LoginName.Length != 0) hash ^= LoginName.GetHashCode();
      if (LlandBic.Length != 0) hash ^= LlandBic.GetHashCode();
      // Unknown fields contribute only when present; a null set adds nothing.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form of the message through JsonFormatter.ToDiagnosticString, for logs
      // and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The list is written first, as one tag-10 record per element, so field 1 entries come
      // before every scalar field. An empty list writes nothing.
      list_.WriteTo(output, _repeated_list_codec);
      if (NickName.Length != 0) {
        // 18 is (2 << 3) | 2, meaning field 2, length-delimited. WriteString follows with the
        // varint byte length and the UTF-8 bytes. The one-byte tags down to 122 use the same rule
        // for fields 3 to 15.
        output.WriteRawTag(18);
        output.WriteString(NickName);
      }
      if (HeadPicture.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(HeadPicture);
      }
      if (GoldenMoney.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(GoldenMoney);
      }
      if (SilverMoney.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(SilverMoney);
      }
      if (ChipMoney.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(ChipMoney);
      }
      if (Ip.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Ip);
      }
      if (LastLogin.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(LastLogin);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(UserName);
      }
      if (Phone.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Phone);
      }
      if (Email.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(Email);
      }
      if (Step.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(Step);
      }
      if (Uid.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Uid);
      }
      if (BattleIp.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(BattleIp);
      }
      if (BattlePort.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(BattlePort);
      }
      if (Flag.Length != 0) {
        // Field 16 gives tag (16 << 3) | 2 = 130, which does not fit in one varint byte. It is
        // written as two bytes: 130 with its high bit set, then the continuation byte 1. Every
        // field numbered 16 or above takes two tag bytes.
        output.WriteRawTag(130, 1);
        output.WriteString(Flag);
      }
      if (Level.Length != 0) {
        output.WriteRawTag(138, 1);
        output.WriteString(Level);
      }
      if (AiInformation.Length != 0) {
        output.WriteRawTag(146, 1);
        output.WriteString(AiInformation);
      }
      if (BuyTax != 0) {
        output.WriteRawTag(152, 1);
        // Field 19 with wire type 0 gives tag 152, written as 152, 1. WriteSInt32 zigzag-encodes
        // the value, mapping 0, -1, 1, -2 to 0, 1, 2, 3. A small negative value therefore takes
        // one byte instead of the ten a plain negative int32 varint needs.
        output.WriteSInt32(BuyTax);
      }
      if (SellTax != 0) {
        output.WriteRawTag(160, 1);
        output.WriteSInt32(SellTax);
      }
      if (Exp != 0) {
        output.WriteRawTag(168, 1);
        output.WriteSInt32(Exp);
      }
      if (Rank != 0) {
        output.WriteRawTag(176, 1);
        output.WriteSInt32(Rank);
      }
      if (Session.Length != 0) {
        output.WriteRawTag(186, 1);
        output.WriteString(Session);
      }
      if (LoginName.Length != 0) {
        output.WriteRawTag(194, 1);
        output.WriteString(LoginName);
      }
      if (LlandBic.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(LlandBic);
      }
      // Unknown fields go after all known fields, so fields this reader did not recognize are
      // passed on when the message is written again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The total must match exactly what WriteTo emits. For each element, the list codec counts
      // the tag, the length prefix and the body size.
      size += list_.CalculateSize(_repeated_list_codec);
      if (NickName.Length != 0) {
        // One tag byte plus ComputeStringSize, which counts the varint length prefix and the UTF-8
        // bytes. NickName "abc" adds 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
      }
      if (HeadPicture.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HeadPicture);
      }
      if (GoldenMoney.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GoldenMoney);
      }
      if (SilverMoney.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SilverMoney);
      }
      if (ChipMoney.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChipMoney);
      }
      if (Ip.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ip);
      }
      if (LastLogin.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastLogin);
      }
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (Phone.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Phone);
      }
      if (Email.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Email);
      }
      if (Step.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Step);
      }
      if (Uid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
      }
      if (BattleIp.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BattleIp);
      }
      if (BattlePort.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BattlePort);
      }
      if (Flag.Length != 0) {
        // Fields 16 and above add 2 for their two-byte tags, matching the two-byte WriteRawTag
        // calls. Moving a field number across the 15/16 boundary means changing the tag bytes in
        // WriteTo, the case value in MergeFrom and this constant together.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Flag);
      }
      if (Level.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Level);
      }
      if (AiInformation.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(AiInformation);
      }
      if (BuyTax != 0) {
        // ComputeSInt32Size measures the zigzag varint. BuyTax -1 zigzags to 1, which is one byte,
        // so the field adds 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(BuyTax);
      }
      if (SellTax != 0) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(SellTax);
      }
      if (Exp != 0) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(Exp);
      }
      if (Rank != 0) {
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(Rank);
      }
      if (Session.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Session);
      }
      if (LoginName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(LoginName);
      }
      if (LlandBic.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(LlandBic);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // The count reflects the fields at the moment of the call. Changing a field between
      // CalculateSize and WriteTo makes a length prefix taken from it disagree with the bytes
      // written.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginResponse other) {
      // A null source is ignored instead of throwing.
      if (other == null) {
        return;
      }
      // The source's elements are appended after the current ones rather than replacing them, so
      // merging the same source twice lists its entries twice.
      list_.Add(other.list_);
      // A scalar is copied only when it is non-default in the source. Merging can overwrite a
      // field but can never reset it to "" or 0.
      if (other.NickName.Length != 0) {
        NickName = other.NickName;
      }
      if (other.HeadPicture.Length != 0) {
        HeadPicture = other.HeadPicture;
      }
      if (other.GoldenMoney.Length != 0) {
        GoldenMoney = other.GoldenMoney;
      }
      if (other.SilverMoney.Length != 0) {
        SilverMoney = other.SilverMoney;
      }
      if (other.ChipMoney.Length != 0) {
        ChipMoney = other.ChipMoney;
      }
      if (other.Ip.Length != 0) {
        Ip = other.Ip;
      }
      if (other.LastLogin.Length != 0) {
        LastLogin = other.LastLogin;
      }
      if (other.UserName.Length != 0) {
        UserName = other.UserName;
      }
      if (other.Phone.Length != 0) {
        Phone = other.Phone;
      }
      if (other.Email.Length != 0) {
        Email = other.Email;
      }
      if (other.Step.Length != 0) {
        Step = other.Step;
      }
      if (other.Uid.Length != 0) {
        Uid = other.Uid;
      }
      if (other.BattleIp.Length != 0) {
        BattleIp = other.BattleIp;
      }
      if (other.BattlePort.Length != 0) {
        BattlePort = other.BattlePort;
      }
      if (other.Flag.Length != 0) {
        Flag = other.Flag;
      }
      if (other.Level.Length != 0) {
        Level = other.Level;
      }
      if (other.AiInformation.Length != 0) {
        AiInformation = other.AiInformation;
      }
      if (other.BuyTax != 0) {
        BuyTax = other.BuyTax;
      }
      if (other.SellTax != 0) {
        SellTax = other.SellTax;
      }
      if (other.Exp != 0) {
        Exp = other.Exp;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
      if (other.Session.Length != 0) {
        Session = other.Session;
      }
      if (other.LoginName.Length != 0) {
        LoginName = other.LoginName;
      }
      if (other.LlandBic.Length != 0) {
        LlandBic = other.LlandBic;
      }
      // Combines both messages' unknown fields, so neither side's unrecognized data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Every other value picks
      // one case below.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A tag with no case lands here, including a known field number sent with a different
            // wire type. Its data is kept in _unknownFields rather than dropped, so WriteTo can
            // emit it again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 record adds one ImHismsg to the end of the list. Repeated records
            // accumulate rather than replace.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 18: {
            // A later record for the same field overwrites the earlier one, so the last NickName
            // in the input wins. The same holds for every scalar case below.
            NickName = input.ReadString();
            break;
          }
          case 26: {
            HeadPicture = input.ReadString();
            break;
          }
          case 34: {
            GoldenMoney = input.ReadString();
            break;
          }
          case 42: {
            SilverMoney = input.ReadString();
            break;
          }
          case 50: {
            ChipMoney = input.ReadString();
            break;
          }
          case 58: {
            Ip = input.ReadString();
            break;
          }
          case 66: {
            LastLogin = input.ReadString();
            break;
          }
          case 74: {
            UserName = input.ReadString();
            break;
          }
          case 82: {
            Phone = input.ReadString();
            break;
          }
          case 90: {
            Email = input.ReadString();
            break;
          }
          case 98: {
            Step = input.ReadString();
            break;
          }
          case 106: {
            Uid = input.ReadString();
            break;
          }
          case 114: {
            BattleIp = input.ReadString();
            break;
          }
          case 122: {
            BattlePort = input.ReadString();
            break;
          }
          case 130: {
            // The switch sees the whole decoded tag, so the two bytes 130, 1 written for Flag
            // arrive here as the single value 130.
            Flag = input.ReadString();
            break;
          }
          case 138: {
            Level = input.ReadString();
            break;
          }
          case 146: {
            AiInformation = input.ReadString();
            break;
          }
          case 152: {
            // ReadSInt32 reverses the zigzag encoding, so wire value 3 decodes to -2.
            BuyTax = input.ReadSInt32();
            break;
          }
          case 160: {
            SellTax = input.ReadSInt32();
            break;
          }
          case 168: {
            Exp = input.ReadSInt32();
            break;
          }
          case 176: {
            Rank = input.ReadSInt32();
            break;
          }
          case 186: {
            Session = input.ReadString();
            break;
          }
          case 194: {
            LoginName = input.ReadString();
            break;
          }
          case 202: {
            // Field 25 gives (25 << 3) | 2 = 202, the value of the 202, 1 bytes that WriteTo emits
            // for LlandBic.
            LlandBic = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
