/*
 * Holds two optional nested Size messages in a protobuf message, one for the screen and one for
 * the window. A null field means absent: it is not written, not hashed, and does not overwrite
 * during a merge. Reading builds a missing Size on demand and merges the wire data into it, and
 * WriteTo, CalculateSize and the merges all walk the fields in the same field-number order.
 * Unrecognised tags are kept in _unknownFields and written back unchanged.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace DeepL.Pb.Analytics.Windows {
  /// <summary>
  /// Analytics sizes of the screen and of the main window.
  /// </summary>
  internal sealed class ResolutionInfos : pb::IMessage<ResolutionInfos> {
    /// <summary>
    /// Null until an unrecognised tag is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public const int ScreenSizeFieldNumber = 1;

    /// <summary>
    /// Null means no screen size was set or read.
    /// </summary>
    private global::DeepL.Pb.Analytics.Windows.Size screenSize_;

    public const int WindowSizeFieldNumber = 2;

    private global::DeepL.Pb.Analytics.Windows.Size windowSize_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResolutionInfos> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 must match ResolutionInfos's position in the reflection type list.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResolutionInfos() {
    }

    /// <summary>
    /// Clones both nested messages and the unknown fields, so the copy shares no mutable state with
    /// the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResolutionInfos(ResolutionInfos other) : this() {
      screenSize_ = other.screenSize_ != null ? other.screenSize_.Clone() : null;
      windowSize_ = other.windowSize_ != null ? other.windowSize_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ResolutionInfos Clone()
    {
      return new ResolutionInfos(this);
    }

    /// <summary>
    /// Accepts null, which removes field 1 from the output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::DeepL.Pb.Analytics.Windows.Size ScreenSize {
      get { return screenSize_; }
      set {
        screenSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::DeepL.Pb.Analytics.Windows.Size WindowSize {
      get { return windowSize_; }
      set {
        windowSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ResolutionInfos);
    }

    /// <summary>
    /// Compares nested messages through object.Equals, which treats two nulls as equal and null
    /// against a value as unequal before calling Size.Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ResolutionInfos other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(ScreenSize, other.ScreenSize)) return false;
      if (!object.Equals(WindowSize, other.WindowSize)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-null nested message and the unknown fields; an empty
      // instance therefore hashes to 1.
      int hash = 1;
      if (screenSize_ != null) hash ^= ScreenSize.GetHashCode();
      if (windowSize_ != null) hash ^= WindowSize.GetHashCode();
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
    /// Both fields are length-delimited messages: tag 10 is field 1 and tag 18 is field 2 (field
    /// number &lt;&lt; 3 | 2). A present but all-default Size is still written as a tag with length
    /// 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (screenSize_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ScreenSize);
      }
      if (windowSize_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(WindowSize);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// ComputeMessageSize already includes the length prefix. Example: a ScreenSize with Width 300
    /// and Height 0 has an inner size of 3, so this field adds 1 tag + 1 length + 3 = 5 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (screenSize_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ScreenSize);
      }
      if (windowSize_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WindowSize);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges each present nested Size into the existing one instead of replacing it, creating an
    /// empty target first, so fields already set here survive where other has defaults.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ResolutionInfos other) {
      if (other == null) {
        return;
      }
      if (other.screenSize_ != null) {
        if (screenSize_ == null) {
          ScreenSize = new global::DeepL.Pb.Analytics.Windows.Size();
        }
        ScreenSize.MergeFrom(other.ScreenSize);
      }
      if (other.windowSize_ != null) {
        if (windowSize_ == null) {
          WindowSize = new global::DeepL.Pb.Analytics.Windows.Size();
        }
        WindowSize.MergeFrom(other.WindowSize);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads until ReadTag returns 0. A repeated tag 10 or 18 merges into the same Size rather than
    /// replacing it, and any other tag is kept in _unknownFields.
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
            if (screenSize_ == null) {
              ScreenSize = new global::DeepL.Pb.Analytics.Windows.Size();
            }
            input.ReadMessage(ScreenSize);
            break;
          }
          case 18: {
            if (windowSize_ == null) {
              WindowSize = new global::DeepL.Pb.Analytics.Windows.Size();
            }
            input.ReadMessage(WindowSize);
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ResolutionInfos> _parser = new pb::MessageParser<ResolutionInfos>(() => new ResolutionInfos());
  }
}
