/*
 * Holds a single bool field in a protobuf message. False is the default, so it is skipped on the
 * wire, in the hash and in merges, and only true is ever written. Reading with MergeFrom sets the
 * flag from tag 8 and stores any other tag in _unknownFields, which WriteTo appends after the
 * known field. CalculateSize reports the same byte count WriteTo produces.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace DeepL.Pb.Analytics.Windows {
  /// <summary>
  /// Analytics facts about the user.
  /// </summary>
  internal sealed class UserInfos : pb::IMessage<UserInfos> {
    private pb::UnknownFieldSet _unknownFields;

    public const int ProUserFieldNumber = 1;

    /// <summary>
    /// False doubles as "not set", since proto3 does not write default values.
    /// </summary>
    private bool proUser_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<UserInfos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 must match UserInfos's position in the reflection type list.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserInfos() {
    }

    /// <summary>
    /// The bool is copied as a value and only the unknown fields are cloned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserInfos(UserInfos other) : this() {
      proUser_ = other.proUser_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserInfos Clone()
    {
      return new UserInfos(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ProUser {
      get { return proUser_; }
      set {
        proUser_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as UserInfos);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(UserInfos other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProUser != other.ProUser) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the flag only when true, so an instance with no unknown fields
      // hashes to 1 when false.
      int hash = 1;
      if (ProUser != false) hash ^= ProUser.GetHashCode();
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
    /// Tag 8 is field 1 with wire type 0 (varint): 1&lt;&lt;3|0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ProUser != false) {
        output.WriteRawTag(8);
        output.WriteBool(ProUser);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // A true bool always takes one tag byte plus one varint byte, hence the constant 1 + 1 = 2.
      if (ProUser != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only a true value is copied, so a merge can turn the flag on but never back off.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(UserInfos other) {
      if (other == null) {
        return;
      }
      if (other.ProUser != false) {
        ProUser = other.ProUser;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads until ReadTag returns 0; if tag 8 appears twice, the last value wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ProUser = input.ReadBool();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<UserInfos> _parser = new pb::MessageParser<UserInfos>(() => new UserInfos());
  }
}
