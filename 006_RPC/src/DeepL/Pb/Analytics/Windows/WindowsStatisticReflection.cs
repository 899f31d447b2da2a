/*
 * Builds, once per process, the Protocol Buffers file descriptor shared by the message classes in
 * this namespace and exposes it through Descriptor. The static constructor decodes Base64 text
 * into the serialized descriptor bytes. It passes those bytes to FileDescriptor.FromGeneratedCode
 * along with the enum types and, for each message type, its class, parser and property names. Each
 * message class's own Descriptor property takes its entry from this descriptor's MessageTypes by a
 * fixed index, so the order of the list here and the indexes used in those classes must stay
 * aligned. Reflection-based library features such as JsonFormatter, which the messages' ToString
 * calls, work through this mapping.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DeepL.Pb.Analytics.Windows {

  /// <summary>Holder for reflection information generated from windows_statistic.proto</summary>
  internal static class WindowsStatisticReflection {
    #region Descriptor
    /// <summary>File descriptor for windows_statistic.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first if it has not run yet, so callers
      // never see the field unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member of this class,
    /// including the access made through each message class's Descriptor property.
    /// </summary>
    static WindowsStatisticReflection() {
      // The pieces are joined into one Base64 string and decoded into the serialized descriptor
      // bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chd3aW5kb3dzX3N0YXRpc3RpYy5wcm90bxIaZGVlcGwucGIuYW5hbHl0aWNz",
            "LndpbmRvd3MiHQoKQ2xvc2VkRGF0YRIPCgdwcm9jZXNzGAEgASgJIm8KCk9w",
            "ZW5lZERhdGESOQoEZnJvbRgBIAEoDjIrLmRlZXBsLnBiLmFuYWx5dGljcy53",
            "aW5kb3dzLk9wZW5lZEV2ZW50RnJvbRIPCgdwcm9jZXNzGAIgASgJEhUKDXNo",
            "b3J0Y3V0X3RpbWUYAyABKAUiRQoXRG9jdW1lbnRUcmFuc2xhdGlvbkRhdGES",
            "EQoJZmlsZV90eXBlGAEgASgJEhcKD3RhcmdldF9sYW5ndWFnZRgDIAEoCSIl",
            "CgRTaXplEg0KBXdpZHRoGAEgASgNEg4KBmhlaWdodBgCIAEoDSJ/Cg9SZXNv",
            "bHV0aW9uSW5mb3MSNQoLc2NyZWVuX3NpemUYASABKAsyIC5kZWVwbC5wYi5h",
            "bmFseXRpY3Mud2luZG93cy5TaXplEjUKC3dpbmRvd19zaXplGAIgASgLMiAu",
            "ZGVlcGwucGIuYW5hbHl0aWNzLndpbmRvd3MuU2l6ZSKZAQoLQ2xpZW50SW5m",
            "b3MSGgoSaW50ZXJmYWNlX2xhbmd1YWdlGAEgASgJEhMKC2FwcF92ZXJzaW9u",
            "GAIgASgJEhIKCm9zX3ZlcnNpb24YAyABKAkSRQoQcmVzb2x1dGlvbl9pbmZv",
            "cxgEIAEoCzIrLmRlZXBsLnBiLmFuYWx5dGljcy53aW5kb3dzLlJlc29sdXRp",
            "b25JbmZvcyIdCglVc2VySW5mb3MSEAoIcHJvX3VzZXIYASABKAgiyAMKEFdp",
            "bmRvd3NTdGF0aXN0aWMSNQoIZXZlbnRfaWQYASABKA4yIy5kZWVwbC5wYi5h",
            "bmFseXRpY3Mud2luZG93cy5FdmVudElEEhMKC2luc3RhbmNlX2lkGAIgASgJ",
            "Ej0KDGNsaWVudF9pbmZvcxgKIAEoCzInLmRlZXBsLnBiLmFuYWx5dGljcy53",
            "aW5kb3dzLkNsaWVudEluZm9zEjkKCnVzZXJfaW5mb3MYCyABKAsyJS5kZWVw",
            "bC5wYi5hbmFseXRpY3Mud2luZG93cy5Vc2VySW5mb3MSPQoLb3BlbmVkX2Rh",
            "dGEYZSABKAsyJi5kZWVwbC5wYi5hbmFseXRpY3Mud2luZG93cy5PcGVuZWRE",
            "YXRhSAASQgoQY2xvc2VkX2Zhc3RfZGF0YRhmIAEoCzImLmRlZXBsLnBiLmFu",
            "YWx5dGljcy53aW5kb3dzLkNsb3NlZERhdGFIABJYChlkb2N1bWVudF90cmFu",
            "c2xhdGlvbl9kYXRhGGcgASgLMjMuZGVlcGwucGIuYW5hbHl0aWNzLndpbmRv",
            "d3MuRG9jdW1lbnRUcmFuc2xhdGlvbkRhdGFIAEIRCg9hZGRpdGlvbmFsX2Rh",
            "dGEiYwoIUmVzcG9uc2USNgoEY29kZRgBIAEoDjIoLmRlZXBsLnBiLmFuYWx5",
            "dGljcy53aW5kb3dzLlJlc3BvbnNlQ29kZRIfChdpbnZhbGlkX21lc3NhZ2Vf",
            "ZGV0YWlscxgCIAEoCSqcCAoHRXZlbnRJRBIYChRFVkVOVF9JRF9VTlNQRUNJ",
            "RklFRBAAEhYKEEVWRU5UX0lEX0lOU1RBTEwQoZwBEhQKDkVWRU5UX0lEX0xP",
            "R0lOEKKcARIUCg5FVkVOVF9JRF9TVEFSVBCjnAESFQoPRVZFTlRfSURfT1BF",
            "TkVEEKScARIaChRFVkVOVF9JRF9DTE9TRURfRkFTVBClnAESFQoPRVZFTlRf",
            "SURfSU5TRVJUEKacARITCg1FVkVOVF9JRF9DT1BZEKecARIVCg9FVkVOVF9J",
            "RF9QQVVTRUQQqJwBEiYKIEVWRU5UX0lEX1BPUFVQX1NFVFRJTkdfUFJPX0NM",
            "SUNLEKmcARIfChlFVkVOVF9JRF9TSE9SVENVVF9QUk9fQ1RBEKqcARITCg1F",
            "VkVOVF9JRF9RVUlUEKucARIYChJFVkVOVF9JRF9VTklOU1RBTEwQrJwBEjYK",
            "MEVWRU5UX0lEX0RPQ1VNRU5UX1RSQU5TTEFUSU9OX1BST19CQU5ORVJfQ0xJ",
            "Q0tFRBCtnAESQwo9RVZFTlRfSURfRE9DVU1FTlRfVFJBTlNMQVRJT05fRFJB",
            "R19BTkRfRFJPUF9BUkVBX0ZJTEVfRFJPUFBFRBCunAESMAoqRVZFTlRfSURf",
            "RE9DVU1FTlRfVFJBTlNMQVRJT05fT1BFTl9DTElDS0VEEK+cARIxCitFVkVO",
            "VF9JRF9ET0NVTUVOVF9UUkFOU0xBVElPTl9SRVRSWV9DTElDS0VEELCcARIy",
            "CixFVkVOVF9JRF9ET0NVTUVOVF9UUkFOU0xBVElPTl9DQU5DRUxfQ0xJQ0tF",
            "RBCxnAESMgosRVZFTlRfSURfRE9DVU1FTlRfVFJBTlNMQVRJT05fREVMRVRF",
            "X0NMSUNLRUQQspwBEjoKNEVWRU5UX0lEX0RPQ1VNRU5UX1RSQU5TTEFUSU9O",
            "X1VQR1JBREVfQkFOTkVSX0NMSUNLRUQQs5wBEkUKP0VWRU5UX0lEX0RPQ1VN",
            "RU5UX1RSQU5TTEFUSU9OX0xBTkdVQUdFX1NFTEVDVElPTl9DQU5DRUxfQ0xJ",
            "Q0tFRBC0nAESRwpBRVZFTlRfSURfRE9DVU1FTlRfVFJBTlNMQVRJT05fTEFO",
            "R1VBR0VfU0VMRUNUSU9OX0xBTkdVQUdFX0NMSUNLRUQQtZwBEjoKNEVWRU5U",
            "X0lEX0RPQ1VNRU5UX1RSQU5TTEFUSU9OX1RSQU5TTEFUSU9OX1NVQ0NFU1NG",
            "VUwQtpwBEjYKMEVWRU5UX0lEX0RPQ1VNRU5UX1RSQU5TTEFUSU9OX1RSQU5T",
            "TEFUSU9OX0ZBSUxFRBC3nAESOwo1RVZFTlRfSURfRE9DVU1FTlRfVFJBTlNM",
            "QVRJT05fVFJBTlNMQVRPUl9GSUxFX0RST1BQRUQQuJwBKpgBCg9PcGVuZWRF",
            "dmVudEZyb20SIQodT1BFTkVEX0VWRU5UX0ZST01fVU5TUEVDSUZJRUQQABIe",
            "ChpPUEVORURfRVZFTlRfRlJPTV9TSE9SVENVVBABEiIKHk9QRU5FRF9FVkVO",
            "VF9GUk9NX05PVElGSUNBVElPThACEh4KGk9QRU5FRF9FVkVOVF9GUk9NX0FQ",
            "UF9JQ09OEAMqowEKDFJlc3BvbnNlQ29kZRIdChlSRVNQT05TRV9DT0RFX1VO",
            "U1BFQ0lGSUVEEAASFAoQUkVTUE9OU0VfQ09ERV9PSxABEhcKE1JFU1BPTlNF",
            "X0NPREVfRVJST1IQAhIhCh1SRVNQT05TRV9DT0RFX0lOVkFMSURfTUVTU0FH",
            "RRADEiIKHlJFU1BPTlNFX0NPREVfT0tfV0lUSF9XQVJOSU5HUxAEMm8KEVN0",
            "YXRpc3RpY3NTZXJ2aWNlEloKBFB1c2gSLC5kZWVwbC5wYi5hbmFseXRpY3Mu",
            "d2luZG93cy5XaW5kb3dzU3RhdGlzdGljGiQuZGVlcGwucGIuYW5hbHl0aWNz",
            "LndpbmRvd3MuUmVzcG9uc2VCHaoCGkRlZXBMLlBiLkFuYWx5dGljcy5XaW5k",
            "b3dzYgZwcm90bzM="));
      // The empty array declares no dependency on other descriptor files. The three enum types and
      // the message entries are matched to the descriptor by position, which is why ClosedData,
      // OpenedData and DocumentTranslationData sit at indexes 0, 1 and 2. Each entry names its
      // properties in field order, and the WindowsStatistic entry also names the oneof
      // AdditionalData. Reading each Parser here starts that class's static initialisation, which
      // only builds a MessageParser and does not read this descriptor, so the two initialisers do
      // not wait on each other.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::DeepL.Pb.Analytics.Windows.EventID), typeof(global::DeepL.Pb.Analytics.Windows.OpenedEventFrom), typeof(global::DeepL.Pb.Analytics.Windows.ResponseCode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.ClosedData), global::DeepL.Pb.Analytics.Windows.ClosedData.Parser, new[]{ "Process" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.OpenedData), global::DeepL.Pb.Analytics.Windows.OpenedData.Parser, new[]{ "From", "Process", "ShortcutTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.DocumentTranslationData), global::DeepL.Pb.Analytics.Windows.DocumentTranslationData.Parser, new[]{ "FileType", "TargetLanguage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.Size), global::DeepL.Pb.Analytics.Windows.Size.Parser, new[]{ "Width", "Height" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.ResolutionInfos), global::DeepL.Pb.Analytics.Windows.ResolutionInfos.Parser, new[]{ "ScreenSize", "WindowSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.ClientInfos), global::DeepL.Pb.Analytics.Windows.ClientInfos.Parser, new[]{ "InterfaceLanguage", "AppVersion", "OsVersion", "ResolutionInfos" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.UserInfos), global::DeepL.Pb.Analytics.Windows.UserInfos.Parser, new[]{ "ProUser" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.WindowsStatistic), global::DeepL.Pb.Analytics.Windows.WindowsStatistic.Parser, new[]{ "EventId", "InstanceId", "ClientInfos", "UserInfos", "OpenedData", "ClosedFastData", "DocumentTranslationData" }, new[]{ "AdditionalData" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::DeepL.Pb.Analytics.Windows.Response), global::DeepL.Pb.Analytics.Windows.Response.Parser, new[]{ "Code", "InvalidMessageDetails" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
