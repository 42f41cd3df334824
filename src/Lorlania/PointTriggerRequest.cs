/*
 * Defines a protobuf request message with three string ids, a list of string ids and two ints,
 * plus the static holder of its descriptor. The holder's static constructor decodes an embedded
 * base64 descriptor, which has no dependencies, and binds it to the message's parser and six
 * property names. Each string setter rejects null, so an empty string is the only unset value, and
 * WriteTo, CalculateSize, GetHashCode and MergeFrom all treat empty strings and zero ints as
 * absent. Bytes come in through Parser and MergeFrom(CodedInputStream) and go out through
 * CalculateSize and WriteTo, which must stay in step.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from PointTriggerRequest.proto</summary>
  public static class PointTriggerRequestReflection {
    #region Descriptor
    /// <summary>File descriptor for PointTriggerRequest.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once in the static constructor, which runs before any access to Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static PointTriggerRequestReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlQb2ludFRyaWdnZXJSZXF1ZXN0LnByb3RvEghzdXJwcm90byJ1ChNQb2lu",
            "dFRyaWdnZXJSZXF1ZXN0Eg0KBXBvaW50GAEgASgJEgsKA2NpZBgCIAEoCRIM",
            "CgR0Y2lkGAMgASgJEhUKDXNhY3JpZmljZUNpZHMYBCADKAkSCwoDZWlkGAUg",
            "ASgFEhAKCHVzZXJzaXRlGAYgASgFQj0KIWNvbS54d3dsLnNsd3oubmV0dHku",
            "cHJvdG8ucmVxdWVzdEIYUG9pbnRUcmlnZ2VyUmVxdWVzdFByb3RvYgZwcm90",
            "bzM="));
      // The type info ties the message to its parser and to the names reflection uses for its six
      // fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.PointTriggerRequest), global::Lorlania.PointTriggerRequest.Parser, new[]{ "Point", "Cid", "Tcid", "SacrificeCids", "Eid", "Usersite" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// 触发点
  /// </summary>
  public sealed class PointTriggerRequest : pb::IMessage<PointTriggerRequest>
  {
    /// <summary>
    /// Each parse starts from a new empty instance produced by this factory.
    /// </summary>
    private static readonly pb::MessageParser<PointTriggerRequest> _parser = new pb::MessageParser<PointTriggerRequest>(() => new PointTriggerRequest());
    /// <summary>
    /// Holds fields with tags this type does not recognise. It stays null until one appears, and it
    /// is re-emitted by WriteTo and counted in size, equality and hashing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<PointTriggerRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Lorlania.PointTriggerRequestReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PointTriggerRequest() {
    }

    /// <summary>
    /// Strings and ints are immutable and are shared. The sacrifice list and unknown fields are
    /// cloned, so the copy owns its own mutable state.
    /// </summary>
    public PointTriggerRequest(PointTriggerRequest other) : this() {
      point_ = other.point_;
      cid_ = other.cid_;
      tcid_ = other.tcid_;
      sacrificeCids_ = other.sacrificeCids_.Clone();
      eid_ = other.eid_;
      usersite_ = other.usersite_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public PointTriggerRequest Clone() {
      return new PointTriggerRequest(this);
    }

    /// <summary>Field number for the "point" field.</summary>
    public const int PointFieldNumber = 1;
    private string point_ = "";
    /// <summary>
    /// 触发策源
    /// </summary>
    public string Point {
      get { return point_; }
      set {
        // CheckNotNull throws on null, which keeps Point non-null for the Length checks in the
        // serialization methods.
        point_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cid" field.</summary>
    public const int CidFieldNumber = 2;
    private string cid_ = "";
    /// <summary>
    /// 卡牌cid
    /// </summary>
    public string Cid {
      get { return cid_; }
      set {
        cid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tcid" field.</summary>
    public const int TcidFieldNumber = 3;
    private string tcid_ = "";
    /// <summary>
    /// 目标cid
    /// </summary>
    public string Tcid {
      get { return tcid_; }
      set {
        tcid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sacrificeCids" field.</summary>
    public const int SacrificeCidsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 shifted left three bits (32) plus wire type 2. Strings are never packed,
    /// so every sacrifice id gets its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_sacrificeCids_codec
        = pb::FieldCodec.ForString(34);
    private readonly pbc::RepeatedField<string> sacrificeCids_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// 牺牲cid
    /// </summary>
    public pbc::RepeatedField<string> SacrificeCids {
      // There is no setter: callers fill the list in place, and the readonly field keeps the
      // instance fixed.
      get { return sacrificeCids_; }
    }

    /// <summary>Field number for the "eid" field.</summary>
    public const int EidFieldNumber = 5;
    private int eid_;
    /// <summary>
    /// 效果ID
    /// </summary>
    public int Eid {
      get { return eid_; }
      set {
        eid_ = value;
      }
    }

    /// <summary>Field number for the "usersite" field.</summary>
    public const int UsersiteFieldNumber = 6;
    private int usersite_;
    /// <summary>
    /// A plain int with no range check. Zero counts as unset and is not written.
    /// </summary>
    public int Usersite {
      get { return usersite_; }
      set {
        usersite_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as PointTriggerRequest);
    }

    /// <summary>
    /// Strings compare by value, and the sacrifice list compares in order, so the same ids in
    /// another order make the requests unequal.
    /// </summary>
    public bool Equals(PointTriggerRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Point != other.Point) return false;
      if (Cid != other.Cid) return false;
      if (Tcid != other.Tcid) return false;
      if(!sacrificeCids_.Equals(other.sacrificeCids_)) return false;
      if (Eid != other.Eid) return false;
      if (Usersite != other.Usersite) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Only non-default scalars are mixed in, matching what WriteTo emits. The list hash is always
    /// included.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Point.Length != 0) hash ^= Point.GetHashCode();
      if (Cid.Length != 0) hash ^= Cid.GetHashCode();
      if (Tcid.Length != 0) hash ^= Tcid.GetHashCode();
      hash ^= sacrificeCids_.GetHashCode();
      if (Eid != 0) hash ^= Eid.GetHashCode();
      if (Usersite != 0) hash ^= Usersite.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags follow field numbers: 10, 18 and 26 for the strings (wire type 2), 34 for each
    /// sacrifice id, and 40 and 48 for the ints (wire type 0). For example, Eid 300 writes tag 40
    /// followed by varint bytes 0xAC 0x02.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Point.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Point);
      }
      if (Cid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Cid);
      }
      if (Tcid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Tcid);
      }
      sacrificeCids_.WriteTo(output, _repeated_sacrificeCids_codec);
      if (Eid != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Eid);
      }
      if (Usersite != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Usersite);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo's rules. For example, Point "abc" with Eid 300 gives (1 + 1 + 3) + (1 + 2) =
    /// 8 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Point.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Point);
      }
      if (Cid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Cid);
      }
      if (Tcid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Tcid);
      }
      size += sacrificeCids_.CalculateSize(_repeated_sacrificeCids_codec);
      if (Eid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Eid);
      }
      if (Usersite != 0) {
        // A negative Usersite or Eid encodes as a ten-byte varint, and ComputeInt32Size reports
        // that.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Usersite);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Non-empty strings and non-zero ints from other overwrite the current values, while defaults
    /// leave them as they are. A null other is ignored.
    /// </summary>
    public void MergeFrom(PointTriggerRequest other) {
      if (other == null) {
        return;
      }
      if (other.Point.Length != 0) {
        Point = other.Point;
      }
      if (other.Cid.Length != 0) {
        Cid = other.Cid;
      }
      if (other.Tcid.Length != 0) {
        Tcid = other.Tcid;
      }
      // Appends, so ids already present stay and merging the same source twice repeats its ids.
      sacrificeCids_.Add(other.sacrificeCids_);
      if (other.Eid != 0) {
        Eid = other.Eid;
      }
      if (other.Usersite != 0) {
        Usersite = other.Usersite;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. A repeated scalar tag overwrites the earlier value, so the
      // last one wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are kept rather than dropped, so a re-sent message carries them
            // unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Point = input.ReadString();
            break;
          }
          case 18: {
            Cid = input.ReadString();
            break;
          }
          case 26: {
            Tcid = input.ReadString();
            break;
          }
          case 34: {
            // Appends one id per tag-34 record, so all of them accumulate in wire order.
            sacrificeCids_.AddEntriesFrom(input, _repeated_sacrificeCids_codec);
            break;
          }
          case 40: {
            Eid = input.ReadInt32();
            break;
          }
          case 48: {
            Usersite = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
