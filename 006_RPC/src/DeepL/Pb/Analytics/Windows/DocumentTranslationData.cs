/*
 * Holds two strings, FileType and TargetLanguage, as a Protocol Buffers message with field numbers
 * 1 and 3, and implements copying, equality, hashing, sizing, and wire reading and writing for
 * them. Parser builds empty instances, which MergeFrom(CodedInputStream) fills tag by tag. WriteTo
 * and CalculateSize follow the same skip-if-empty rules, so the computed size equals the bytes
 * written. No property is bound to field number 2, so a tag for it is stored in _unknownFields
 * like any other unrecognised field.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace DeepL.Pb.Analytics.Windows {
  internal sealed class DocumentTranslationData : pb::IMessage<DocumentTranslationData> {
    private pb::UnknownFieldSet _unknownFields;

    public const int FileTypeFieldNumber = 1;

    /// <summary>
    /// Field number 3 gives tag 26 below, and no member here uses number 2.
    /// </summary>
    public const int TargetLanguageFieldNumber = 3;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DocumentTranslationData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches the third entry in WindowsStatisticReflection's type list.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private string fileType_ = "";

    private string targetLanguage_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DocumentTranslationData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DocumentTranslationData(DocumentTranslationData other) : this() {
      // Strings are immutable, so copying the references is enough; the unknown field set is
      // cloned separately.
      fileType_ = other.fileType_;
      targetLanguage_ = other.targetLanguage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DocumentTranslationData Clone()
    {
      return new DocumentTranslationData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string FileType {
      get { return fileType_; }
      set {
        // Null throws, which keeps both strings non-null; this is what lets the Length tests in
        // the methods below run without null checks.
        fileType_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TargetLanguage {
      get { return targetLanguage_; }
      set {
        targetLanguage_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as DocumentTranslationData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DocumentTranslationData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // C# string operators compare ordinally, so two messages that differ only in letter case are
      // unequal.
      if (FileType != other.FileType) return false;
      if (TargetLanguage != other.TargetLanguage) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings add nothing, matching their omission from the wire; with both strings empty
      // and no unknown fields the hash stays 1.
      if (FileType.Length != 0) hash ^= FileType.GetHashCode();
      if (TargetLanguage.Length != 0) hash ^= TargetLanguage.GetHashCode();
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
      if (FileType.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(FileType);
      }
      if (TargetLanguage.Length != 0) {
        // Tag 26 is field 3 with wire type 2: (3 << 3) | 2 = 26.
        output.WriteRawTag(26);
        output.WriteString(TargetLanguage);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (FileType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FileType);
      }
      if (TargetLanguage.Length != 0) {
        // One tag byte plus the length prefix and the UTF-8 bytes, so TargetLanguage "de" adds 1 +
        // 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TargetLanguage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DocumentTranslationData other) {
      if (other == null) {
        return;
      }
      // Each field merges on its own, so a source with only TargetLanguage set overwrites that
      // field and keeps the existing FileType.
      if (other.FileType.Length != 0) {
        FileType = other.FileType;
      }
      if (other.TargetLanguage.Length != 0) {
        TargetLanguage = other.TargetLanguage;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, including any for field number 2, are kept so that WriteTo emits
            // them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            FileType = input.ReadString();
            break;
          }
          case 26: {
            TargetLanguage = input.ReadString();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<DocumentTranslationData> _parser = new pb::MessageParser<DocumentTranslationData>(() => new DocumentTranslationData());
  }
}
