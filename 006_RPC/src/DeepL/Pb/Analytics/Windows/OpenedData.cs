/*
 * Holds an OpenedEventFrom value, a Process string and an integer ShortcutTime as a Protocol
 * Buffers message with field numbers 1, 2 and 3, and implements copying, equality, hashing,
 * sizing, and wire reading and writing for them. Each field counts as absent when it holds its
 * default: Unspecified, the empty string or 0. WriteTo, CalculateSize, GetHashCode and MergeFrom
 * all apply that same test, so a default value is never written and never merged over a set one.
 * Parser builds empty instances, which MergeFrom(CodedInputStream) fills, and unrecognised tags
 * are kept in _unknownFields.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace DeepL.Pb.Analytics.Windows {
  internal sealed class OpenedData : pb::IMessage<OpenedData> {
    private pb::UnknownFieldSet _unknownFields;

    public const int FromFieldNumber = 1;

    /// <summary>
    /// Starts at Unspecified, the value this class treats as absent.
    /// </summary>
    private global::DeepL.Pb.Analytics.Windows.OpenedEventFrom from_ = global::DeepL.Pb.Analytics.Windows.OpenedEventFrom.Unspecified;

    public const int ProcessFieldNumber = 2;

    public const int ShortcutTimeFieldNumber = 3;

    /// <summary>
    /// Defaults to 0, which is treated as absent, so on the wire a real zero cannot be told apart
    /// from an unset value.
    /// </summary>
    private int shortcutTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<OpenedData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches the second entry in WindowsStatisticReflection's type list.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private string process_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OpenedData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OpenedData(OpenedData other) : this() {
      from_ = other.from_;
      process_ = other.process_;
      shortcutTime_ = other.shortcutTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OpenedData Clone()
    {
      return new OpenedData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::DeepL.Pb.Analytics.Windows.OpenedEventFrom From {
      get { return from_; }
      set {
        // Any integer the enum type can hold is accepted, including values that have no named
        // member.
        from_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Process {
      get { return process_; }
      set {
        process_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ShortcutTime {
      get { return shortcutTime_; }
      set {
        shortcutTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as OpenedData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(OpenedData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (From != other.From) return false;
      if (Process != other.Process) return false;
      if (ShortcutTime != other.ShortcutTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (From != global::DeepL.Pb.Analytics.Windows.OpenedEventFrom.Unspecified) hash ^= From.GetHashCode();
      if (Process.Length != 0) hash ^= Process.GetHashCode();
      if (ShortcutTime != 0) hash ^= ShortcutTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (From != global::DeepL.Pb.Analytics.Windows.OpenedEventFrom.Unspecified) {
        output.WriteRawTag(8);
        // Tag 8 is field 1 with wire type 0 (varint), and the enum is written as its underlying
        // integer.
        output.WriteEnum((int) From);
      }
      if (Process.Length != 0) {
        // Tag 18 is field 2, length-delimited: (2 << 3) | 2 = 18.
        output.WriteRawTag(18);
        output.WriteString(Process);
      }
      if (ShortcutTime != 0) {
        // Tag 24 is field 3 as a varint; a negative value is sign-extended and takes 10 bytes.
        output.WriteRawTag(24);
        output.WriteInt32(ShortcutTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (From != global::DeepL.Pb.Analytics.Windows.OpenedEventFrom.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) From);
      }
      if (Process.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Process);
      }
      if (ShortcutTime != 0) {
        // ShortcutTime 300 adds 1 tag byte + 2 varint bytes = 3, while -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShortcutTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(OpenedData other) {
      if (other == null) {
        return;
      }
      // Only non-default values in other overwrite, so a merge can never reset From to Unspecified
      // or ShortcutTime to 0.
      if (other.From != global::DeepL.Pb.Analytics.Windows.OpenedEventFrom.Unspecified) {
        From = other.From;
      }
      if (other.Process.Length != 0) {
        Process = other.Process;
      }
      if (other.ShortcutTime != 0) {
        ShortcutTime = other.ShortcutTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The integer read is cast without a range check, so a number with no named
            // OpenedEventFrom member is stored as it is.
            From = (global::DeepL.Pb.Analytics.Windows.OpenedEventFrom) input.ReadEnum();
            break;
          }
          case 18: {
            Process = input.ReadString();
            break;
          }
          case 24: {
            ShortcutTime = input.ReadInt32();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<OpenedData> _parser = new pb::MessageParser<OpenedData>(() => new OpenedData());
  }
}
