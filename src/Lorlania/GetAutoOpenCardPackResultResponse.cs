/*
 * Holds a repeated list of OpenPackResultPackage messages as the only field of the
 * GetAutoOpenCardPackResult Protocol Buffers message, next to the reflection holder whose static
 * constructor builds that message's descriptor. The descriptor depends on
 * OpenCardResultPackageBaseReflection.Descriptor, so that descriptor is built first. Parsing
 * appends entries found under tag 10 and keeps every other tag as an unknown field. Writing emits
 * the list and then the unknown fields, and CalculateSize counts the same bytes. With no scalar
 * fields, merging two instances simply joins their lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetAutoOpenCardPackResultResponse.proto</summary>
  public static partial class GetAutoOpenCardPackResultResponseReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetAutoOpenCardPackResultResponseReflection() {
      // Decodes the embedded serialized descriptor into bytes; the text itself is not interpreted
      // here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CidHZXRBdXRvT3BlbkNhcmRQYWNrUmVzdWx0UmVzcG9uc2UucHJvdG8SCHN1",
            "cnByb3RvGh9PcGVuQ2FyZFJlc3VsdFBhY2thZ2VCYXNlLnByb3RvIlMKGUdl",
            "dEF1dG9PcGVuQ2FyZFBhY2tSZXN1bHQSNgoNcmVzdWx0UGFja2FnZRgBIAMo",
            "CzIfLnN1cnByb3RvLk9wZW5QYWNrUmVzdWx0UGFja2FnZUJOCiNjb20ueHd3",
            "bC5wcm90by5wcm90b2J1ZmZlci5yZXNwb25zZUInR2V0QXV0b09wZW5DYXJk",
            "UGFja1Jlc3VsdFJlc3BvbnNlQnVmZmVyYgZwcm90bzM="));
      // Registers GetAutoOpenCardPackResult with its parser and names ResultPackage as the
      // property reflection uses to reach field 1.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.OpenCardResultPackageBaseReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetAutoOpenCardPackResult), global::Lorlania.GetAutoOpenCardPackResult.Parser, new[]{ "ResultPackage" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed partial class GetAutoOpenCardPackResult : pb::IMessage<GetAutoOpenCardPackResult> {
    private static readonly pb::MessageParser<GetAutoOpenCardPackResult> _parser = new pb::MessageParser<GetAutoOpenCardPackResult>(() => new GetAutoOpenCardPackResult());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetAutoOpenCardPackResult> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is the one message type registered in the static constructor above.
      get { return global::Lorlania.GetAutoOpenCardPackResultResponseReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int ResultPackageFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2: (1 &lt;&lt; 3) | 2, with one length-prefixed message per
    /// entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.OpenPackResultPackage> _repeated_resultPackage_codec
        = pb::FieldCodec.ForMessage(10, global::Lorlania.OpenPackResultPackage.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.OpenPackResultPackage> resultPackage_ = new pbc::RepeatedField<global::Lorlania.OpenPackResultPackage>();

    public GetAutoOpenCardPackResult() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GetAutoOpenCardPackResult(GetAutoOpenCardPackResult other) : this() {
      // Gives the copy its own list object, so later edits to either instance's ResultPackage stay
      // separate.
      resultPackage_ = other.resultPackage_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetAutoOpenCardPackResult Clone() {
      return new GetAutoOpenCardPackResult(this);
    }

    /// <summary>
    /// Getter only; callers fill or clear the list in place.
    /// </summary>
    public pbc::RepeatedField<global::Lorlania.OpenPackResultPackage> ResultPackage {
      get { return resultPackage_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetAutoOpenCardPackResult);
    }

    public bool Equals(GetAutoOpenCardPackResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!resultPackage_.Equals(other.resultPackage_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Mixed in even when the list is empty, so the hash always depends on the list's own hash
      // code.
      hash ^= resultPackage_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, so an instance with no entries and no unknown fields
      // serializes to zero bytes.
      resultPackage_.WriteTo(output, _repeated_resultPackage_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += resultPackage_.CalculateSize(_repeated_resultPackage_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GetAutoOpenCardPackResult other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after this instance's own: 1 entry here plus 2 from other gives 3.
      resultPackage_.Add(other.resultPackage_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Tag 10 is the codec's tag, so every entry for field 1 ends up in resultPackage_ in
            // the order read.
            resultPackage_.AddEntriesFrom(input, _repeated_resultPackage_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
