/*
 * Carries a request with two int fields (StartSite, TargetSite), two string lists (StartCids,
 * TargetCids) and one string (BreakRankCid), in Protocol Buffers binary form.
 * BreakRankArmyRequestReflection builds the descriptor once from embedded schema bytes and needs
 * no other descriptor, since no field refers to another message type. The message writes and sizes
 * its fields in number order 1 to 5, skipping zero ints and empty strings and emitting each list
 * entry under its own tag. Parsing reverses this, appending to the lists and keeping unknown tags.
 * Copying clones both lists, and merging appends to them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

/// <summary>Holder for reflection information generated from BreakRankArmyRequest.proto</summary>
public static class BreakRankArmyRequestReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, on first use. The dependency array is empty because every field is an int or a
  /// string, so no other file descriptor must be loaded first.
  /// </summary>
  static BreakRankArmyRequestReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChpCcmVha1JhbmtBcm15UmVxdWVzdC5wcm90bxIIc3VycHJvdG8iegoUQnJl",
          "YWtSYW5rQXJteVJlcXVlc3QSEQoJc3RhcnRTaXRlGAEgASgFEhEKCXN0YXJ0",
          "Q2lkcxgCIAMoCRIUCgxicmVha1JhbmtDaWQYAyABKAkSEgoKdGFyZ2V0U2l0",
          "ZRgEIAEoBRISCgp0YXJnZXRDaWRzGAUgAygJQj4KIWNvbS54d3dsLnNsd3ou",
          "bmV0dHkucHJvdG8ucmVxdWVzdEIZQnJlYWtSYW5rQXJteVJlcXVlc3RQcm90",
          "b2IGcHJvdG8z"));
    // The five property names must line up with the schema's fields in number order for reflection
    // to reach the right properties.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.BreakRankArmyRequest), global::Lorlania.BreakRankArmyRequest.Parser, new[]{ "StartSite", "StartCids", "BreakRankCid", "TargetSite", "TargetCids" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class BreakRankArmyRequest : pb::IMessage<BreakRankArmyRequest>
{
  private static readonly pb::MessageParser<BreakRankArmyRequest> _parser = new pb::MessageParser<BreakRankArmyRequest>(() => new BreakRankArmyRequest());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BreakRankArmyRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // This message is the single type registered in the reflection class, hence index 0.
    get { return global::Lorlania.BreakRankArmyRequestReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BreakRankArmyRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BreakRankArmyRequest(BreakRankArmyRequest other) : this() {
    startSite_ = other.startSite_;
    // Both lists are cloned so that changes to the copy's StartCids or TargetCids do not show up
    // in the source.
    startCids_ = other.startCids_.Clone();
    breakRankCid_ = other.breakRankCid_;
    targetSite_ = other.targetSite_;
    targetCids_ = other.targetCids_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BreakRankArmyRequest Clone() {
    return new BreakRankArmyRequest(this);
  }

  /// <summary>Field number for the "startSite" field.</summary>
  public const int StartSiteFieldNumber = 1;
  /// <summary>
  /// 0 means absent: it is not written, and it does not overwrite on merge.
  /// </summary>
  private int startSite_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StartSite {
    get { return startSite_; }
    set {
      startSite_ = value;
    }
  }

  /// <summary>Field number for the "startCids" field.</summary>
  public const int StartCidsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 (16) plus wire type 2. Strings are never packed, so each StartCids entry is
  /// written and read as its own tag-18 record.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_startCids_codec
      = pb::FieldCodec.ForString(18);
  /// <summary>
  /// Read-only and without a setter; callers edit the list in place, and parsing or merging appends
  /// to it.
  /// </summary>
  private readonly pbc::RepeatedField<string> startCids_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<string> StartCids {
    get { return startCids_; }
  }

  /// <summary>Field number for the "breakRankCid" field.</summary>
  public const int BreakRankCidFieldNumber = 3;
  private string breakRankCid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BreakRankCid {
    get { return breakRankCid_; }
    set {
      // Throws on null, so BreakRankCid is always a string and its Length can be tested without a
      // null check.
      breakRankCid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "targetSite" field.</summary>
  public const int TargetSiteFieldNumber = 4;
  private int targetSite_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TargetSite {
    get { return targetSite_; }
    set {
      targetSite_ = value;
    }
  }

  /// <summary>Field number for the "targetCids" field.</summary>
  public const int TargetCidsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 (40) plus wire type 2, one record per TargetCids entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_targetCids_codec
      = pb::FieldCodec.ForString(42);
  /// <summary>
  /// The same rules as StartCids: fixed list instance, filled by appending.
  /// </summary>
  private readonly pbc::RepeatedField<string> targetCids_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<string> TargetCids {
    get { return targetCids_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as BreakRankArmyRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BreakRankArmyRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (StartSite != other.StartSite) return false;
    // List equality compares the two lists entry by entry, so the same ids in a different order
    // make the messages unequal.
    if(!startCids_.Equals(other.startCids_)) return false;
    if (BreakRankCid != other.BreakRankCid) return false;
    if (TargetSite != other.TargetSite) return false;
    if(!targetCids_.Equals(other.targetCids_)) return false;
    // Static object.Equals treats two null unknown-field sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each non-default scalar and both lists, so equal messages give equal
    // hashes.
    int hash = 1;
    if (StartSite != 0) hash ^= StartSite.GetHashCode();
    hash ^= startCids_.GetHashCode();
    if (BreakRankCid.Length != 0) hash ^= BreakRankCid.GetHashCode();
    if (TargetSite != 0) hash ^= TargetSite.GetHashCode();
    hash ^= targetCids_.GetHashCode();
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
    // Fields are written in number order, with each list placed between its neighbouring scalars;
    // an empty list writes nothing.
    if (StartSite != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(StartSite);
    }
    startCids_.WriteTo(output, _repeated_startCids_codec);
    if (BreakRankCid.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(BreakRankCid);
    }
    if (TargetSite != 0) {
      // Tag 32 is field 4 (32) with wire type 0, a varint.
      output.WriteRawTag(32);
      output.WriteInt32(TargetSite);
    }
    targetCids_.WriteTo(output, _repeated_targetCids_codec);
    if (_unknownFields != null) {
      // Unknown fields are written after all known ones.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Each present scalar costs a one-byte tag plus its value. For the lists, each entry costs
    // tag, length and text: StartCids holding "a" and "bc" adds (1+1+1) + (1+1+2) = 7 bytes.
    if (StartSite != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartSite);
    }
    size += startCids_.CalculateSize(_repeated_startCids_codec);
    if (BreakRankCid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BreakRankCid);
    }
    if (TargetSite != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetSite);
    }
    size += targetCids_.CalculateSize(_repeated_targetCids_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BreakRankArmyRequest other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    if (other.StartSite != 0) {
      StartSite = other.StartSite;
    }
    // The lists are appended without removing duplicates: merging {"x"} into a StartCids of {"x"}
    // gives {"x", "x"}.
    startCids_.Add(other.startCids_);
    if (other.BreakRankCid.Length != 0) {
      BreakRankCid = other.BreakRankCid;
    }
    if (other.TargetSite != 0) {
      TargetSite = other.TargetSite;
    }
    targetCids_.Add(other.targetCids_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input. List tags may appear any number of times and in any
    // order, each adding one entry.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are kept so that they round-trip through WriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          StartSite = input.ReadInt32();
          break;
        }
        case 18: {
          // One tag-18 occurrence adds one string to StartCids.
          startCids_.AddEntriesFrom(input, _repeated_startCids_codec);
          break;
        }
        case 26: {
          BreakRankCid = input.ReadString();
          break;
        }
        case 32: {
          // Tag 32 reads the varint for TargetSite; a later occurrence overwrites an earlier one.
          TargetSite = input.ReadInt32();
          break;
        }
        case 42: {
          targetCids_.AddEntriesFrom(input, _repeated_targetCids_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
