/*
 * Holds the file descriptor for FightCard.proto. A static constructor builds it once from embedded
 * Base64 descriptor bytes and links it to the CardStatusShow file descriptor it depends on.
 * Reading Descriptor triggers that constructor, and CardStatusShowReflection initialises first
 * because its Descriptor is read while building the dependency array.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from FightCard.proto</summary>
  public static partial class FightCardReflection {

    #region Descriptor
    /// <summary>File descriptor for FightCard.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only in the static constructor and read through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static FightCardReflection() {
      // Serialized descriptor bytes, decoded from concatenated Base64 pieces.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9GaWdodENhcmQucHJvdG8SCHN1cnByb3RvGhRDYXJkU3RhdHVzU2hvdy5w",
            "cm90byKeBAoJRmlnaHRDYXJkEgoKAmlkGAEgASgJEgsKA2NpZBgCIAEoBRIR",
            "CglzaG93U3RhdGUYAyABKAUSFwoPcHJvbW90ZU5lZWRDaWRzGAQgAygJEg4K",
            "BmF0dGFjaxgFIAEoBRIPCgdkZWZlbnNlGAYgASgFEhAKCGFybXlDaWRzGAcg",
            "AygJEg4KBmhlbG1ldBgIIAEoCRINCgVhcm1vchgJIAEoCRIPCgd3ZWFwb25z",
            "GAogASgJEg4KBnNoaWVsZBgLIAEoCRIOCgZzdW5kcnkYDCABKAkSDQoFbW91",
            "bnQYDSABKAkSEgoKdHJpZWRTdGF0ZRgOIAEoBRISCgplbnRlclJvdW5kGA8g",
            "ASgFEhAKCGhhbG9FaWRzGBAgAygJEhEKCW1vdmVTdGF0ZRgRIAEoBRIMCgRo",
            "dXJ0GBIgASgFEgwKBHNpdGUYEyABKAkSEQoJZmllbGRTaXRlGBQgASgFEgsK",
            "A3VpZBgVIAEoCRISCgpjYXJkT25TaXRlGBYgASgFEjEKD2NhcmRTdGF0dXNT",
            "aG93cxgXIAMoCzIYLnN1cnByb3RvLkNhcmRTdGF0dXNTaG93EhMKC3JlbW92",
            "ZVN0YXRlGBggASgFEhMKC2F0dGFja1N0YXRlGBkgASgFEhcKD3Nsb3dBdHRh",
            "Y2tTdGF0ZRgaIAEoBRIUCgxmbGFzaGluZ1R5cGUYGyABKAUSEQoJZGVhZFN0",
            "YXRlGBwgASgFQjAKHmNvbS54d3dsLnNsd3oubmV0dHkucHJvdG8uYmFzZUIO",
            "RmlnaHRDYXJkUHJvdG9iBnByb3RvMw=="));
      // Registers one message type, FightCard with its parser, under 28 property names. These must
      // match FightCard's properties, because the runtime resolves them by name.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Lorlania.CardStatusShowReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.FightCard), global::Lorlania.FightCard.Parser, new[]{ "Id", "Cid", "ShowState", "PromoteNeedCids", "Attack", "Defense", "ArmyCids", "Helmet", "Armor", "Weapons", "Shield", "Sundry", "Mount", "TriedState", "EnterRound", "HaloEids", "MoveState", "Hurt", "Site", "FieldSite", "Uid", "CardOnSite", "CardStatusShows", "RemoveState", "AttackState", "SlowAttackState", "FlashingType", "DeadState" }, null, null, null, null)
          }));
    }
    #endregion

  }
}
