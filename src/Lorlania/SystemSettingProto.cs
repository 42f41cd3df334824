/*
 * Defines two protobuf message classes that carry the same display and audio settings as strings.
 * SystemSetting has ten fields numbered 1 to 10, the last a user id; SystemSettingRes has fields 1
 * to 9, with field 9 named Shows instead of Show. Each class is filled from a CodedInputStream by
 * MergeFrom, usually through its static Parser, and written by WriteTo, whose byte count
 * CalculateSize must predict, so those two methods must change together. Every field is a non-null
 * string defaulting to empty, and empty values are never written, hashed or merged, so an empty
 * field and an absent one look the same; unrecognised tags are kept in _unknownFields and written
 * back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Lorlania {
#region Messages
/// <summary>
/// 请求体
/// </summary>
public sealed class SystemSetting : pb::IMessage<SystemSetting>
{
    /// <summary>
    /// Shared parser; its factory gives it an empty SystemSetting, which it then fills through
    /// MergeFrom(CodedInputStream), so parsing always starts from all-empty fields.
    /// </summary>
    private static readonly pb::MessageParser<SystemSetting> _parser = new pb::MessageParser<SystemSetting>(() => new SystemSetting());
    /// <summary>
    /// Fields read from the wire whose tags this class does not handle; null until the first such
    /// field arrives, and every method below either checks for null or passes it to UnknownFieldSet
    /// helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemSetting> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        // Takes message type index 0 from the file descriptor exposed by
        // SystemSettingRequestReflection, so this class must stay the first message registered
        // there or reflection will describe the wrong type.
        get { return global::Lorlania.SystemSettingRequestReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemSetting() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemSetting(SystemSetting other) : this() {
        mainValume_ = other.mainValume_;
        effectValume_ = other.effectValume_;
        backValume_ = other.backValume_;
        windowSize_ = other.windowSize_;
        resolving_ = other.resolving_;
        pictureQuality_ = other.pictureQuality_;
        allowAdd_ = other.allowAdd_;
        allowView_ = other.allowView_;
        show_ = other.show_;
        uid_ = other.uid_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemSetting Clone() {
        return new SystemSetting(this);
    }

    /// <summary>Field number for the "mainValume" field.</summary>
    public const int MainValumeFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, not null; under proto3 rules empty means unset, so a fresh
    /// instance serialises to zero bytes. Field number 1 appears on the wire as tag 10.
    /// </summary>
    private string mainValume_ = "";
    /// <summary>
    /// 主音量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MainValume {
        get { return mainValume_; }
        set {
            // CheckNotNull throws on null, which keeps every field non-null; the Length tests in
            // Equals, GetHashCode, WriteTo, CalculateSize and MergeFrom depend on that, and the
            // other setters below follow the same rule.
            mainValume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "effectValume" field.</summary>
    public const int EffectValumeFieldNumber = 2;
    private string effectValume_ = "";
    /// <summary>
    /// 音效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EffectValume {
        get { return effectValume_; }
        set {
            effectValume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "backValume" field.</summary>
    public const int BackValumeFieldNumber = 3;
    private string backValume_ = "";
    /// <summary>
    /// 背景音乐
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BackValume {
        get { return backValume_; }
        set {
            backValume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "WindowSize" field.</summary>
    public const int WindowSizeFieldNumber = 4;
    private string windowSize_ = "";
    /// <summary>
    /// 窗口大小
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string WindowSize {
        get { return windowSize_; }
        set {
            windowSize_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "Resolving" field.</summary>
    public const int ResolvingFieldNumber = 5;
    private string resolving_ = "";
    /// <summary>
    /// 分辨率
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Resolving {
        get { return resolving_; }
        set {
            resolving_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "PictureQuality" field.</summary>
    public const int PictureQualityFieldNumber = 6;
    private string pictureQuality_ = "";
    /// <summary>
    /// 画面质量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PictureQuality {
        get { return pictureQuality_; }
        set {
            pictureQuality_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "AllowAdd" field.</summary>
    public const int AllowAddFieldNumber = 7;
    private string allowAdd_ = "";
    /// <summary>
    /// 允许加入
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllowAdd {
        get { return allowAdd_; }
        set {
            allowAdd_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "AllowView" field.</summary>
    public const int AllowViewFieldNumber = 8;
    private string allowView_ = "";
    /// <summary>
    /// 允许查看
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllowView {
        get { return allowView_; }
        set {
            allowView_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "show" field.</summary>
    public const int ShowFieldNumber = 9;
    private string show_ = "";
    /// <summary>
    /// 炸弹牌特效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Show {
        get { return show_; }
        set {
            show_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "uid" field.</summary>
    public const int UidFieldNumber = 10;
    /// <summary>
    /// Field 10, present only in the request class; on the wire it uses tag 10*8+2 = 82.
    /// </summary>
    private string uid_ = "";
    /// <summary>
    /// 用户id 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uid {
        get { return uid_; }
        set {
            uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as SystemSetting);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemSetting other) {
        // A null argument, including an object of another type passed through Equals(object), is
        // never equal.
        if (ReferenceEquals(other, null)) {
            return false;
        }
        // Same instance short-circuits before comparing fields.
        if (ReferenceEquals(other, this)) {
            return true;
        }
        // String operator compares by value, so two separately parsed messages with the same text
        // are equal; the first mismatch returns false.
        if (MainValume != other.MainValume) return false;
        if (EffectValume != other.EffectValume) return false;
        if (BackValume != other.BackValume) return false;
        if (WindowSize != other.WindowSize) return false;
        if (Resolving != other.Resolving) return false;
        if (PictureQuality != other.PictureQuality) return false;
        if (AllowAdd != other.AllowAdd) return false;
        if (AllowView != other.AllowView) return false;
        if (Show != other.Show) return false;
        if (Uid != other.Uid) return false;
        // Static object.Equals handles both sets being null, so a message holding unknown fields
        // never equals one without them, even when all ten known fields match.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // Starts at 1 and XORs in the hash of each non-empty field, then the unknown fields; equal
        // messages have equal strings and so equal hashes, though two messages holding the same
        // value in swapped fields hash alike.
        int hash = 1;
        if (MainValume.Length != 0) hash ^= MainValume.GetHashCode();
        if (EffectValume.Length != 0) hash ^= EffectValume.GetHashCode();
        if (BackValume.Length != 0) hash ^= BackValume.GetHashCode();
        if (WindowSize.Length != 0) hash ^= WindowSize.GetHashCode();
        if (Resolving.Length != 0) hash ^= Resolving.GetHashCode();
        if (PictureQuality.Length != 0) hash ^= PictureQuality.GetHashCode();
        if (AllowAdd.Length != 0) hash ^= AllowAdd.GetHashCode();
        if (AllowView.Length != 0) hash ^= AllowView.GetHashCode();
        if (Show.Length != 0) hash ^= Show.GetHashCode();
        if (Uid.Length != 0) hash ^= Uid.GetHashCode();
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
        // Returns the message as JSON text for logs and debugging, not as wire bytes.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
        // Writes fields in ascending number order, each as a one-byte tag followed by a
        // length-prefixed UTF-8 string; the tag is field number times 8 plus wire type 2, e.g.
        // field 1 gives 1*8+2 = 10 and field 4 gives 4*8+2 = 34. Empty fields are skipped.
        if (MainValume.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(MainValume);
        }
        if (EffectValume.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(EffectValume);
        }
        if (BackValume.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(BackValume);
        }
        if (WindowSize.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(WindowSize);
        }
        if (Resolving.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(Resolving);
        }
        if (PictureQuality.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(PictureQuality);
        }
        if (AllowAdd.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(AllowAdd);
        }
        if (AllowView.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(AllowView);
        }
        if (Show.Length != 0) {
            output.WriteRawTag(74);
            output.WriteString(Show);
        }
        if (Uid.Length != 0) {
            output.WriteRawTag(82);
            output.WriteString(Uid);
        }
        // Unknown fields go after the known ones, so a message parsed with extra tags writes them
        // back rather than losing them.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Must mirror WriteTo exactly. Each non-empty field costs one tag byte, since every tag
        // here is below 128, plus ComputeStringSize, which counts the length prefix and the UTF-8
        // bytes; e.g. MainValume = "80" adds 1 + (1 + 2) = 4, and an all-empty message with no
        // unknown fields sizes to 0.
        int size = 0;
        if (MainValume.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(MainValume);
        }
        if (EffectValume.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(EffectValume);
        }
        if (BackValume.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(BackValume);
        }
        if (WindowSize.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(WindowSize);
        }
        if (Resolving.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Resolving);
        }
        if (PictureQuality.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(PictureQuality);
        }
        if (AllowAdd.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AllowAdd);
        }
        if (AllowView.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AllowView);
        }
        if (Show.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Show);
        }
        if (Uid.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemSetting other) {
        // Merging from null leaves this message unchanged.
        if (other == null) {
            return;
        }
        // Only non-empty values overwrite, so a merge can set a field but never clear one back to
        // empty; to reset a field, assign it directly.
        if (other.MainValume.Length != 0) {
            MainValume = other.MainValume;
        }
        if (other.EffectValume.Length != 0) {
            EffectValume = other.EffectValume;
        }
        if (other.BackValume.Length != 0) {
            BackValume = other.BackValume;
        }
        if (other.WindowSize.Length != 0) {
            WindowSize = other.WindowSize;
        }
        if (other.Resolving.Length != 0) {
            Resolving = other.Resolving;
        }
        if (other.PictureQuality.Length != 0) {
            PictureQuality = other.PictureQuality;
        }
        if (other.AllowAdd.Length != 0) {
            AllowAdd = other.AllowAdd;
        }
        if (other.AllowView.Length != 0) {
            AllowView = other.AllowView;
        }
        if (other.Show.Length != 0) {
            Show = other.Show;
        }
        if (other.Uid.Length != 0) {
            Uid = other.Uid;
        }
        // Combines both unknown-field sets; the helper copes with either side being null.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at end of input, which ends the loop. A field seen twice is simply
        // assigned again, so the last occurrence wins; earlier values in this instance are
        // overwritten only for tags actually present.
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                default:
                    // Any tag not listed, including a known field number sent with another wire
                    // type (e.g. field 1 as varint, tag 8), is kept in _unknownFields instead of
                    // failing.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 10: {
                    MainValume = input.ReadString();
                    break;
                }
                case 18: {
                    EffectValume = input.ReadString();
                    break;
                }
                case 26: {
                    BackValume = input.ReadString();
                    break;
                }
                case 34: {
                    WindowSize = input.ReadString();
                    break;
                }
                case 42: {
                    Resolving = input.ReadString();
                    break;
                }
                case 50: {
                    PictureQuality = input.ReadString();
                    break;
                }
                case 58: {
                    AllowAdd = input.ReadString();
                    break;
                }
                case 66: {
                    AllowView = input.ReadString();
                    break;
                }
                case 74: {
                    Show = input.ReadString();
                    break;
                }
                // Tag 82 is field 10, wire type 2: 10*8+2.
                case 82: {
                    Uid = input.ReadString();
                    break;
                }
            }
        }
    }

}
#endregion


#region Messages
/// <summary>
/// 响应结果
/// </summary>
public sealed class SystemSettingRes : pb::IMessage<SystemSettingRes>
{
    /// <summary>
    /// Shared parser for responses; like the request parser it fills a fresh empty instance through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SystemSettingRes> _parser = new pb::MessageParser<SystemSettingRes>(() => new SystemSettingRes());
    /// <summary>
    /// Holds unrecognised tags; null until one is read. Request bytes parsed as a response put
    /// their Uid (tag 82) here.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SystemSettingRes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        // Takes message type index 0 from SystemSettingResponseReflection, whose static
        // constructor registers SystemSettingRes as its only message.
        get { return global::Lorlania.SystemSettingResponseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemSettingRes() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemSettingRes(SystemSettingRes other) : this() {
        mainValume_ = other.mainValume_;
        effectValume_ = other.effectValume_;
        backValume_ = other.backValume_;
        windowSize_ = other.windowSize_;
        resolving_ = other.resolving_;
        pictureQuality_ = other.pictureQuality_;
        allowAdd_ = other.allowAdd_;
        allowView_ = other.allowView_;
        shows_ = other.shows_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SystemSettingRes Clone() {
        return new SystemSettingRes(this);
    }

    /// <summary>Field number for the "mainValume" field.</summary>
    public const int MainValumeFieldNumber = 1;
    private string mainValume_ = "";
    /// <summary>
    /// 主音量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MainValume {
        get { return mainValume_; }
        set {
            mainValume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "effectValume" field.</summary>
    public const int EffectValumeFieldNumber = 2;
    private string effectValume_ = "";
    /// <summary>
    /// 音效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EffectValume {
        get { return effectValume_; }
        set {
            effectValume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "backValume" field.</summary>
    public const int BackValumeFieldNumber = 3;
    private string backValume_ = "";
    /// <summary>
    /// 背景音乐
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BackValume {
        get { return backValume_; }
        set {
            backValume_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "WindowSize" field.</summary>
    public const int WindowSizeFieldNumber = 4;
    private string windowSize_ = "";
    /// <summary>
    /// 窗口大小
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string WindowSize {
        get { return windowSize_; }
        set {
            windowSize_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "Resolving" field.</summary>
    public const int ResolvingFieldNumber = 5;
    private string resolving_ = "";
    /// <summary>
    /// 分辨率
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Resolving {
        get { return resolving_; }
        set {
            resolving_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "PictureQuality" field.</summary>
    public const int PictureQualityFieldNumber = 6;
    private string pictureQuality_ = "";
    /// <summary>
    /// 画面质量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PictureQuality {
        get { return pictureQuality_; }
        set {
            pictureQuality_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "AllowAdd" field.</summary>
    public const int AllowAddFieldNumber = 7;
    private string allowAdd_ = "";
    /// <summary>
    /// 允许加入
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllowAdd {
        get { return allowAdd_; }
        set {
            allowAdd_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "AllowView" field.</summary>
    public const int AllowViewFieldNumber = 8;
    private string allowView_ = "";
    /// <summary>
    /// 允许查看
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllowView {
        get { return allowView_; }
        set {
            allowView_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "shows" field.</summary>
    public const int ShowsFieldNumber = 9;
    /// <summary>
    /// Field 9, named shows in the schema but using tag 74 like the request's Show, so the bytes of
    /// one land in the other when either message's bytes are read as the other type.
    /// </summary>
    private string shows_ = "";
    /// <summary>
    /// 炸弹牌特效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Shows {
        get { return shows_; }
        set {
            shows_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as SystemSettingRes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SystemSettingRes other) {
        // Null, or an object of another type via Equals(object), compares unequal.
        if (ReferenceEquals(other, null)) {
            return false;
        }
        if (ReferenceEquals(other, this)) {
            return true;
        }
        // Value comparison of all nine strings; any difference returns false at once.
        if (MainValume != other.MainValume) return false;
        if (EffectValume != other.EffectValume) return false;
        if (BackValume != other.BackValume) return false;
        if (WindowSize != other.WindowSize) return false;
        if (Resolving != other.Resolving) return false;
        if (PictureQuality != other.PictureQuality) return false;
        if (AllowAdd != other.AllowAdd) return false;
        if (AllowView != other.AllowView) return false;
        if (Shows != other.Shows) return false;
        // Unknown fields count too, so a response that kept extra tags differs from one without
        // them.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // Same scheme as the request: start at 1 and XOR in each non-empty field's hash, then the
        // unknown fields.
        int hash = 1;
        if (MainValume.Length != 0) hash ^= MainValume.GetHashCode();
        if (EffectValume.Length != 0) hash ^= EffectValume.GetHashCode();
        if (BackValume.Length != 0) hash ^= BackValume.GetHashCode();
        if (WindowSize.Length != 0) hash ^= WindowSize.GetHashCode();
        if (Resolving.Length != 0) hash ^= Resolving.GetHashCode();
        if (PictureQuality.Length != 0) hash ^= PictureQuality.GetHashCode();
        if (AllowAdd.Length != 0) hash ^= AllowAdd.GetHashCode();
        if (AllowView.Length != 0) hash ^= AllowView.GetHashCode();
        if (Shows.Length != 0) hash ^= Shows.GetHashCode();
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
        // Same layout as the request's WriteTo minus tag 82; a response with no non-empty fields
        // and no unknown fields writes nothing.
        if (MainValume.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(MainValume);
        }
        if (EffectValume.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(EffectValume);
        }
        if (BackValume.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(BackValume);
        }
        if (WindowSize.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(WindowSize);
        }
        if (Resolving.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(Resolving);
        }
        if (PictureQuality.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(PictureQuality);
        }
        if (AllowAdd.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(AllowAdd);
        }
        if (AllowView.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(AllowView);
        }
        // Tag 74 is field 9: 9*8+2.
        if (Shows.Length != 0) {
            output.WriteRawTag(74);
            output.WriteString(Shows);
        }
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Must match WriteTo byte for byte: one tag byte plus ComputeStringSize for each non-empty
        // field, plus the unknown fields.
        int size = 0;
        if (MainValume.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(MainValume);
        }
        if (EffectValume.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(EffectValume);
        }
        if (BackValume.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(BackValume);
        }
        if (WindowSize.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(WindowSize);
        }
        if (Resolving.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Resolving);
        }
        if (PictureQuality.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(PictureQuality);
        }
        if (AllowAdd.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AllowAdd);
        }
        if (AllowView.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AllowView);
        }
        if (Shows.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Shows);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SystemSettingRes other) {
        // Null source is ignored.
        if (other == null) {
            return;
        }
        // Empty source values are skipped, so merging can fill or replace settings but never blank
        // them.
        if (other.MainValume.Length != 0) {
            MainValume = other.MainValume;
        }
        if (other.EffectValume.Length != 0) {
            EffectValume = other.EffectValume;
        }
        if (other.BackValume.Length != 0) {
            BackValume = other.BackValume;
        }
        if (other.WindowSize.Length != 0) {
            WindowSize = other.WindowSize;
        }
        if (other.Resolving.Length != 0) {
            Resolving = other.Resolving;
        }
        if (other.PictureQuality.Length != 0) {
            PictureQuality = other.PictureQuality;
        }
        if (other.AllowAdd.Length != 0) {
            AllowAdd = other.AllowAdd;
        }
        if (other.AllowView.Length != 0) {
            AllowView = other.AllowView;
        }
        if (other.Shows.Length != 0) {
            Shows = other.Shows;
        }
        // Keeps unknown fields from both messages.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Reads until ReadTag returns 0 at end of input; repeated tags overwrite, so the last
        // value wins.
        while ((tag = input.ReadTag()) != 0) {
            switch (tag) {
                default:
                    // Unlisted tags, such as 82 from a request's Uid, are stored rather than
                    // rejected and are written back by WriteTo.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 10: {
                    MainValume = input.ReadString();
                    break;
                }
                case 18: {
                    EffectValume = input.ReadString();
                    break;
                }
                case 26: {
                    BackValume = input.ReadString();
                    break;
                }
                case 34: {
                    WindowSize = input.ReadString();
                    break;
                }
                case 42: {
                    Resolving = input.ReadString();
                    break;
                }
                case 50: {
                    PictureQuality = input.ReadString();
                    break;
                }
                case 58: {
                    AllowAdd = input.ReadString();
                    break;
                }
                case 66: {
                    AllowView = input.ReadString();
                    break;
                }
                case 74: {
                    Shows = input.ReadString();
                    break;
                }
            }
        }
    }

}
#endregion

}
