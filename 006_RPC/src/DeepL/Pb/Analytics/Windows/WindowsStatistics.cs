/*
 * Defines two protocol buffer messages: a statistic record, and a reply that carries a result code
 * and a detail string. The record holds an event enum, an instance string, two optional
 * sub-messages and a group of three payloads of which at most one is set at a time. Each message
 * writes itself with WriteTo, and CalculateSize has to predict exactly the bytes WriteTo produces.
 * Each is read back through its static Parser, which creates an empty instance and fills it with
 * MergeFrom(CodedInputStream). Scalars equal to their default and null sub-messages are left out
 * of the output. Fields the code does not recognise are kept in _unknownFields and written back
 * out, so they survive a parse followed by a write.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DeepL.Pb.Analytics.Windows {

  #region Messages
  /// <summary>
  /// Statistic message whose three optional payloads share a single storage slot, additionalData_,
  /// with additionalDataCase_ recording which payload, if any, is stored there.
  /// </summary>
  internal sealed class WindowsStatistic : pb::IMessage<WindowsStatistic>, pb::IMessage {
    /// <summary>
    /// The factory gives the parser a fresh empty instance each time, which ParseFrom then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<WindowsStatistic> _parser = new pb::MessageParser<WindowsStatistic>(() => new WindowsStatistic());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so every use below checks for
    /// null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WindowsStatistic> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 7 in the message-type list of the reflection descriptor, so it must match the
      // order of messages in the schema.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WindowsStatistic() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WindowsStatistic(WindowsStatistic other) : this() {
      // Enums and strings cannot be changed, so copying them directly is enough; sub-messages are
      // cloned so that the copy and the source share no mutable state, and a null stays null.
      eventId_ = other.eventId_;
      instanceId_ = other.instanceId_;
      clientInfos_ = other.clientInfos_ != null ? other.clientInfos_.Clone() : null;
      userInfos_ = other.userInfos_ != null ? other.userInfos_.Clone() : null;
      // Only the active payload is cloned, through its setter, which also sets the case; a source
      // whose case is None leaves this copy at None.
      switch (other.AdditionalDataCase) {
        case AdditionalDataOneofCase.OpenedData:
          OpenedData = other.OpenedData.Clone();
          break;
        case AdditionalDataOneofCase.ClosedFastData:
          ClosedFastData = other.ClosedFastData.Clone();
          break;
        case AdditionalDataOneofCase.DocumentTranslationData:
          DocumentTranslationData = other.DocumentTranslationData.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WindowsStatistic Clone() {
      return new WindowsStatistic(this);
    }

    /// <summary>Field number for the "event_id" field.</summary>
    public const int EventIdFieldNumber = 1;
    private global::DeepL.Pb.Analytics.Windows.EventID eventId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.EventID EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
      }
    }

    /// <summary>Field number for the "instance_id" field.</summary>
    public const int InstanceIdFieldNumber = 2;
    /// <summary>
    /// Starts as "" rather than null, and the setter rejects null, so the Length checks further
    /// down never meet a null.
    /// </summary>
    private string instanceId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InstanceId {
      get { return instanceId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so clearing this field means
        // assigning "".
        instanceId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "client_infos" field.</summary>
    public const int ClientInfosFieldNumber = 10;
    private global::DeepL.Pb.Analytics.Windows.ClientInfos clientInfos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.ClientInfos ClientInfos {
      get { return clientInfos_; }
      set {
        // Null is accepted here and means absent: WriteTo, CalculateSize and GetHashCode all skip
        // the field when it is null.
        clientInfos_ = value;
      }
    }

    /// <summary>Field number for the "user_infos" field.</summary>
    public const int UserInfosFieldNumber = 11;
    private global::DeepL.Pb.Analytics.Windows.UserInfos userInfos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.UserInfos UserInfos {
      get { return userInfos_; }
      set {
        userInfos_ = value;
      }
    }

    /// <summary>Field number for the "opened_data" field.</summary>
    public const int OpenedDataFieldNumber = 101;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.OpenedData OpenedData {
      // Returns null unless this payload is the active one, so reading an inactive member is
      // harmless and just yields null.
      get { return additionalDataCase_ == AdditionalDataOneofCase.OpenedData ? (global::DeepL.Pb.Analytics.Windows.OpenedData) additionalData_ : null; }
      set {
        // Assigning replaces whatever the shared slot holds, so setting this discards an active
        // ClosedFastData or DocumentTranslationData. Assigning null sets the case to None even if
        // another payload was active.
        additionalData_ = value;
        additionalDataCase_ = value == null ? AdditionalDataOneofCase.None : AdditionalDataOneofCase.OpenedData;
      }
    }

    /// <summary>Field number for the "closed_fast_data" field.</summary>
    public const int ClosedFastDataFieldNumber = 102;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.ClosedData ClosedFastData {
      get { return additionalDataCase_ == AdditionalDataOneofCase.ClosedFastData ? (global::DeepL.Pb.Analytics.Windows.ClosedData) additionalData_ : null; }
      set {
        additionalData_ = value;
        additionalDataCase_ = value == null ? AdditionalDataOneofCase.None : AdditionalDataOneofCase.ClosedFastData;
      }
    }

    /// <summary>Field number for the "document_translation_data" field.</summary>
    public const int DocumentTranslationDataFieldNumber = 103;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.DocumentTranslationData DocumentTranslationData {
      get { return additionalDataCase_ == AdditionalDataOneofCase.DocumentTranslationData ? (global::DeepL.Pb.Analytics.Windows.DocumentTranslationData) additionalData_ : null; }
      set {
        additionalData_ = value;
        additionalDataCase_ = value == null ? AdditionalDataOneofCase.None : AdditionalDataOneofCase.DocumentTranslationData;
      }
    }

    /// <summary>
    /// Its runtime type is fixed by additionalDataCase_; the setters and ClearAdditionalData always
    /// change the two together.
    /// </summary>
    private object additionalData_;
    /// <summary>Enum of possible cases for the "AdditionalData" oneof.</summary>
    public enum AdditionalDataOneofCase {
      None = 0,
      /// <summary>
      /// The case values equal the field numbers 101 to 103, so casting the case to int gives the
      /// field number.
      /// </summary>
      OpenedData = 101,
      ClosedFastData = 102,
      DocumentTranslationData = 103,
    }
    private AdditionalDataOneofCase additionalDataCase_ = AdditionalDataOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AdditionalDataOneofCase AdditionalDataCase {
      get { return additionalDataCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAdditionalData() {
      additionalDataCase_ = AdditionalDataOneofCase.None;
      additionalData_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WindowsStatistic);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WindowsStatistic other) {
      // Null never equals a message, and the same reference is equal at once, without comparing
      // fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EventId != other.EventId) return false;
      if (InstanceId != other.InstanceId) return false;
      // Sub-messages are compared by value through their own Equals; object.Equals treats two
      // nulls as equal.
      if (!object.Equals(ClientInfos, other.ClientInfos)) return false;
      if (!object.Equals(UserInfos, other.UserInfos)) return false;
      // Inactive payloads read as null on both sides and match, so only the active payload is
      // really compared; the case check that follows separates records whose payloads are all
      // absent but whose cases differ.
      if (!object.Equals(OpenedData, other.OpenedData)) return false;
      if (!object.Equals(ClosedFastData, other.ClosedFastData)) return false;
      if (!object.Equals(DocumentTranslationData, other.DocumentTranslationData)) return false;
      if (AdditionalDataCase != other.AdditionalDataCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their default. Two messages that
      // Equals treats as equal therefore hash the same, for example two whose InstanceId is "".
      int hash = 1;
      if (EventId != default(global::DeepL.Pb.Analytics.Windows.EventID)) hash ^= EventId.GetHashCode();
      if (InstanceId.Length != 0) hash ^= InstanceId.GetHashCode();
      if (clientInfos_ != null) hash ^= ClientInfos.GetHashCode();
      if (userInfos_ != null) hash ^= UserInfos.GetHashCode();
      if (additionalDataCase_ == AdditionalDataOneofCase.OpenedData) hash ^= OpenedData.GetHashCode();
      if (additionalDataCase_ == AdditionalDataOneofCase.ClosedFastData) hash ^= ClosedFastData.GetHashCode();
      if (additionalDataCase_ == AdditionalDataOneofCase.DocumentTranslationData) hash ^= DocumentTranslationData.GetHashCode();
      // Mixes in the case number (0 or 101 to 103), so the choice of payload changes the hash even
      // when the payload hashes collide.
      hash ^= (int) additionalDataCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns the JSON diagnostic text, which is handy for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order, each after a tag of (field << 3) | wire type: 8 is
      // field 1 as a varint, 18 is field 2, 82 is field 10 and 90 is field 11, each
      // length-delimited.
      if (EventId != default(global::DeepL.Pb.Analytics.Windows.EventID)) {
        output.WriteRawTag(8);
        output.WriteEnum((int) EventId);
      }
      if (InstanceId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(InstanceId);
      }
      if (clientInfos_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(ClientInfos);
      }
      if (userInfos_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(UserInfos);
      }
      if (additionalDataCase_ == AdditionalDataOneofCase.OpenedData) {
        // The tag for field 101 is (101 << 3) | 2 = 810. As a varint, 810 & 127 = 42, plus the
        // continuation bit gives 170, and 810 >> 7 = 6, so two bytes are written. The same rule
        // gives 178, 6 for 818 and 186, 6 for 826.
        output.WriteRawTag(170, 6);
        output.WriteMessage(OpenedData);
      }
      if (additionalDataCase_ == AdditionalDataOneofCase.ClosedFastData) {
        output.WriteRawTag(178, 6);
        output.WriteMessage(ClosedFastData);
      }
      if (additionalDataCase_ == AdditionalDataOneofCase.DocumentTranslationData) {
        output.WriteRawTag(186, 6);
        output.WriteMessage(DocumentTranslationData);
      }
      // Unknown fields are appended last, unchanged, so data from fields this code does not know
      // is not lost when the message is written again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EventId != default(global::DeepL.Pb.Analytics.Windows.EventID)) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) EventId);
      }
      if (InstanceId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InstanceId);
      }
      if (clientInfos_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientInfos);
      }
      if (userInfos_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserInfos);
      }
      if (additionalDataCase_ == AdditionalDataOneofCase.OpenedData) {
        // The 2 counts the two-byte tag 170, 6 that WriteTo emits for fields 101 to 103.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(OpenedData);
      }
      if (additionalDataCase_ == AdditionalDataOneofCase.ClosedFastData) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClosedFastData);
      }
      if (additionalDataCase_ == AdditionalDataOneofCase.DocumentTranslationData) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DocumentTranslationData);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WindowsStatistic other) {
      // Merging from null does nothing and does not throw.
      if (other == null) {
        return;
      }
      // A scalar is copied only when it is not the default, so a merge can never reset a field to
      // 0 or "".
      if (other.EventId != default(global::DeepL.Pb.Analytics.Windows.EventID)) {
        EventId = other.EventId;
      }
      if (other.InstanceId.Length != 0) {
        InstanceId = other.InstanceId;
      }
      if (other.clientInfos_ != null) {
        // If this record has no sub-message yet, an empty one is created first, and the other's
        // fields are then merged into it recursively instead of the reference being shared.
        if (clientInfos_ == null) {
          ClientInfos = new global::DeepL.Pb.Analytics.Windows.ClientInfos();
        }
        ClientInfos.MergeFrom(other.ClientInfos);
      }
      if (other.userInfos_ != null) {
        if (userInfos_ == null) {
          UserInfos = new global::DeepL.Pb.Analytics.Windows.UserInfos();
        }
        UserInfos.MergeFrom(other.UserInfos);
      }
      // If this record holds a different payload, the matching getter returns null and a new empty
      // instance replaces it. The merged record then ends up with the other's case.
      switch (other.AdditionalDataCase) {
        case AdditionalDataOneofCase.OpenedData:
          if (OpenedData == null) {
            OpenedData = new global::DeepL.Pb.Analytics.Windows.OpenedData();
          }
          OpenedData.MergeFrom(other.OpenedData);
          break;
        case AdditionalDataOneofCase.ClosedFastData:
          if (ClosedFastData == null) {
            ClosedFastData = new global::DeepL.Pb.Analytics.Windows.ClosedData();
          }
          ClosedFastData.MergeFrom(other.ClosedFastData);
          break;
        case AdditionalDataOneofCase.DocumentTranslationData:
          if (DocumentTranslationData == null) {
            DocumentTranslationData = new global::DeepL.Pb.Analytics.Windows.DocumentTranslationData();
          }
          DocumentTranslationData.MergeFrom(other.DocumentTranslationData);
          break;
      }

      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below lands here, including a known field number that arrives
            // with an unexpected wire type, for example tag 10 for field 1.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // ReadEnum is cast without a range check, so an unknown number is kept as an undefined
            // enum value rather than rejected.
            EventId = (global::DeepL.Pb.Analytics.Windows.EventID) input.ReadEnum();
            break;
          }
          case 18: {
            InstanceId = input.ReadString();
            break;
          }
          case 82: {
            // A repeated occurrence of field 10 merges into the existing ClientInfos rather than
            // replacing it.
            if (clientInfos_ == null) {
              ClientInfos = new global::DeepL.Pb.Analytics.Windows.ClientInfos();
            }
            input.ReadMessage(ClientInfos);
            break;
          }
          case 90: {
            if (userInfos_ == null) {
              UserInfos = new global::DeepL.Pb.Analytics.Windows.UserInfos();
            }
            input.ReadMessage(UserInfos);
            break;
          }
          // 810 is field 101, length-delimited. The builder is seeded from the current value only
          // when the same payload is active. Assigning it back through the setter then switches
          // the case and drops any other payload.
          case 810: {
            global::DeepL.Pb.Analytics.Windows.OpenedData subBuilder = new global::DeepL.Pb.Analytics.Windows.OpenedData();
            if (additionalDataCase_ == AdditionalDataOneofCase.OpenedData) {
              subBuilder.MergeFrom(OpenedData);
            }
            input.ReadMessage(subBuilder);
            OpenedData = subBuilder;
            break;
          }
          case 818: {
            global::DeepL.Pb.Analytics.Windows.ClosedData subBuilder = new global::DeepL.Pb.Analytics.Windows.ClosedData();
            if (additionalDataCase_ == AdditionalDataOneofCase.ClosedFastData) {
              subBuilder.MergeFrom(ClosedFastData);
            }
            input.ReadMessage(subBuilder);
            ClosedFastData = subBuilder;
            break;
          }
          case 826: {
            global::DeepL.Pb.Analytics.Windows.DocumentTranslationData subBuilder = new global::DeepL.Pb.Analytics.Windows.DocumentTranslationData();
            if (additionalDataCase_ == AdditionalDataOneofCase.DocumentTranslationData) {
              subBuilder.MergeFrom(DocumentTranslationData);
            }
            input.ReadMessage(subBuilder);
            DocumentTranslationData = subBuilder;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply message with a result code and a detail string; apart from having no sub-messages or
  /// payload group, it follows the same pattern as the statistic record.
  /// </summary>
  internal sealed class Response : pb::IMessage<Response>, pb::IMessage {
    private static readonly pb::MessageParser<Response> _parser = new pb::MessageParser<Response>(() => new Response());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Response> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 8 in the descriptor's list of message types, right after the statistic record.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response(Response other) : this() {
      // Both fields are values that cannot be changed, so copying them directly is enough; only
      // the unknown fields need a separate clone.
      code_ = other.code_;
      invalidMessageDetails_ = other.invalidMessageDetails_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Response Clone() {
      return new Response(this);
    }

    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 1;
    private global::DeepL.Pb.Analytics.Windows.ResponseCode code_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::DeepL.Pb.Analytics.Windows.ResponseCode Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>Field number for the "invalid_message_details" field.</summary>
    public const int InvalidMessageDetailsFieldNumber = 2;
    /// <summary>
    /// Defaults to "" and the setter rejects null, which keeps the Length tests below safe.
    /// </summary>
    private string invalidMessageDetails_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InvalidMessageDetails {
      get { return invalidMessageDetails_; }
      set {
        invalidMessageDetails_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Response);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Response other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the code and the detail text by value, then the unknown fields.
      if (Code != other.Code) return false;
      if (InvalidMessageDetails != other.InvalidMessageDetails) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values add nothing to the hash, in line with how Equals and the writer treat them.
      if (Code != default(global::DeepL.Pb.Analytics.Windows.ResponseCode)) hash ^= Code.GetHashCode();
      if (InvalidMessageDetails.Length != 0) hash ^= InvalidMessageDetails.GetHashCode();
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
      // Uses tags 8 (field 1, varint) and 18 (field 2, length-delimited), each followed by its
      // value, and leaves out defaults.
      if (Code != default(global::DeepL.Pb.Analytics.Windows.ResponseCode)) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Code);
      }
      if (InvalidMessageDetails.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(InvalidMessageDetails);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For example, a code of 2 with details "bad" gives (1 + 1) + (1 + 1 + 3) = 7, matching what
      // WriteTo writes.
      if (Code != default(global::DeepL.Pb.Analytics.Windows.ResponseCode)) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Code);
      }
      if (InvalidMessageDetails.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InvalidMessageDetails);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Response other) {
      if (other == null) {
        return;
      }
      // As in the record, non-default values overwrite and defaults never clear what is already
      // there.
      if (other.Code != default(global::DeepL.Pb.Analytics.Windows.ResponseCode)) {
        Code = other.Code;
      }
      if (other.InvalidMessageDetails.Length != 0) {
        InvalidMessageDetails = other.InvalidMessageDetails;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, sending each unrecognised tag to the unknown-field set.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // An unknown code number is stored as an undefined enum value rather than causing an
            // error.
            Code = (global::DeepL.Pb.Analytics.Windows.ResponseCode) input.ReadEnum();
            break;
          }
          case 18: {
            InvalidMessageDetails = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion


}

#endregion Designer generated code
