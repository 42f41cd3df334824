/*
 * Builds the protobuf file descriptor for MessageCommand.proto once per process and exposes it
 * through a read-only static property. The static constructor decodes an embedded base64 blob into
 * serialized descriptor bytes. It passes them to FileDescriptor.FromGeneratedCode with no
 * dependencies and with ServiceEnum as the only generated CLR type. C# runs that constructor
 * before the Descriptor getter first executes, so callers reach the field only after it has been
 * assigned.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from MessageCommand.proto</summary>
  public static class MessageCommandReflection {

    #region Descriptor
    /// <summary>File descriptor for MessageCommand.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor has always completed before this getter can run, so the value
      // returned here is the one it built.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor; nothing else in this class writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this at most once per app domain. If decoding or descriptor building throws,
    /// the type stays unusable and every later access raises TypeInitializationException.
    /// </summary>
    static MessageCommandReflection() {
      // The pieces are joined in their listed order before decoding, so reordering or splitting
      // them differently would corrupt the serialized descriptor. An invalid base64 character
      // makes FromBase64String throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRNZXNzYWdlQ29tbWFuZC5wcm90bxIIc3VycHJvdG8q7AsKC1NlcnZpY2VF",
            "bnVtEhMKD1JlZ2lzdGVySGFuZGxlchAAEhAKDExvZ2luSGFuZGxlchABEhIK",
            "DkdldFVzZXJIYW5kbGVyEAISFgoSR2V0QmFja3BhY2tIYW5kbGVyEAMSGwoX",
            "R2V0VXNlckNhcmRHcm91cEhhbmRsZXIQBBIfChtHZXRDYXJkR3JvdXBCYWNr",
            "cGFja0hhbmRsZXIQBRIaChZDcmVhdGVDYXJkR3JvdXBIYW5kbGVyEAYSGgoW",
            "U3VibWl0Q2FyZEdyb3VwSGFuZGxlchAHEhcKE0RlbENhcmRHcm91cEhhbmRs",
            "ZXIQCBIQCgxNYXRjaEhhbmRsZXIQCRIPCgtEZWFsSGFuZGxlchAKEhUKEVN3",
            "aXRjaENhcmRIYW5kbGVyEAwSFgoSVXBncmFkZVRlY2hIYW5kbGVyEA0SEwoP",
            "R2V0U3RhZ2VIYW5kbGVyEA4SFAoQQ2FyZEVudGVySGFuZGxlchAPEhMKD0pv",
            "aW5Bcm15SGFuZGxlchAQEh0KGUFkanVzdEFybXlQb3NpdGlvbkhhbmRsZXIQ",
            "ERIYChRCcmVha1JhbmtBcm15SGFuZGxlchASEhIKDlByb21vdGVIYW5kbGVy",
            "EBMSEwoPTW92ZUNhcmRIYW5kbGVyEBQSGQoVRXhjaGFuZ2VBY3Rpb25IYW5k",
            "bGVyEBUSEAoMRmlnaHRIYW5kbGVyEBYSGAoUR2V0THVja3lNb25leUhhbmRs",
            "ZXIQFxIYChRVc2VMdWNreU1vbmV5SGFuZGxlchAYEhYKElRha2VUcmlnZ2Vy",
            "SGFuZGxlchAZEhcKE1BvaW50VHJpZ2dlckhhbmRsZXIQGhIdChlDaG9vc2VF",
            "ZmZlY3RUYXJnZXRIYW5kbGVyEBsSFAoQVGlyZWRDYXJkSGFuZGxlchAcEhcK",
            "E1N5bmNSb29tRGF0YUhhbmRsZXIQHRIaChZQYXNzaXZlSm9pbkFybXlIYW5k",
            "bGVyEB4SFwoTRnJpZW5kQmF0dGxlSGFuZGxlchAfEhIKDlByZUxpbmtIYW5k",
            "bGVyECASFQoRRmlnaHRSZWFkeUhhbmRsZXIQIRIUChBFeGl0RmlnaHRIYW5k",
            "bGVyECISFQoRQ3JlYXRlQ2FyZEhhbmRsZXIQIxIQCgxSZXNldEhhbmRsZXIQ",
            "JBIZChVTcGVVcGdyYWRlVGVjaEhhbmRsZXIQJRIbChdTcGVHZXRMdWNreU1v",
            "bmV5SGFuZGxlchAmEhoKFkFjdGlvbkNvbXBsZXRlZEhhbmRsZXIQJxIbChdF",
            "eGNoYW5nZUFybXlVbml0SGFuZGxlchAoEhYKEkZpZ2h0Tm90aWNlSGFuZGxl",
            "chApEhQKEENvdW50RG93bkhhbmRsZXIQKhIXChNSZWNvbm5lY3Rpb25IYW5k",
            "bGVyECsSFgoSRmlnaHRTZXR0bGVIYW5kbGVyECwSEAoMRHJvcHNIYW5kbGVy",
            "EC0SGgoWTW92ZUdyb3VwVG9IYW5kSGFuZGxlchAuEhcKE0Jsb2NrQ29uZmly",
            "bUhhbmRsZXIQLxIWChJCbG9ja05vdGljZUhhbmRsZXIQMBIeChpSZWFkeUNv",
            "bXBsZXRlQmF0dGxlSGFuZGxlchAxEiQKIEdldEFydGlmaWNpYWxJbnRlbGxp",
            "Z2VuY2VIYW5kbGVyEDISFAoQQWlPZmZMaW5lSGFuZGxlchAzEhcKE0dldFN0",
            "b3JlSXRlbUhhbmRsZXIQNBIZChVJbkdhbWVQdXJjaGFzZUhhbmRsZXIQNRIb",
            "ChdQdXJjaGFzZUNhcmRQYWNrSGFuZGxlchA2EhgKFFN0ZWFtUHVyY2hhc2VI",
            "YW5kbGVyEDcSEwoPQWlCYXR0bGVIYW5kbGVyEDgSFQoRU2xvd0F0dGFja0hh",
            "bmRsZXIQORIaChZBZHZlbnR1cmVCYXR0bGVIYW5kbGVyEDoSIAocQWR2ZW50",
            "dXJlU3BlY2lhbEV2ZW50SGFuZGxlchA7EigKJEFkdmVudHVyZVNwZWNpYWxF",
            "dmVudENvbXBsZXRlSGFuZGxlchA8QikKGWNvbS54d3dsLnNsd3oubmV0dHku",
            "cHJvdG9CDENvbW1hbmRQcm90b2IGcHJvdG8z"));
      // The empty dependency array means this file imports no other proto files. The type info
      // registers ServiceEnum as the file's top-level enum, and the two nulls declare no
      // extensions and no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Lorlania.ServiceEnum), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
