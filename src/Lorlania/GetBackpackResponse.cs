/*
 * Carries a repeated list of Backpack messages as the single field of the GetBackpackResponse
 * Protocol Buffers message, together with the reflection holder that builds its descriptor. The
 * holder's static constructor depends on BackpackReflection.Descriptor, so that descriptor is
 * built first, and it registers the message type the Descriptor property later indexes. Reading
 * appends Backpack entries found under tag 10 and stores other tags as unknown fields. WriteTo and
 * CalculateSize walk the same two parts in the same order, and merging concatenates lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from GetBackpackResponse.proto</summary>
  public static partial class GetBackpackResponseReflection {
    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static GetBackpackResponseReflection() {
      // Decodes the embedded serialized descriptor into bytes; the text itself is not interpreted
      // here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlHZXRCYWNrcGFja1Jlc3BvbnNlLnByb3RvEghzdXJwcm90bxoOQmFja3Bh",
            "Y2sucHJvdG8iNgoTR2V0QmFja3BhY2tSZXNwb25zZRIfCgNicHMYASADKAsy",
            "Ei5zdXJwcm90by5CYWNrcGFja0I+CiJjb20ueHd3bC5zbHd6Lm5ldHR5LnBy",
            "b3RvLnJlc3BvbnNlQhhHZXRCYWNrcGFja1Jlc3BvbnNlUHJvdG9iBnByb3Rv",
            "Mw=="));
      // Registers GetBackpackResponse with its parser and names Bps as the property behind field
      // 1.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.BackpackReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.GetBackpackResponse), global::Lorlania.GetBackpackResponse.Parser, new[]{ "Bps" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed partial class GetBackpackResponse : pb::IMessage<GetBackpackResponse> {
    private static readonly pb::MessageParser<GetBackpackResponse> _parser = new pb::MessageParser<GetBackpackResponse>(() => new GetBackpackResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetBackpackResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // MessageTypes[0] is the only message type registered in the static constructor.
      get { return global::Lorlania.GetBackpackResponseReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int BpsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2, with one prefixed
    /// message per Backpack.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.Backpack> _repeated_bps_codec
        = pb::FieldCodec.ForMessage(10, global::Lorlania.Backpack.Parser);
    /// <summary>
    /// Readonly, so the collection object returned by Bps is the same for the instance's whole
    /// lifetime; only the copy constructor assigns a different one.
    /// </summary>
    private readonly pbc::RepeatedField<global::Lorlania.Backpack> bps_ = new pbc::RepeatedField<global::Lorlania.Backpack>();

    public GetBackpackResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    public GetBackpackResponse(GetBackpackResponse other) : this() {
      // Cloning gives the copy a separate list object, so the copy and the source can be changed
      // independently.
      bps_ = other.bps_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetBackpackResponse Clone() {
      return new GetBackpackResponse(this);
    }

    /// <summary>
    /// No setter: callers add, remove or clear Backpack entries on the returned collection.
    /// </summary>
    public pbc::RepeatedField<global::Lorlania.Backpack> Bps {
      get { return bps_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetBackpackResponse);
    }

    public bool Equals(GetBackpackResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Requires equal elements in the same order; two lists holding the same backpacks in a
      // different order are not equal.
      if(!bps_.Equals(other.bps_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= bps_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes no bytes, so only unknown fields, if any, follow.
      bps_.WriteTo(output, _repeated_bps_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += bps_.CalculateSize(_repeated_bps_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GetBackpackResponse other) {
      if (other == null) {
        return;
      }
      // Appends instead of replacing: 2 backpacks merged into 1 gives 3.
      bps_.Add(other.bps_);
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
            // Each entry read under tag 10 is appended to bps_ in wire order.
            bps_.AddEntriesFrom(input, _repeated_bps_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
