/*
 * Holds one string, Process, as a Protocol Buffers message and implements the library's IMessage
 * contract for it: copying, equality, hashing, sizing, and reading and writing the wire format.
 * The static Parser creates empty instances, which the library then fills through
 * MergeFrom(CodedInputStream). WriteTo and CalculateSize apply the same skip-if-empty rule, so the
 * computed size equals the bytes written. Tags the reader does not recognise are kept in
 * _unknownFields and written back out, so a read followed by a write preserves them.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace DeepL.Pb.Analytics.Windows {
  internal sealed class ClosedData : pb::IMessage<ClosedData> {
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in, so the methods below test for
    /// null or pass it along to the library instead of using it directly.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public const int ProcessFieldNumber = 1;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ClosedData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must match this message's position in WindowsStatisticReflection's type list,
      // where ClosedData is the first entry.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private string process_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClosedData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClosedData(ClosedData other) : this() {
      process_ = other.process_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClosedData Clone()
    {
      return new ClosedData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Process {
      get { return process_; }
      set {
        // Null throws an exception, so Process is never null and the Length tests below need no
        // null check.
        process_ = pb::ProtoPreconditions.CheckNotNull<string>(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ClosedData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ClosedData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Process != other.Process) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // An empty Process is skipped, which matches its omission from the wire; with an empty
      // Process and no unknown fields the hash stays 1.
      if (Process.Length != 0) hash ^= Process.GetHashCode();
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
      if (Process.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(Process);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Process.Length != 0) {
        // The 1 counts the single tag byte, so Process "abc" adds 1 + (1 length byte + 3 bytes) =
        // 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Process);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ClosedData other) {
      if (other == null) {
        return;
      }
      // Only a non-empty value overwrites, so merging from a message with an empty Process keeps
      // the current value.
      if (other.Process.Length != 0) {
        Process = other.Process;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any other tag is stored instead of dropped, so fields this class does not model
            // survive a read followed by WriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Process = input.ReadString();
            break;
          }
        }
      }
    }

    private static readonly pb::MessageParser<ClosedData> _parser = new pb::MessageParser<ClosedData>(() => new ClosedData());
  }
}
