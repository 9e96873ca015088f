#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AudioConnect.Ipc.Messages {

  /// <summary>Holder for reflection information generated from audioconnect/messages/ipc_messages.proto</summary>
  public static class IpcMessagesReflection {

    #region Descriptor
    /// <summary>File descriptor for audioconnect/messages/ipc_messages.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read of this getter triggers the static constructor, so the descriptor is always
      // built before it is returned. If that constructor throws, every later access to this class
      // fails with a TypeInitializationException instead of returning a partly built descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor assigns this field and no other shown code writes to it, so after
    /// type initialization it holds one shared descriptor for the life of the application domain.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this static constructor once, before the first access to any static member,
    /// and type initialization is serialized by the runtime, so concurrent first reads of
    /// Descriptor cannot observe a null field.
    /// </summary>
    static IpcMessagesReflection() {
      // The quoted chunks are only a line-wrapped form of one base64 payload: they must be joined
      // in their exact order before decoding. Any change to a single character can make
      // Convert.FromBase64String throw a FormatException or yield bytes that no longer describe
      // the schema.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CihhdWRpb2Nvbm5lY3QvbWVzc2FnZXMvaXBjX21lc3NhZ2VzLnByb3RvEhlh",
            "dWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzGhthdWRpb2Nvbm5lY3QvbWVzc2Fn",
            "ZXMucHJvdG8i0wMKEUlwY0JhY2tlbmRNZXNzYWdlEl0KFmJhY2tlbmRfcmVh",
            "ZHlfcmVzcG9uc2UYASABKAsyOy5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2Vz",
            "LklwY0lzQmFja2VuZFJlYWR5UmVzcG9uc2VNZXNzYWdlSAASTAoOc291cmNl",
            "X2RldmljZXMYAiABKAsyMi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklw",
            "Y1NvdXJjZURldmljZXNNZXNzYWdlSAASTwoMbmV0d29ya19pbmZvGAMgASgL",
            "MjcuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNOZXR3b3JrSW5mb0No",
            "YW5nZWRNZXNzYWdlSAASXwoYd2luZG93c19zdGFydHVwX3Jlc3BvbnNlGAQg",
            "ASgLMjsuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNXaW5kb3dzU3Rh",
            "cnR1cFJlc3BvbnNlTWVzc2FnZUgAElQKFnF1ZXJ5X2RyaXZlcnNfcmVzcG9u",
            "c2UYBSABKAsyMi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklwY1F1ZXJ5",
            "RHJpdmVyc1Jlc3BvbnNlSABCCQoHbWVzc2FnZSK1BgoNSXBjSnZtTWVzc2Fn",
            "ZRJbChViYWNrZW5kX3JlYWR5X3JlcXVlc3QYAyABKAsyOi5hdWRpb2Nvbm5l",
            "Y3QuaXBjLm1lc3NhZ2VzLklwY0lzQmFja2VuZFJlYWR5UmVxdWVzdE1lc3Nh",
            "Z2VIABIzCgptZWRpYV9rZXlzGAQgASgLMh0uYXVkaW9jb25uZWN0Lk1lZGlh",
            "S2V5TWVzc2FnZUgAEl0KF3dpbmRvd3Nfc3RhcnR1cF9yZXF1ZXN0GAUgASgL",
            "MjouYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNXaW5kb3dzU3RhcnR1",
            "cFJlcXVlc3RNZXNzYWdlSAASXQoXZGlzYWJsZV93aW5kb3dzX3N0YXJ0dXAY",
            "BiABKAsyOi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklwY0Rpc2FibGVX",
            "aW5kb3dzU3RhcnR1cE1lc3NhZ2VIABJbChZlbmFibGVfd2luZG93c19zdGFy",
            "dHVwGAcgASgLMjkuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNFbmFi",
            "bGVXaW5kb3dzU3RhcnR1cE1lc3NhZ2VIABJbChZlbmFibGVfZXJyb3JfcmVw",
            "b3J0aW5nGAggASgLMjkuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdlcy5JcGNF",
            "bmFibGVFcnJvclJlcG9ydGluZ01lc3NhZ2VIABJcChdkaXNhYmxlX2Vycm9y",
            "X3JlcG9ydGluZxgJIAEoCzI5LmF1ZGlvY29ubmVjdC5pcGMubWVzc2FnZXMu",
            "SXBjRGlzYWJsZUVycm9yUmVwb3J0ZXJNZXNzYWdlSAASUgoVcXVlcnlfZHJp",
            "dmVyc19yZXF1ZXN0GAogASgLMjEuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdl",
            "cy5JcGNRdWVyeURyaXZlcnNSZXF1ZXN0SAASXQoXY2hhbmdlX3Byb2Nlc3Nf",
            "cHJpb3JpdHkYCyABKAsyOi5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklw",
            "Y0NoYW5nZVByb2Nlc3NQcmlvcml0eU1lc3NhZ2VIAEIJCgdtZXNzYWdlIiEK",
            "H0lwY0lzQmFja2VuZFJlYWR5UmVxdWVzdE1lc3NhZ2UiIgogSXBjSXNCYWNr",
            "ZW5kUmVhZHlSZXNwb25zZU1lc3NhZ2UiVgogSXBjV2luZG93c1N0YXJ0dXBS",
            "ZXNwb25zZU1lc3NhZ2USEwoLaXNfc3RhcnRpbmcYASABKAgSHQoVaXNfc3Rh",
            "cnRpbmdfbWluaW1pemVkGAIgASgIIi8KH0lwY1dpbmRvd3NTdGFydHVwUmVx",
            "dWVzdE1lc3NhZ2USDAoEcGF0aBgBIAEoCSIvCh9JcGNEaXNhYmxlV2luZG93",
            "c1N0YXJ0dXBNZXNzYWdlEgwKBHBhdGgYASABKAkiRwoeSXBjRW5hYmxlV2lu",
            "ZG93c1N0YXJ0dXBNZXNzYWdlEgwKBHBhdGgYASABKAkSFwoPc3RhcnRfbWlu",
            "aW1pemVkGAIgASgIIk0KHklwY0VuYWJsZUVycm9yUmVwb3J0aW5nTWVzc2Fn",
            "ZRIWCg5yYW5kb21fdXNlcl9pZBgBIAEoCRITCgthcHBfdmVyc2lvbhgCIAEo",
            "CSIgCh5JcGNEaXNhYmxlRXJyb3JSZXBvcnRlck1lc3NhZ2UiGAoWSXBjUXVl",
            "cnlEcml2ZXJzUmVxdWVzdCLfAQoXSXBjUXVlcnlEcml2ZXJzUmVzcG9uc2US",
            "EgoFZXJyb3IYASABKAlIAIgBARI+Cgt2aXJ0dWFsX21pYxgCIAEoCzIkLmF1",
            "ZGlvY29ubmVjdC5pcGMubWVzc2FnZXMuSXBjRHJpdmVySAGIAQESQgoPdmly",
            "dHVhbF9zcGVha2VyGAMgASgLMiQuYXVkaW9jb25uZWN0LmlwYy5tZXNzYWdl",
            "cy5JcGNEcml2ZXJIAogBAUIICgZfZXJyb3JCDgoMX3ZpcnR1YWxfbWljQhIK",
            "EF92aXJ0dWFsX3NwZWFrZXIiHAoJSXBjRHJpdmVyEg8KB3ZlcnNpb24YASAB",
            "KAkiHgocSXBjTmV0d29ya0luZm9DaGFuZ2VkTWVzc2FnZSJdChdJcGNTb3Vy",
            "Y2VEZXZpY2VzTWVzc2FnZRJCCg5zb3VyY2VfZGV2aWNlcxgBIAMoCzIqLmF1",
            "ZGlvY29ubmVjdC5pcGMubWVzc2FnZXMuSXBjU291cmNlRGV2aWNlIj4KH0lw",
            "Y0NoYW5nZVByb2Nlc3NQcmlvcml0eU1lc3NhZ2USGwoTc2hvdWxkX2JlX2lu",
            "Y3JlYXNlZBgBIAEoCCKDAgoPSXBjU291cmNlRGV2aWNlEgoKAmlkGAEgASgJ",
            "EkMKBHR5cGUYAiABKA4yNS5hdWRpb2Nvbm5lY3QuaXBjLm1lc3NhZ2VzLklw",
            "Y1NvdXJjZURldmljZS5EZXZpY2VUeXBlEgwKBG5hbWUYAyABKAkSEgoKaXNf",
            "ZGVmYXVsdBgEIAEoCBIYCgtzYW1wbGVfcmF0ZRgFIAEoBUgAiAEBEhoKDWNo",
            "YW5uZWxfY291bnQYBiABKAVIAYgBASIlCgpEZXZpY2VUeXBlEgoKBlJFTkRF",
            "UhAAEgsKB0NBUFRVUkUQAUIOCgxfc2FtcGxlX3JhdGVCEAoOX2NoYW5uZWxf",
            "Y291bnRCVQolY29tLmF6ZWZzdy5hdWRpb2Nvbm5lY3QuaXBjLmdlbmVyYXRl",
            "ZEIJVHlwZVByb3RvSANQAaABAaoCGUF1ZGlvQ29ubmVjdC5JcGMuTWVzc2Fn",
            "ZXNiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves type references through the dependency
      // array, which is why the network messages descriptor is passed in and gets built first. The
      // message entries are paired with the messages in the descriptor by position, so their order
      // must not change. Entries with null property names describe empty messages that carry
      // meaning only by which envelope case is set. In IpcQueryDriversResponse and
      // IpcSourceDevice, each optional field has its own oneof of the same name, the proto3
      // optional form, so each field records whether it was set. IpcSourceDevice also registers
      // its nested DeviceType enum.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::AudioConnect.Network.MessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcBackendMessage), global::AudioConnect.Ipc.Messages.IpcBackendMessage.Parser, new[]{ "BackendReadyResponse", "SourceDevices", "NetworkInfo", "WindowsStartupResponse", "QueryDriversResponse" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcJvmMessage), global::AudioConnect.Ipc.Messages.IpcJvmMessage.Parser, new[]{ "BackendReadyRequest", "MediaKeys", "WindowsStartupRequest", "DisableWindowsStartup", "EnableWindowsStartup", "EnableErrorReporting", "DisableErrorReporting", "QueryDriversRequest", "ChangeProcessPriority" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcIsBackendReadyRequestMessage), global::AudioConnect.Ipc.Messages.IpcIsBackendReadyRequestMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcIsBackendReadyResponseMessage), global::AudioConnect.Ipc.Messages.IpcIsBackendReadyResponseMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcWindowsStartupResponseMessage), global::AudioConnect.Ipc.Messages.IpcWindowsStartupResponseMessage.Parser, new[]{ "IsStarting", "IsStartingMinimized" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcWindowsStartupRequestMessage), global::AudioConnect.Ipc.Messages.IpcWindowsStartupRequestMessage.Parser, new[]{ "Path" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcDisableWindowsStartupMessage), global::AudioConnect.Ipc.Messages.IpcDisableWindowsStartupMessage.Parser, new[]{ "Path" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcEnableWindowsStartupMessage), global::AudioConnect.Ipc.Messages.IpcEnableWindowsStartupMessage.Parser, new[]{ "Path", "StartMinimized" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcEnableErrorReportingMessage), global::AudioConnect.Ipc.Messages.IpcEnableErrorReportingMessage.Parser, new[]{ "RandomUserId", "AppVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcDisableErrorReporterMessage), global::AudioConnect.Ipc.Messages.IpcDisableErrorReporterMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcQueryDriversRequest), global::AudioConnect.Ipc.Messages.IpcQueryDriversRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcQueryDriversResponse), global::AudioConnect.Ipc.Messages.IpcQueryDriversResponse.Parser, new[]{ "Error", "VirtualMic", "VirtualSpeaker" }, new[]{ "Error", "VirtualMic", "VirtualSpeaker" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcDriver), global::AudioConnect.Ipc.Messages.IpcDriver.Parser, new[]{ "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcNetworkInfoChangedMessage), global::AudioConnect.Ipc.Messages.IpcNetworkInfoChangedMessage.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcSourceDevicesMessage), global::AudioConnect.Ipc.Messages.IpcSourceDevicesMessage.Parser, new[]{ "SourceDevices" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcChangeProcessPriorityMessage), global::AudioConnect.Ipc.Messages.IpcChangeProcessPriorityMessage.Parser, new[]{ "ShouldBeIncreased" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Ipc.Messages.IpcSourceDevice), global::AudioConnect.Ipc.Messages.IpcSourceDevice.Parser, new[]{ "Id", "Type", "Name", "IsDefault", "SampleRate", "ChannelCount" }, new[]{ "SampleRate", "ChannelCount" }, new[] { typeof(global::AudioConnect.Ipc.Messages.IpcSourceDevice.Types.DeviceType) }, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
