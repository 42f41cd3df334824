/*
 * Builds, once per process, the protobuf file descriptor for the FightEffectAction message and
 * exposes it for reflection. The static constructor decodes the embedded descriptor bytes and
 * links them to the descriptors of the two imported files, FightCard and Settle. It also binds the
 * FightEffectAction CLR type and its parser to the fourteen listed property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FightEffectAction.proto</summary>
  public static partial class FightEffectActionReflection {

    #region Descriptor
    /// <summary>File descriptor for FightEffectAction.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before this first read, so callers see the built descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FightEffectActionReflection() {
      // The string pieces join into one base64 text; a malformed piece makes FromBase64String
      // throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdGaWdodEVmZmVjdEFjdGlvbi5wcm90bxIIc3VycHJvdG8aD0ZpZ2h0Q2Fy",
            "ZC5wcm90bxoMU2V0dGxlLnByb3RvIrwCChFGaWdodEVmZmVjdEFjdGlvbhIM",
            "CgRzaXRlGAEgASgFEgsKA2NpZBgCIAEoCRILCgNlaWQYAyABKAUSCwoDYWlk",
            "GAQgASgFEg4KBmFjdGlvbhgFIAEoCRINCgVwYXJhbRgGIAEoCRIVCg1hY3Rp",
            "b25UYXJnZXRzGAcgAygJEg4KBmNob29zZRgIIAEoBRIMCgRhcmVhGAkgASgF",
            "EioKDWltcGFjdENhcmRCb3MYCiADKAsyEy5zdXJwcm90by5GaWdodENhcmQS",
            "IAoGc2V0dGxlGAsgASgLMhAuc3VycHJvdG8uU2V0dGxlEgsKA3VpZBgMIAEo",
            "CRIuChFhY3Rpb25UYXJnZXRDYXJkcxgNIAMoCzITLnN1cnByb3RvLkZpZ2h0",
            "Q2FyZBITCgtyYW5kb21TdGF0ZRgOIAEoBUI4Ch5jb20ueHd3bC5zbHd6Lm5l",
            "dHR5LnByb3RvLmJhc2VCFkZpZ2h0RWZmZWN0QWN0aW9uUHJvdG9iBnByb3Rv",
            "Mw=="));
      // Reading each dependency's Descriptor first runs the static constructors of
      // FightCardReflection and SettleReflection.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.FightCardReflection.Descriptor, global::Lorlania.SettleReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FightEffectAction), global::Lorlania.FightEffectAction.Parser, new[]{ "Site", "Cid", "Eid", "Aid", "Action", "Param", "ActionTargets", "Choose", "Area", "ImpactCardBos", "Settle", "Uid", "ActionTargetCards", "RandomState" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
