/*
 * Carries the twelve string fields of a match-start notice, six describing the receiving player
 * (fields 1 to 6) and six the opponent (fields 7 to 12), and moves them to and from the Protocol
 * Buffers wire format with Google.Protobuf. Every field starts as the empty string, setters reject
 * null, and an empty string counts as absent: WriteTo, CalculateSize, GetHashCode and
 * MergeFrom(other) all skip it. MergeFrom(CodedInputStream) reads tags until the stream ends,
 * routes each known tag to its setter and keeps every other field in _unknownFields. WriteTo then
 * re-emits those unknown fields after the known ones, and CalculateSize must predict exactly the
 * bytes WriteTo writes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>
  /// 匹配成功,开启pve/pve,则两边的人都会收到的匹配消息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class NotifyStartFriendBattleResponse : pb::IMessage<NotifyStartFriendBattleResponse> {
    /// <summary>
    /// A single shared parser whose factory lambda builds a blank instance through the
    /// parameterless constructor; parsing then fills that instance from the input.
    /// </summary>
    private static readonly pb::MessageParser<NotifyStartFriendBattleResponse> _parser = new pb::MessageParser<NotifyStartFriendBattleResponse>(() => new NotifyStartFriendBattleResponse());
    /// <summary>
    /// Holds fields whose tags this type does not recognise, so they survive a parse and
    /// re-serialise round trip; it stays null until the first such field arrives, and every method
    /// here either checks for null or passes it to UnknownFieldSet helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NotifyStartFriendBattleResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the reflection class's file descriptor, so this
      // lookup depends on that message's position in the schema file.
      get { return global::Lorlania.NotifyStartFriendBattleResponseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NotifyStartFriendBattleResponse() {
      
    }

    /// <summary>
    /// Strings are immutable, so copying the references gives an independent copy; only the
    /// unknown-field set is cloned, so the two instances never share a mutable object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NotifyStartFriendBattleResponse(NotifyStartFriendBattleResponse other) : this() {
      myUid_ = other.myUid_;
      myName_ = other.myName_;
      myHeadPicture_ = other.myHeadPicture_;
      myCardGroup_ = other.myCardGroup_;
      myCardTech_ = other.myCardTech_;
      myCardGroupName_ = other.myCardGroupName_;
      otherUid_ = other.otherUid_;
      otherName_ = other.otherName_;
      otherHeadPicture_ = other.otherHeadPicture_;
      otherCardGroup_ = other.otherCardGroup_;
      otherCardTech_ = other.otherCardTech_;
      otherCardGroupName_ = other.otherCardGroupName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NotifyStartFriendBattleResponse Clone() {
      // Goes through the copy constructor, so changing the clone's fields or unknown fields leaves
      // this instance unchanged.
      return new NotifyStartFriendBattleResponse(this);
    }

    /// <summary>Field number for the "my_uid" field.</summary>
    public const int MyUidFieldNumber = 1;
    /// <summary>
    /// The empty-string default matches the proto3 default for strings, so a new instance and one
    /// parsed from zero bytes compare equal.
    /// </summary>
    private string myUid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyUid {
      get { return myUid_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps every string field
        // non-null; the Length checks in the other methods depend on that.
        myUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "my_name" field.</summary>
    public const int MyNameFieldNumber = 2;
    private string myName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyName {
      get { return myName_; }
      set {
        myName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "my_head_picture" field.</summary>
    public const int MyHeadPictureFieldNumber = 3;
    private string myHeadPicture_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyHeadPicture {
      get { return myHeadPicture_; }
      set {
        myHeadPicture_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "my_card_group" field.</summary>
    public const int MyCardGroupFieldNumber = 4;
    private string myCardGroup_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyCardGroup {
      get { return myCardGroup_; }
      set {
        myCardGroup_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "my_card_tech" field.</summary>
    public const int MyCardTechFieldNumber = 5;
    private string myCardTech_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyCardTech {
      get { return myCardTech_; }
      set {
        myCardTech_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "my_card_group_name" field.</summary>
    public const int MyCardGroupNameFieldNumber = 6;
    private string myCardGroupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MyCardGroupName {
      get { return myCardGroupName_; }
      set {
        myCardGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "other_uid" field.</summary>
    public const int OtherUidFieldNumber = 7;
    /// <summary>
    /// The opponent's fields mirror the player's, with numbers 7 to 12 lining up one-to-one with 1
    /// to 6.
    /// </summary>
    private string otherUid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OtherUid {
      get { return otherUid_; }
      set {
        otherUid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "other_name" field.</summary>
    public const int OtherNameFieldNumber = 8;
    private string otherName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OtherName {
      get { return otherName_; }
      set {
        otherName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "other_head_picture" field.</summary>
    public const int OtherHeadPictureFieldNumber = 9;
    private string otherHeadPicture_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OtherHeadPicture {
      get { return otherHeadPicture_; }
      set {
        otherHeadPicture_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "other_card_group" field.</summary>
    public const int OtherCardGroupFieldNumber = 10;
    private string otherCardGroup_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OtherCardGroup {
      get { return otherCardGroup_; }
      set {
        otherCardGroup_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "other_card_tech" field.</summary>
    public const int OtherCardTechFieldNumber = 11;
    private string otherCardTech_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OtherCardTech {
      get { return otherCardTech_; }
      set {
        otherCardTech_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "other_card_group_name" field.</summary>
    public const int OtherCardGroupNameFieldNumber = 12;
    private string otherCardGroupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OtherCardGroupName {
      get { return otherCardGroupName_; }
      set {
        otherCardGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload returns false for null.
      return Equals(other as NotifyStartFriendBattleResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NotifyStartFriendBattleResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares by value, not by reference, so two separately parsed messages with the
      // same text are equal.
      if (MyUid != other.MyUid) return false;
      if (MyName != other.MyName) return false;
      if (MyHeadPicture != other.MyHeadPicture) return false;
      if (MyCardGroup != other.MyCardGroup) return false;
      if (MyCardTech != other.MyCardTech) return false;
      if (MyCardGroupName != other.MyCardGroupName) return false;
      if (OtherUid != other.OtherUid) return false;
      if (OtherName != other.OtherName) return false;
      if (OtherHeadPicture != other.OtherHeadPicture) return false;
      if (OtherCardGroup != other.OtherCardGroup) return false;
      if (OtherCardTech != other.OtherCardTech) return false;
      if (OtherCardGroupName != other.OtherCardGroupName) return false;
      // The static object.Equals returns true when both sets are null, so two messages with no
      // unknown fields are equal here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-empty field's hash; skipping empty strings keeps a
      // default instance's hash at 1 plus any unknown-field hash. XOR ignores order, so a message
      // with MyName "a" and OtherName "b" hashes the same as one with the names swapped, even
      // though Equals treats them as different.
      int hash = 1;
      if (MyUid.Length != 0) hash ^= MyUid.GetHashCode();
      if (MyName.Length != 0) hash ^= MyName.GetHashCode();
      if (MyHeadPicture.Length != 0) hash ^= MyHeadPicture.GetHashCode();
      if (MyCardGroup.Length != 0) hash ^= MyCardGroup.GetHashCode();
      if (MyCardTech.Length != 0) hash ^= MyCardTech.GetHashCode();
      if (MyCardGroupName.Length != 0) hash ^= MyCardGroupName.GetHashCode();
      if (OtherUid.Length != 0) hash ^= OtherUid.GetHashCode();
      if (OtherName.Length != 0) hash ^= OtherName.GetHashCode();
      if (OtherHeadPicture.Length != 0) hash ^= OtherHeadPicture.GetHashCode();
      if (OtherCardGroup.Length != 0) hash ^= OtherCardGroup.GetHashCode();
      if (OtherCardTech.Length != 0) hash ^= OtherCardTech.GetHashCode();
      if (OtherCardGroupName.Length != 0) hash ^= OtherCardGroupName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logs and debugging, not a wire encoding.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Empty strings are left off the wire, so a reader sees them as default values.
      if (MyUid.Length != 0) {
        // Tag 10 is (field 1 << 3) | wire type 2, the length-delimited type; every tag here
        // follows the same formula, for example 98 = (12 << 3) | 2 for field 12.
        output.WriteRawTag(10);
        output.WriteString(MyUid);
      }
      if (MyName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(MyName);
      }
      if (MyHeadPicture.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(MyHeadPicture);
      }
      if (MyCardGroup.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(MyCardGroup);
      }
      if (MyCardTech.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(MyCardTech);
      }
      if (MyCardGroupName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(MyCardGroupName);
      }
      if (OtherUid.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(OtherUid);
      }
      if (OtherName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(OtherName);
      }
      if (OtherHeadPicture.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(OtherHeadPicture);
      }
      if (OtherCardGroup.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(OtherCardGroup);
      }
      if (OtherCardTech.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(OtherCardTech);
      }
      if (OtherCardGroupName.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(OtherCardGroupName);
      }
      // Unknown fields come last, after all known fields, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Has to count exactly the bytes WriteTo emits, so each condition below matches the one in
      // WriteTo.
      int size = 0;
      if (MyUid.Length != 0) {
        // The 1 is the tag byte, because every tag here is below 128 and fits in one varint byte;
        // ComputeStringSize adds the length prefix to the UTF-8 byte count, so "abc" costs 1 + 1 +
        // 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyUid);
      }
      if (MyName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyName);
      }
      if (MyHeadPicture.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyHeadPicture);
      }
      if (MyCardGroup.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyCardGroup);
      }
      if (MyCardTech.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyCardTech);
      }
      if (MyCardGroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MyCardGroupName);
      }
      if (OtherUid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherUid);
      }
      if (OtherName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherName);
      }
      if (OtherHeadPicture.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherHeadPicture);
      }
      if (OtherCardGroup.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherCardGroup);
      }
      if (OtherCardTech.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherCardTech);
      }
      if (OtherCardGroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OtherCardGroupName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NotifyStartFriendBattleResponse other) {
      // A null source is ignored, so merging null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-empty source values overwrite, so a merge can never reset a field to empty;
      // merging MyUid "" into MyUid "x" leaves "x".
      if (other.MyUid.Length != 0) {
        MyUid = other.MyUid;
      }
      if (other.MyName.Length != 0) {
        MyName = other.MyName;
      }
      if (other.MyHeadPicture.Length != 0) {
        MyHeadPicture = other.MyHeadPicture;
      }
      if (other.MyCardGroup.Length != 0) {
        MyCardGroup = other.MyCardGroup;
      }
      if (other.MyCardTech.Length != 0) {
        MyCardTech = other.MyCardTech;
      }
      if (other.MyCardGroupName.Length != 0) {
        MyCardGroupName = other.MyCardGroupName;
      }
      if (other.OtherUid.Length != 0) {
        OtherUid = other.OtherUid;
      }
      if (other.OtherName.Length != 0) {
        OtherName = other.OtherName;
      }
      if (other.OtherHeadPicture.Length != 0) {
        OtherHeadPicture = other.OtherHeadPicture;
      }
      if (other.OtherCardGroup.Length != 0) {
        OtherCardGroup = other.OtherCardGroup;
      }
      if (other.OtherCardTech.Length != 0) {
        OtherCardTech = other.OtherCardTech;
      }
      if (other.OtherCardGroupName.Length != 0) {
        OtherCardGroupName = other.OtherCardGroupName;
      }
      // Combines both unknown-field sets; the result can stay null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop; a stream holding no
      // fields leaves every field at its current value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed below goes here, including a known field number with the wrong wire
          // type: tag 8 (field 1 as a varint) is kept as an unknown field and does not set MyUid.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If the same tag appears twice, the second read overwrites the first, so the last
            // value wins.
            MyUid = input.ReadString();
            break;
          }
          case 18: {
            MyName = input.ReadString();
            break;
          }
          case 26: {
            MyHeadPicture = input.ReadString();
            break;
          }
          case 34: {
            MyCardGroup = input.ReadString();
            break;
          }
          case 42: {
            MyCardTech = input.ReadString();
            break;
          }
          case 50: {
            MyCardGroupName = input.ReadString();
            break;
          }
          case 58: {
            OtherUid = input.ReadString();
            break;
          }
          case 66: {
            OtherName = input.ReadString();
            break;
          }
          case 74: {
            OtherHeadPicture = input.ReadString();
            break;
          }
          case 82: {
            OtherCardGroup = input.ReadString();
            break;
          }
          case 90: {
            OtherCardTech = input.ReadString();
            break;
          }
          case 98: {
            // ReadString decodes the length-prefixed UTF-8 bytes, and the setter's null check
            // never fires because the result is a string.
            OtherCardGroupName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
