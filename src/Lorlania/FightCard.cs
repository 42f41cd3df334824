/*
 * Holds one card's state as a protobuf message with 28 fields: integers, strings, three repeated
 * string lists and a repeated list of CardStatusShow messages. It converts that state to and from
 * the protobuf wire format. WriteTo emits only fields whose values differ from their defaults, in
 * ascending field number. CalculateSize mirrors WriteTo byte for byte so a caller can size a
 * buffer first, and MergeFrom(CodedInputStream) reverses the encoding by switching on each decoded
 * tag. Tags that match no field are kept in _unknownFields, which copying, equality, hashing,
 * writing and sizing all carry along, so such data survives a read-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class FightCard : pb::IMessage<FightCard>
{
    /// <summary>
    /// One shared parser for all reads; its factory creates an empty FightCard, which the parser
    /// then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<FightCard> _parser = new pb::MessageParser<FightCard>(() => new FightCard());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why every member that
    /// uses it either checks for null or goes through a static UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FightCard> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        // Looks up this message's descriptor as the first message type registered in
        // FightCardReflection, so the order of types there must match.
        get { return global::Lorlania.FightCardReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its proto3 default: strings "", integers 0 and repeated lists empty.
    /// These are exactly the values WriteTo skips.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FightCard() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FightCard(FightCard other) : this() {
        // Scalars and strings are copied directly because strings are immutable. Each repeated
        // field goes through Clone so the copy owns its own list, and adding to the copy's
        // ArmyCids leaves the original's list unchanged.
        id_ = other.id_;
        cid_ = other.cid_;
        showState_ = other.showState_;
        promoteNeedCids_ = other.promoteNeedCids_.Clone();
        attack_ = other.attack_;
        defense_ = other.defense_;
        armyCids_ = other.armyCids_.Clone();
        helmet_ = other.helmet_;
        armor_ = other.armor_;
        weapons_ = other.weapons_;
        shield_ = other.shield_;
        sundry_ = other.sundry_;
        mount_ = other.mount_;
        triedState_ = other.triedState_;
        enterRound_ = other.enterRound_;
        haloEids_ = other.haloEids_.Clone();
        moveState_ = other.moveState_;
        hurt_ = other.hurt_;
        site_ = other.site_;
        fieldSite_ = other.fieldSite_;
        uid_ = other.uid_;
        cardOnSite_ = other.cardOnSite_;
        cardStatusShows_ = other.cardStatusShows_.Clone();
        removeState_ = other.removeState_;
        attackState_ = other.attackState_;
        slowAttackState_ = other.slowAttackState_;
        flashingType_ = other.flashingType_;
        deadState_ = other.deadState_;
        // UnknownFieldSet.Clone accepts a null set, so a source with no unknown fields yields a
        // copy with none.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FightCard Clone() {
        // Deep-copies through the copy constructor, so the result equals this instance but shares
        // no repeated list with it.
        return new FightCard(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
        get { return id_; }
        set {
            // CheckNotNull throws ArgumentNullException on null, so no string field ever holds
            // null. WriteTo, CalculateSize and GetHashCode read .Length without a null check
            // because of this.
            id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "cid" field.</summary>
    public const int CidFieldNumber = 2;
    private int cid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cid {
        get { return cid_; }
        set {
            // Any int is accepted, but 0 is the default and is never written, so a Cid of 0 cannot
            // be told apart from an unset one after a round trip.
            cid_ = value;
        }
    }

    /// <summary>Field number for the "showState" field.</summary>
    public const int ShowStateFieldNumber = 3;
    private int showState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ShowState {
        get { return showState_; }
        set {
            showState_ = value;
        }
    }

    /// <summary>Field number for the "promote_need_cids" field.</summary>
    public const int PromoteNeedCidsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 shifted left three bits plus wire type 2, length-delimited (4*8+2 = 34).
    /// Each string in the list is written with its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_promoteNeedCids_codec
        = pb::FieldCodec.ForString(34);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers add, remove or clear
    /// entries in place. The field is never null and is never replaced.
    /// </summary>
    private readonly pbc::RepeatedField<string> promoteNeedCids_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> PromoteNeedCids {
        get { return promoteNeedCids_; }
    }

    /// <summary>Field number for the "attack" field.</summary>
    public const int AttackFieldNumber = 5;
    private int attack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Attack {
        get { return attack_; }
        set {
            attack_ = value;
        }
    }

    /// <summary>Field number for the "defense" field.</summary>
    public const int DefenseFieldNumber = 6;
    private int defense_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Defense {
        get { return defense_; }
        set {
            defense_ = value;
        }
    }

    /// <summary>Field number for the "army_cids" field.</summary>
    public const int ArmyCidsFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 as length-delimited (7*8+2 = 58), so each army entry is a separately
    /// tagged string.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_armyCids_codec
        = pb::FieldCodec.ForString(58);
    private readonly pbc::RepeatedField<string> armyCids_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> ArmyCids {
        get { return armyCids_; }
    }

    /// <summary>Field number for the "helmet" field.</summary>
    public const int HelmetFieldNumber = 8;
    private string helmet_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Helmet {
        get { return helmet_; }
        set {
            // As with every string field here, assigning "" counts as clearing it, because an
            // empty string is neither written nor merged.
            helmet_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "armor" field.</summary>
    public const int ArmorFieldNumber = 9;
    private string armor_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Armor {
        get { return armor_; }
        set {
            armor_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "weapons" field.</summary>
    public const int WeaponsFieldNumber = 10;
    private string weapons_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Weapons {
        get { return weapons_; }
        set {
            weapons_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "shield" field.</summary>
    public const int ShieldFieldNumber = 11;
    private string shield_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Shield {
        get { return shield_; }
        set {
            shield_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "sundry" field.</summary>
    public const int SundryFieldNumber = 12;
    private string sundry_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Sundry {
        get { return sundry_; }
        set {
            sundry_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "mount" field.</summary>
    public const int MountFieldNumber = 13;
    private string mount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Mount {
        get { return mount_; }
        set {
            mount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "triedState" field.</summary>
    public const int TriedStateFieldNumber = 14;
    private int triedState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TriedState {
        get { return triedState_; }
        set {
            triedState_ = value;
        }
    }

    /// <summary>Field number for the "enterRound" field.</summary>
    public const int EnterRoundFieldNumber = 15;
    /// <summary>
    /// Written as a varint with tag 120 (15*8+0). Field 15 is the last field whose tag still fits
    /// in one byte.
    /// </summary>
    private int enterRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EnterRound {
        get { return enterRound_; }
        set {
            enterRound_ = value;
        }
    }

    /// <summary>Field number for the "halo_eids" field.</summary>
    public const int HaloEidsFieldNumber = 16;
    /// <summary>
    /// Tag 130 is field 16 as length-delimited (16*8+2 = 130). Because 130 is at least 128, the tag
    /// takes two bytes on the wire, which CalculateSize accounts for.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_haloEids_codec
        = pb::FieldCodec.ForString(130);
    /// <summary>
    /// Like the other repeated fields, this list keeps insertion order, and that order matters to
    /// Equals.
    /// </summary>
    private readonly pbc::RepeatedField<string> haloEids_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> HaloEids {
        get { return haloEids_; }
    }

    /// <summary>Field number for the "moveState" field.</summary>
    public const int MoveStateFieldNumber = 17;
    private int moveState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MoveState {
        get { return moveState_; }
        set {
            moveState_ = value;
        }
    }

    /// <summary>Field number for the "hurt" field.</summary>
    public const int HurtFieldNumber = 18;
    /// <summary>
    /// Field 17 onward use two-byte tags. For example, Hurt is field 18 with tag 144, written as
    /// the bytes 144, 1.
    /// </summary>
    private int hurt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Hurt {
        get { return hurt_; }
        set {
            hurt_ = value;
        }
    }

    /// <summary>Field number for the "site" field.</summary>
    public const int SiteFieldNumber = 19;
    private string site_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Site {
        get { return site_; }
        set {
            // Rejects null like the other string setters. MergeFrom(CodedInputStream) also assigns
            // through this setter, so decoded values pass the same check.
            site_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "fieldSite" field.</summary>
    public const int FieldSiteFieldNumber = 20;
    private int fieldSite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FieldSite {
        get { return fieldSite_; }
        set {
            fieldSite_ = value;
        }
    }

    /// <summary>Field number for the "uid" field.</summary>
    public const int UidFieldNumber = 21;
    private string uid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uid {
        get { return uid_; }
        set {
            uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "cardOnSite" field.</summary>
    public const int CardOnSiteFieldNumber = 22;
    private int cardOnSite_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardOnSite {
        get { return cardOnSite_; }
        set {
            cardOnSite_ = value;
        }
    }

    /// <summary>Field number for the "cardStatusShows" field.</summary>
    public const int CardStatusShowsFieldNumber = 23;
    /// <summary>
    /// Tag 186 is field 23 as length-delimited (23*8+2 = 186). Each CardStatusShow element is
    /// decoded by that type's own Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Lorlania.CardStatusShow> _repeated_cardStatusShows_codec
        = pb::FieldCodec.ForMessage(186, global::Lorlania.CardStatusShow.Parser);
    private readonly pbc::RepeatedField<global::Lorlania.CardStatusShow> cardStatusShows_ = new pbc::RepeatedField<global::Lorlania.CardStatusShow>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Lorlania.CardStatusShow> CardStatusShows {
        get { return cardStatusShows_; }
    }

    /// <summary>Field number for the "removeState" field.</summary>
    public const int RemoveStateFieldNumber = 24;
    private int removeState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RemoveState {
        get { return removeState_; }
        set {
            removeState_ = value;
        }
    }

    /// <summary>Field number for the "attackState" field.</summary>
    public const int AttackStateFieldNumber = 25;
    private int attackState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AttackState {
        get { return attackState_; }
        set {
            attackState_ = value;
        }
    }

    /// <summary>Field number for the "slowAttackState" field.</summary>
    public const int SlowAttackStateFieldNumber = 26;
    private int slowAttackState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SlowAttackState {
        get { return slowAttackState_; }
        set {
            slowAttackState_ = value;
        }
    }

    /// <summary>Field number for the "flashingType" field.</summary>
    public const int FlashingTypeFieldNumber = 27;
    private int flashingType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FlashingType {
        get { return flashingType_; }
        set {
            flashingType_ = value;
        }
    }

    /// <summary>Field number for the "deadState" field.</summary>
    public const int DeadStateFieldNumber = 28;
    /// <summary>
    /// DeadState is the highest field number, 28, with tag 224 (28*8+0), and it is the last known
    /// field that WriteTo emits.
    /// </summary>
    private int deadState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeadState {
        get { return deadState_; }
        set {
            deadState_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        // The as-cast turns any object that is not a FightCard into null, which the typed overload
        // answers with false.
        return Equals(other as FightCard);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FightCard other) {
        if (ReferenceEquals(other, null)) {
            return false;
        }
        // A reference match short-circuits the comparison of all 28 fields.
        if (ReferenceEquals(other, this)) {
            return true;
        }
        // C# string != compares by value, ordinally, so two distinct string instances with the
        // same characters count as equal.
        if (Id != other.Id) return false;
        if (Cid != other.Cid) return false;
        if (ShowState != other.ShowState) return false;
        // RepeatedField equality compares count and then each element by position. Lists holding
        // the same strings in a different order make the cards unequal.
        if(!promoteNeedCids_.Equals(other.promoteNeedCids_)) return false;
        if (Attack != other.Attack) return false;
        if (Defense != other.Defense) return false;
        if(!armyCids_.Equals(other.armyCids_)) return false;
        if (Helmet != other.Helmet) return false;
        if (Armor != other.Armor) return false;
        if (Weapons != other.Weapons) return false;
        if (Shield != other.Shield) return false;
        if (Sundry != other.Sundry) return false;
        if (Mount != other.Mount) return false;
        if (TriedState != other.TriedState) return false;
        if (EnterRound != other.EnterRound) return false;
        if(!haloEids_.Equals(other.haloEids_)) return false;
        if (MoveState != other.MoveState) return false;
        if (Hurt != other.Hurt) return false;
        if (Site != other.Site) return false;
        if (FieldSite != other.FieldSite) return false;
        if (Uid != other.Uid) return false;
        if (CardOnSite != other.CardOnSite) return false;
        if(!cardStatusShows_.Equals(other.cardStatusShows_)) return false;
        if (RemoveState != other.RemoveState) return false;
        if (AttackState != other.AttackState) return false;
        if (SlowAttackState != other.SlowAttackState) return false;
        if (FlashingType != other.FlashingType) return false;
        if (DeadState != other.DeadState) return false;
        // Unknown fields take part in equality too. Two cards whose known fields all match but
        // that carried different unrecognised data are unequal.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // Starts at 1 and XORs in each non-default scalar's hash plus every repeated list's hash.
        // Equal cards include the same terms and so hash alike. Collisions are possible: Attack 5
        // with Defense 3 and Attack 3 with Defense 5 XOR to the same value, which Equals then
        // tells apart.
        int hash = 1;
        if (Id.Length != 0) hash ^= Id.GetHashCode();
        if (Cid != 0) hash ^= Cid.GetHashCode();
        if (ShowState != 0) hash ^= ShowState.GetHashCode();
        // Repeated lists are folded in unconditionally, even when empty, unlike the scalars, which
        // are skipped at their default.
        hash ^= promoteNeedCids_.GetHashCode();
        if (Attack != 0) hash ^= Attack.GetHashCode();
        if (Defense != 0) hash ^= Defense.GetHashCode();
        hash ^= armyCids_.GetHashCode();
        if (Helmet.Length != 0) hash ^= Helmet.GetHashCode();
        if (Armor.Length != 0) hash ^= Armor.GetHashCode();
        if (Weapons.Length != 0) hash ^= Weapons.GetHashCode();
        if (Shield.Length != 0) hash ^= Shield.GetHashCode();
        if (Sundry.Length != 0) hash ^= Sundry.GetHashCode();
        if (Mount.Length != 0) hash ^= Mount.GetHashCode();
        if (TriedState != 0) hash ^= TriedState.GetHashCode();
        if (EnterRound != 0) hash ^= EnterRound.GetHashCode();
        hash ^= haloEids_.GetHashCode();
        if (MoveState != 0) hash ^= MoveState.GetHashCode();
        if (Hurt != 0) hash ^= Hurt.GetHashCode();
        if (Site.Length != 0) hash ^= Site.GetHashCode();
        if (FieldSite != 0) hash ^= FieldSite.GetHashCode();
        if (Uid.Length != 0) hash ^= Uid.GetHashCode();
        if (CardOnSite != 0) hash ^= CardOnSite.GetHashCode();
        hash ^= cardStatusShows_.GetHashCode();
        if (RemoveState != 0) hash ^= RemoveState.GetHashCode();
        if (AttackState != 0) hash ^= AttackState.GetHashCode();
        if (SlowAttackState != 0) hash ^= SlowAttackState.GetHashCode();
        if (FlashingType != 0) hash ^= FlashingType.GetHashCode();
        if (DeadState != 0) hash ^= DeadState.GetHashCode();
        if (_unknownFields != null) {
            // Hashed only when present, which matches Equals treating the unknown set as part of
            // the value.
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
        // Produces the JSON diagnostic form, meant for logs and debugging rather than for parsing
        // back.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
        // Proto3 rule: a field at its default is omitted entirely. Tag 10 is field 1 as
        // length-delimited (1*8+2), followed by the length prefix and the UTF-8 bytes.
        if (Id.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Id);
        }
        if (Cid != 0) {
            // Tag 16 is field 2 as a varint (2*8+0).
            output.WriteRawTag(16);
            output.WriteInt32(Cid);
        }
        if (ShowState != 0) {
            output.WriteRawTag(24);
            output.WriteInt32(ShowState);
        }
        // Writes nothing for an empty list. Otherwise each element gets tag 34 and its own length
        // prefix, interleaved here in field-number order.
        promoteNeedCids_.WriteTo(output, _repeated_promoteNeedCids_codec);
        if (Attack != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(Attack);
        }
        if (Defense != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(Defense);
        }
        armyCids_.WriteTo(output, _repeated_armyCids_codec);
        if (Helmet.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(Helmet);
        }
        if (Armor.Length != 0) {
            output.WriteRawTag(74);
            output.WriteString(Armor);
        }
        if (Weapons.Length != 0) {
            output.WriteRawTag(82);
            output.WriteString(Weapons);
        }
        if (Shield.Length != 0) {
            output.WriteRawTag(90);
            output.WriteString(Shield);
        }
        if (Sundry.Length != 0) {
            output.WriteRawTag(98);
            output.WriteString(Sundry);
        }
        if (Mount.Length != 0) {
            output.WriteRawTag(106);
            output.WriteString(Mount);
        }
        if (TriedState != 0) {
            output.WriteRawTag(112);
            output.WriteInt32(TriedState);
        }
        if (EnterRound != 0) {
            output.WriteRawTag(120);
            output.WriteInt32(EnterRound);
        }
        haloEids_.WriteTo(output, _repeated_haloEids_codec);
        if (MoveState != 0) {
            // Field 17 as a varint gives tag 136, which as a varint is two bytes: low seven bits 8
            // with the continuation bit set make 136, then 136>>7 = 1.
            output.WriteRawTag(136, 1);
            output.WriteInt32(MoveState);
        }
        if (Hurt != 0) {
            output.WriteRawTag(144, 1);
            output.WriteInt32(Hurt);
        }
        if (Site.Length != 0) {
            // Tag 154 is field 19 as length-delimited (19*8+2), encoded as bytes 154, 1 in the
            // same way.
            output.WriteRawTag(154, 1);
            output.WriteString(Site);
        }
        if (FieldSite != 0) {
            output.WriteRawTag(160, 1);
            output.WriteInt32(FieldSite);
        }
        if (Uid.Length != 0) {
            output.WriteRawTag(170, 1);
            output.WriteString(Uid);
        }
        if (CardOnSite != 0) {
            output.WriteRawTag(176, 1);
            output.WriteInt32(CardOnSite);
        }
        // Each CardStatusShow is written as its own length-delimited entry tagged 186.
        cardStatusShows_.WriteTo(output, _repeated_cardStatusShows_codec);
        if (RemoveState != 0) {
            // Tag 192 is field 24 as a varint (24*8+0), encoded as bytes 192, 1.
            output.WriteRawTag(192, 1);
            output.WriteInt32(RemoveState);
        }
        if (AttackState != 0) {
            output.WriteRawTag(200, 1);
            output.WriteInt32(AttackState);
        }
        if (SlowAttackState != 0) {
            output.WriteRawTag(208, 1);
            output.WriteInt32(SlowAttackState);
        }
        if (FlashingType != 0) {
            output.WriteRawTag(216, 1);
            output.WriteInt32(FlashingType);
        }
        if (DeadState != 0) {
            output.WriteRawTag(224, 1);
            output.WriteInt32(DeadState);
        }
        // Unknown fields are written after all known fields, so a card read and rewritten keeps
        // their bytes, though not necessarily their original position.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Must add up exactly what WriteTo emits, field by field and under the same
        // default-skipping conditions. Any change to one method has to be made to the other.
        int size = 0;
        if (Id.Length != 0) {
            // The 1 is the single tag byte used by fields 1 to 15. ComputeStringSize counts the
            // length prefix plus the UTF-8 bytes, so an Id of "ab" adds 1 + (1 + 2) = 4.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
        }
        if (Cid != 0) {
            // ComputeInt32Size gives the varint length: a Cid of 300 adds 1 + 2 = 3. A negative
            // value is sign-extended and always costs 10 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cid);
        }
        if (ShowState != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShowState);
        }
        // The codec counts one tag byte plus the length prefix plus the bytes for every element;
        // an empty list adds 0.
        size += promoteNeedCids_.CalculateSize(_repeated_promoteNeedCids_codec);
        if (Attack != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Attack);
        }
        if (Defense != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Defense);
        }
        size += armyCids_.CalculateSize(_repeated_armyCids_codec);
        if (Helmet.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Helmet);
        }
        if (Armor.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Armor);
        }
        if (Weapons.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Weapons);
        }
        if (Shield.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Shield);
        }
        if (Sundry.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Sundry);
        }
        if (Mount.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Mount);
        }
        if (TriedState != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(TriedState);
        }
        if (EnterRound != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(EnterRound);
        }
        size += haloEids_.CalculateSize(_repeated_haloEids_codec);
        if (MoveState != 0) {
            // Fields 16 to 28 cost 2 bytes of tag, matching the two-byte WriteRawTag calls in
            // WriteTo.
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(MoveState);
        }
        if (Hurt != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(Hurt);
        }
        if (Site.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Site);
        }
        if (FieldSite != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(FieldSite);
        }
        if (Uid.Length != 0) {
            size += 2 + pb::CodedOutputStream.ComputeStringSize(Uid);
        }
        if (CardOnSite != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(CardOnSite);
        }
        size += cardStatusShows_.CalculateSize(_repeated_cardStatusShows_codec);
        if (RemoveState != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(RemoveState);
        }
        if (AttackState != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(AttackState);
        }
        if (SlowAttackState != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(SlowAttackState);
        }
        if (FlashingType != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlashingType);
        }
        if (DeadState != 0) {
            size += 2 + pb::CodedOutputStream.ComputeInt32Size(DeadState);
        }
        if (_unknownFields != null) {
            // Adds the encoded size of the preserved unknown fields, which WriteTo also emits.
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FightCard other) {
        // Merging from null is a no-op rather than an error.
        if (other == null) {
            return;
        }
        // Only non-default values overwrite. A merge can therefore set a field but can never reset
        // one: merging a card whose Attack is 0 leaves this card's Attack unchanged.
        if (other.Id.Length != 0) {
            Id = other.Id;
        }
        if (other.Cid != 0) {
            Cid = other.Cid;
        }
        if (other.ShowState != 0) {
            ShowState = other.ShowState;
        }
        // Repeated fields are appended, not replaced. Merging two cards that each list the same id
        // leaves it in the list twice.
        promoteNeedCids_.Add(other.promoteNeedCids_);
        if (other.Attack != 0) {
            Attack = other.Attack;
        }
        if (other.Defense != 0) {
            Defense = other.Defense;
        }
        armyCids_.Add(other.armyCids_);
        if (other.Helmet.Length != 0) {
            Helmet = other.Helmet;
        }
        if (other.Armor.Length != 0) {
            Armor = other.Armor;
        }
        if (other.Weapons.Length != 0) {
            Weapons = other.Weapons;
        }
        if (other.Shield.Length != 0) {
            Shield = other.Shield;
        }
        if (other.Sundry.Length != 0) {
            Sundry = other.Sundry;
        }
        if (other.Mount.Length != 0) {
            Mount = other.Mount;
        }
        if (other.TriedState != 0) {
            TriedState = other.TriedState;
        }
        if (other.EnterRound != 0) {
            EnterRound = other.EnterRound;
        }
        haloEids_.Add(other.haloEids_);
        if (other.MoveState != 0) {
            MoveState = other.MoveState;
        }
        if (other.Hurt != 0) {
            Hurt = other.Hurt;
        }
        if (other.Site.Length != 0) {
            Site = other.Site;
        }
        if (other.FieldSite != 0) {
            FieldSite = other.FieldSite;
        }
        if (other.Uid.Length != 0) {
            Uid = other.Uid;
        }
        if (other.CardOnSite != 0) {
            CardOnSite = other.CardOnSite;
        }
        // Status entries accumulate in the same append-only way, after this card's existing
        // entries.
        cardStatusShows_.Add(other.cardStatusShows_);
        if (other.RemoveState != 0) {
            RemoveState = other.RemoveState;
        }
        if (other.AttackState != 0) {
            AttackState = other.AttackState;
        }
        if (other.SlowAttackState != 0) {
            SlowAttackState = other.SlowAttackState;
        }
        if (other.FlashingType != 0) {
            FlashingType = other.FlashingType;
        }
        if (other.DeadState != 0) {
            DeadState = other.DeadState;
        }
        // Combines both unknown sets. The static helper copes with either side being null.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag yields 0 at the end of the input or of the current length limit, which ends the
        // loop. Fields may arrive in any order.
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Any tag not listed below, including a known field number sent with an
                    // unexpected wire type, is stored rather than rejected, so that WriteTo can
                    // emit it again.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 10: {
                    // Assigning through the property means that when a tag appears more than once,
                    // the last occurrence wins for scalar and string fields.
                    Id = input.ReadString();
                    break;
                }
                case 16: {
                    Cid = input.ReadInt32();
                    break;
                }
                case 24: {
                    ShowState = input.ReadInt32();
                    break;
                }
                case 34: {
                    // Each tag-34 entry appends one string, so repeated entries spread through the
                    // input all end up in one list, in input order.
                    promoteNeedCids_.AddEntriesFrom(input, _repeated_promoteNeedCids_codec);
                    break;
                }
                case 40: {
                    Attack = input.ReadInt32();
                    break;
                }
                case 48: {
                    Defense = input.ReadInt32();
                    break;
                }
                case 58: {
                    armyCids_.AddEntriesFrom(input, _repeated_armyCids_codec);
                    break;
                }
                case 66: {
                    Helmet = input.ReadString();
                    break;
                }
                case 74: {
                    Armor = input.ReadString();
                    break;
                }
                case 82: {
                    Weapons = input.ReadString();
                    break;
                }
                case 90: {
                    Shield = input.ReadString();
                    break;
                }
                case 98: {
                    Sundry = input.ReadString();
                    break;
                }
                case 106: {
                    Mount = input.ReadString();
                    break;
                }
                case 112: {
                    TriedState = input.ReadInt32();
                    break;
                }
                case 120: {
                    EnterRound = input.ReadInt32();
                    break;
                }
                case 130: {
                    haloEids_.AddEntriesFrom(input, _repeated_haloEids_codec);
                    break;
                }
                case 136: {
                    // ReadTag returns the decoded varint, so the two bytes 136, 1 written by
                    // WriteTo arrive here as 8 + 1*128 = 136, which is 17<<3.
                    MoveState = input.ReadInt32();
                    break;
                }
                case 144: {
                    Hurt = input.ReadInt32();
                    break;
                }
                case 154: {
                    Site = input.ReadString();
                    break;
                }
                case 160: {
                    FieldSite = input.ReadInt32();
                    break;
                }
                case 170: {
                    Uid = input.ReadString();
                    break;
                }
                case 176: {
                    CardOnSite = input.ReadInt32();
                    break;
                }
                case 186: {
                    // Each tag-186 entry is parsed into a new CardStatusShow with that type's
                    // Parser and appended.
                    cardStatusShows_.AddEntriesFrom(input, _repeated_cardStatusShows_codec);
                    break;
                }
                case 192: {
                    RemoveState = input.ReadInt32();
                    break;
                }
                case 200: {
                    AttackState = input.ReadInt32();
                    break;
                }
                case 208: {
                    SlowAttackState = input.ReadInt32();
                    break;
                }
                case 216: {
                    FlashingType = input.ReadInt32();
                    break;
                }
                case 224: {
                    // DeadState, tag 224 (28*8+0), is the last known field. Anything with a higher
                    // field number falls through to the default case.
                    DeadState = input.ReadInt32();
                    break;
                }
            }
        }
    }
}

#endregion
}

#endregion Designer generated code
