/*
 * Builds the protobuf file descriptor for the CardProperty message and exposes it through
 * Descriptor for Google.Protobuf reflection. A static constructor decodes the embedded descriptor
 * bytes and links them to the CardProperty type and its parser. Reads of Descriptor therefore
 * always return the initialized value; if initialization throws, each access raises
 * TypeInitializationException instead.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {

  /// <summary>Holder for reflection information generated from CardProperty.proto</summary>
  public static class CardPropertyReflection {

    #region Descriptor
    /// <summary>File descriptor for CardProperty.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static CardPropertyReflection() {
      // The Base64 pieces must be joined exactly in this order. Any reordering or edit changes the
      // decoded bytes, which then either fail to parse as a descriptor or describe different
      // fields.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJDYXJkUHJvcGVydHkucHJvdG8SCHN1cnByb3RvItgDCgxDYXJkUHJvcGVy",
            "dHkSCgoCaWQYASABKBESDAoEbmFtZRgCIAEoCRINCgV0aXRsZRgDIAEoCRIM",
            "CgRjb3N0GAQgASgREg4KBmF0dGFjaxgFIAEoERIOCgZoZWFsdGgYBiABKBES",
            "DAoEdGVjaBgHIAEoCRINCgV0eXBlMRgIIAEoCRINCgV0eXBlMhgJIAEoCRIN",
            "CgV0eXBlMxgKIAEoCRIPCgdmZWF0dXJlGAsgASgJEhAKCG51bUxpbWl0GAwg",
            "ASgREg0KBXRyYWl0GA0gASgJEhAKCHRyYWl0TnVtGA4gASgJEg4KBmZvcmNl",
            "cxgPIAEoERIOCgZoZWxtZXQYECABKAkSDQoFYXJtb3IYESABKAkSDwoHd2Vh",
            "cG9ucxgSIAEoCRIOCgZzaGllbGQYEyABKAkSDgoGc3VuZHJ5GBQgASgJEg0K",
            "BW1vdW50GBUgASgJEhIKCnJlcmFEZWdyZWUYFiABKAkSDwoHY2FyZGJveBgX",
            "IAEoCRIRCgllZmZlY3RfaWQYGCABKAkSFgoOcHJvbW90aW9uQ2xhc3MYGSAB",
            "KBESGAoQcHJvbW90aW9uUmVxdWlyZRgaIAEoCRIZChFwcm9tb3Rpb25EZXNj",
            "cmliZRgbIAEoCUIzCh5jb20ueHd3bC5zbHd6Lm5ldHR5LnByb3RvLmJhc2VC",
            "EUNhcmRQcm9wZXJ0eVByb3RvYgZwcm90bzM="));
      // The 27 property names must correspond one to one, in declaration order, to the message's
      // fields. Reflection looks up CardProperty members by these names, so renaming a property
      // without regenerating breaks type initialization. The nulls mean no enums, oneofs or nested
      // types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Lorlania.CardProperty), global::Lorlania.CardProperty.Parser, new[]{ "Id", "Name", "Title", "Cost", "Attack", "Health", "Tech", "Type1", "Type2", "Type3", "Feature", "NumLimit", "Trait", "TraitNum", "Forces", "Helmet", "Armor", "Weapons", "Shield", "Sundry", "Mount", "ReraDegree", "Cardbox", "EffectId", "PromotionClass", "PromotionRequire", "PromotionDescribe" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
