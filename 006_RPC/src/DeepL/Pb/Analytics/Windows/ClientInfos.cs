/*
 * Holds four analytics fields in a protobuf message: three strings and an optional nested
 * ResolutionInfos. The message reads itself from a CodedInputStream through MergeFrom, and writes
 * itself through WriteTo, with CalculateSize reporting the same byte count in advance. Fields at
 * their default value (empty string, null message) are skipped on the wire, in the hash and in
 * merges. Unknown tags met while reading are kept in _unknownFields and written back after the
 * known fields, so a read-then-write round trip keeps them. The static Parser builds empty
 * instances for the library to fill.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace DeepL.Pb.Analytics.Windows {
  /// <summary>
  /// Analytics facts about the client: interface language, versions and sizes.
  /// </summary>
  internal sealed class ClientInfos : pb::IMessage<ClientInfos> {
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; every method below checks for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public const int InterfaceLanguageFieldNumber = 1;

    /// <summary>
    /// Empty string stands for "not set", so it is never written, hashed or merged; the setters
    /// keep it non-null.
    /// </summary>
    private string interfaceLanguage_ = "";

    public const int AppVersionFieldNumber = 2;

    private string appVersion_ = "";

    public const int OsVersionFieldNumber = 3;

    private string osVersion_ = "";

    public const int ResolutionInfosFieldNumber = 4;

    /// <summary>
    /// Null means the nested message is absent, and then nothing is written for field 4.
    /// </summary>
    private global::DeepL.Pb.Analytics.Windows.ResolutionInfos resolutionInfos_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ClientInfos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 must match ClientInfos's position in the reflection type list.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientInfos() {
    }

    /// <summary>
    /// Deep copy: strings are immutable and can be shared, but the nested message and the unknown
    /// fields are cloned, so changing the copy leaves the source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientInfos(ClientInfos other) : this() {
      interfaceLanguage_ = other.interfaceLanguage_;
      appVersion_ = other.appVersion_;
      osVersion_ = other.osVersion_;
      resolutionInfos_ = other.resolutionInfos_ != null ? other.resolutionInfos_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientInfos Clone()
    {
      return new ClientInfos(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string InterfaceLanguage {
      get { return interfaceLanguage_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the Length checks in
        // WriteTo, CalculateSize and GetHashCode free of null cases.
        interfaceLanguage_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string AppVersion {
      get { return appVersion_; }
      set {
        appVersion_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string OsVersion {
      get { return osVersion_; }
      set {
        osVersion_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    /// <summary>
    /// Unlike the string setters this accepts null, which clears field 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::DeepL.Pb.Analytics.Windows.ResolutionInfos ResolutionInfos {
      get { return resolutionInfos_; }
      set {
        resolutionInfos_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ClientInfos);
    }

    /// <summary>
    /// Value equality over all four fields and the unknown fields, so two instances with equal
    /// known fields but different unknown fields are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ClientInfos other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InterfaceLanguage != other.InterfaceLanguage) return false;
      if (AppVersion != other.AppVersion) return false;
      if (OsVersion != other.OsVersion) return false;
      if (!object.Equals(ResolutionInfos, other.ResolutionInfos)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their default, so an all-default
      // instance hashes to 1 plus any unknown-field hash, consistent with Equals.
      int hash = 1;
      if (InterfaceLanguage.Length != 0) hash ^= InterfaceLanguage.GetHashCode();
      if (AppVersion.Length != 0) hash ^= AppVersion.GetHashCode();
      if (OsVersion.Length != 0) hash ^= OsVersion.GetHashCode();
      if (resolutionInfos_ != null) hash ^= ResolutionInfos.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order and skips defaults. Each tag byte is the field number
    /// shifted left by three, ORed with wire type 2 (length-delimited): 1&lt;&lt;3|2 = 10, 18 for
    /// field 2, 26 for field 3, 34 for field 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (InterfaceLanguage.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(InterfaceLanguage);
      }
      if (AppVersion.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AppVersion);
      }
      if (OsVersion.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(OsVersion);
      }
      if (resolutionInfos_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ResolutionInfos);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo writes. Each present field adds one tag byte, since
    /// tags below 128 fit one varint byte, plus the length-prefixed value: InterfaceLanguage "de"
    /// gives 1 + (1 length byte + 2) = 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (InterfaceLanguage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InterfaceLanguage);
      }
      if (AppVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AppVersion);
      }
      if (OsVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OsVersion);
      }
      if (resolutionInfos_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResolutionInfos);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Non-empty strings overwrite and empty ones leave the current value, so a merge can never
    /// clear a field. A present nested message is merged field by field into this one, after
    /// creating an empty one here if needed; a null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ClientInfos other) {
      if (other == null) {
        return;
      }
      if (other.InterfaceLanguage.Length != 0) {
        InterfaceLanguage = other.InterfaceLanguage;
      }
      if (other.AppVersion.Length != 0) {
        AppVersion = other.AppVersion;
      }
      if (other.OsVersion.Length != 0) {
        OsVersion = other.OsVersion;
      }
      if (other.resolutionInfos_ != null) {
        if (resolutionInfos_ == null) {
          ResolutionInfos = new global::DeepL.Pb.Analytics.Windows.ResolutionInfos();
        }
        ResolutionInfos.MergeFrom(other.ResolutionInfos);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. A string field seen twice keeps
    /// the last value, while field 4 seen twice merges both into the same ResolutionInfos.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            InterfaceLanguage = input.ReadString();
            break;
          }
          case 18: {
            AppVersion = input.ReadString();
            break;
          }
          case 26: {
            OsVersion = input.ReadString();
            break;
          }
          case 34: {
            if (resolutionInfos_ == null) {
              ResolutionInfos = new global::DeepL.Pb.Analytics.Windows.ResolutionInfos();
            }
            input.ReadMessage(ResolutionInfos);
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory gives the parser a fresh empty instance, which it fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ClientInfos> _parser = new pb::MessageParser<ClientInfos>(() => new ClientInfos());
  }
}
