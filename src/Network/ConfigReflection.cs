/*
 * Builds the protobuf file descriptor for the AudioConnect configuration messages once per process
 * and exposes it through Descriptor. The static constructor decodes an embedded Base64 literal
 * into bytes. It passes them to FileDescriptor.FromGeneratedCode along with a table that binds
 * each message in the descriptor to its C# class, its parser and its property names. Protobuf
 * reflection over these messages depends on that binding. The class keeps no state apart from the
 * finished descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace AudioConnect.Network
{
    /// <summary>
    /// All state lives in the static descriptor field, and the static constructor fills it before
    /// any member can be read.
    /// </summary>
    public static class ConfigReflection
    {
        #region Descriptor
        /// <summary>
        /// Reading this triggers the static constructor on first use, so the value it returns is
        /// never null. If building the descriptor fails, the read throws instead.
        /// </summary>
        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        /// <summary>
        /// Written once by the static constructor and only read afterwards. The CLR runs a static
        /// constructor once and blocks other threads until it finishes, so no locking is needed.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// Runs before the first use of the class. If anything here throws, every later access to
        /// ConfigReflection fails with a TypeInitializationException that wraps the original error,
        /// and the messages bound below cannot be reflected over.
        /// </summary>
        static ConfigReflection()
        {
            // The pieces are joined before decoding, so rewrapping the literal is harmless as long
            // as no character is added, dropped or reordered. A malformed literal makes
            // Convert.FromBase64String throw a FormatException.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                "ChlhdWRpb2Nvbm5lY3QvY29uZmlnLnByb3RvEgxhdWRpb2Nvbm5lY3QiOwoW"
                + "UHJvdG9SdW50aW1lUHJvcGVydGllcxIMCgRuYW1lGAEgASgJEhMKC2lzX21v"
                + "YmlsZV9wGAIgASgIIuMBChFQcm90b1NlcnZlckNvbmZpZxIQCgRuYW1lGAEg"
                + "ASgJQgIYARIPCgd2ZXJzaW9uGAIgASgJEjwKEG9wZXJhdGluZ19zeXN0ZW0Y"
                + "BSABKA4yIi5hdWRpb2Nvbm5lY3QuUHJvdG9PcGVyYXRpbmdTeXN0ZW0SIAoY"
                + "b3BlcmF0aW5nX3N5c3RlbV92ZXJzaW9uGAMgASgJEj8KEWluaXRpYWxQcm9w"
                + "ZXJ0aWVzGAcgASgLMiQuYXVkaW9jb25uZWN0LlByb3RvUnVudGltZVByb3Bl"
                + "cnRpZXNKBAgEEAVKBAgGEAci0AMKEVByb3RvQ2xpZW50Q29uZmlnEhAKBG5h"
                + "bWUYASABKAlCAhgBEhMKC2FwcF92ZXJzaW9uGAMgASgJEhwKFGZhbGxiYWNr"
                + "X3NhbXBsZV9yYXRlGAYgASgFEhUKDWZhbGxiYWNrX2JpdHMYByABKAUSGQoR"
                + "ZmFsbGJhY2tfY2hhbm5lbHMYCCABKAUSEwoLc2FtcGxlX3JhdGUYDSABKAUS"
                + "DAoEYml0cxgOIAEoBRIQCghjaGFubmVscxgPIAEoBRI3ChJyZXF1ZXN0ZWRf"
                + "ZmVhdHVyZXMYCSABKAsyGy5hdWRpb2Nvbm5lY3QuUHJvdG9GZWF0dXJlcxIX"
                + "Cgtpc19tb2JpbGVfcBgKIAEoCEICGAESIAoYb3BlcmF0aW5nX3N5c3RlbV92"
                + "ZXJzaW9uGBAgASgJEjwKEG9wZXJhdGluZ19zeXN0ZW0YESABKA4yIi5hdWRp"
                + "b2Nvbm5lY3QuUHJvdG9PcGVyYXRpbmdTeXN0ZW0SPwoRaW5pdGlhbFByb3Bl"
                + "cnRpZXMYEiABKAsyJC5hdWRpb2Nvbm5lY3QuUHJvdG9SdW50aW1lUHJvcGVy"
                + "dGllc0oECAIQA0oECAQQBUoECAUQBkoECAsQDEoECAwQDSLgAwoNUHJvdG9G"
                + "ZWF0dXJlcxI9Cg1tdWx0aV9wYXlsb2FkGAEgASgLMiYuYXVkaW9jb25uZWN0"
                + "LlByb3RvTXVsdGlQYXlMb2FkRmVhdHVyZRI5CgtzdHJlYW1fZGF0YRgCIAEo"
                + "CzIkLmF1ZGlvY29ubmVjdC5Qcm90b1N0cmVhbURhdGFGZWF0dXJlEjoKC2Nv"
                + "bXByZXNzaW9uGAMgASgLMiUuYXVkaW9jb25uZWN0LlByb3RvQ29tcHJlc3Np"
                + "b25GZWF0dXJlEjQKCG1lc3NhZ2VzGAQgASgLMiIuYXVkaW9jb25uZWN0LlBy"
                + "b3RvTWVzc2FnZXNGZWF0dXJlEkAKDnJldHJhbnNtaXNzaW9uGAUgASgLMigu"
                + "YXVkaW9jb25uZWN0LlByb3RvUmV0cmFuc21pc3Npb25GZWF0dXJlElcKG2Zv"
                + "cmNlZF9zZXJ2ZXJfYXVkaW9fb3B0aW9ucxgGIAEoCzIyLmF1ZGlvY29ubmVj"
                + "dC5Qcm90b0ZvcmNlZFNlcnZlckF1ZGlvT3B0aW9uc0ZlYXR1cmUSSAoTc2Vy"
                + "dmVyX2F1ZGlvX2NvbmZpZxgHIAEoCzIrLmF1ZGlvY29ubmVjdC5Qcm90b1Nl"
                + "cnZlckF1ZGlvQ29uZmlnRmVhdHVyZSJyChhQcm90b011bHRpUGF5TG9hZEZl"
                + "YXR1cmUSEQoJYWN0aXZhdGVkGAEgASgIEhgKEG1heF9wYXlsb2FkX3NpemUY"
                + "AiABKAUSKQohbWF4X2VsYXBzZWRfdGltZV9iZXR3ZWVuX3BheWxvYWRzGAMg"
                + "ASgFIisKFlByb3RvU3RyZWFtRGF0YUZlYXR1cmUSEQoJYWN0aXZhdGVkGAEg"
                + "ASgIIj0KF1Byb3RvQ29tcHJlc3Npb25GZWF0dXJlEhEKCWFjdGl2YXRlZBgB"
                + "IAEoCBIPCgdiaXRyYXRlGAIgASgFIikKFFByb3RvTWVzc2FnZXNGZWF0dXJl"
                + "EhEKCWFjdGl2YXRlZBgBIAEoCCIvChpQcm90b1JldHJhbnNtaXNzaW9uRmVh"
                + "dHVyZRIRCglhY3RpdmF0ZWQYASABKAgiOQokUHJvdG9Gb3JjZWRTZXJ2ZXJB"
                + "dWRpb09wdGlvbnNGZWF0dXJlEhEKCWFjdGl2YXRlZBgBIAEoCCIyCh1Qcm90"
                + "b1NlcnZlckF1ZGlvQ29uZmlnRmVhdHVyZRIRCglhY3RpdmF0ZWQYASABKAgi"
                + "sQEKHVByb3RvRm9yY2VkU2VydmVyQXVkaW9PcHRpb25zEhEKCWFjdGl2YXRl"
                + "ZBgBIAEoCBI8CgZidWZmZXIYAiABKAsyLC5hdWRpb2Nvbm5lY3QuUHJvdG9G"
                + "b3JjZWRTZXJ2ZXJCdWZmZXJPcHRpb25zEj8KC2NvbXByZXNzaW9uGAMgASgL"
                + "MiouYXVkaW9jb25uZWN0LlByb3RvRm9yY2VkU2VydmVyQ29tcHJlc3Npb24i"
                + "QgoeUHJvdG9Gb3JjZWRTZXJ2ZXJCdWZmZXJPcHRpb25zEg8KB21pbmltdW0Y"
                + "ASABKAUSDwoHbWF4aW11bRgCIAEoBSJCChxQcm90b0ZvcmNlZFNlcnZlckNv"
                + "bXByZXNzaW9uEhEKCWFjdGl2YXRlZBgBIAEoCBIPCgdiaXRyYXRlGAIgASgF"
                + "Km0KFFByb3RvT3BlcmF0aW5nU3lzdGVtEgsKB1VOS05PV04QABILCgdXSU5E"
                + "T1dTEAESCQoFTElOVVgQAhIKCgZNQUNfT1MQAxIHCgNJT1MQBBILCgdBTkRS"
                + "T0lEEAUSDgoKQU5EUk9JRF9UVhAGQlEKJmNvbS5hemVmc3cuYXVkaW9jb25u"
                + "ZWN0Lm5ldHdvcmsuY29uZmlnQglUeXBlUHJvdG9IA1ABoAEBqgIUQXVkaW9D"
                + "b25uZWN0Lk5ldHdvcmtiBnByb3RvMw==");
            // The empty array means this descriptor depends on no other protobuf file. The table
            // names one enum, ProtoOperatingSystem, then one entry per message with its class,
            // static Parser and property names. The library pairs entries with descriptor
            // declarations by position, so reordering either side breaks the binding. The four
            // nulls per entry mean no oneofs, nested enums, extensions or nested messages.
            // ProtoClientConfig maps the most properties, thirteen, and each of the seven feature
            // classes after ProtoFeatures lists Activated first.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[] { },
                new pbr::GeneratedClrTypeInfo(new[] { typeof(global::AudioConnect.Network.ProtoOperatingSystem), }, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoRuntimeProperties), global::AudioConnect.Network.ProtoRuntimeProperties.Parser, new[]{ "Name", "IsMobileP" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoServerConfig), global::AudioConnect.Network.ProtoServerConfig.Parser, new[]{ "Name", "Version", "OperatingSystem", "OperatingSystemVersion", "InitialProperties" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoClientConfig), global::AudioConnect.Network.ProtoClientConfig.Parser, new[]{ "Name", "AppVersion", "FallbackSampleRate", "FallbackBits", "FallbackChannels", "SampleRate", "Bits", "Channels", "RequestedFeatures", "IsMobileP", "OperatingSystemVersion", "OperatingSystem", "InitialProperties" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoFeatures), global::AudioConnect.Network.ProtoFeatures.Parser, new[]{ "MultiPayload", "StreamData", "Compression", "Messages", "Retransmission", "ForcedServerAudioOptions", "ServerAudioConfig" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoMultiPayLoadFeature), global::AudioConnect.Network.ProtoMultiPayLoadFeature.Parser, new[]{ "Activated", "MaxPayloadSize", "MaxElapsedTimeBetweenPayloads" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoStreamDataFeature), global::AudioConnect.Network.ProtoStreamDataFeature.Parser, new[]{ "Activated" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoCompressionFeature), global::AudioConnect.Network.ProtoCompressionFeature.Parser, new[]{ "Activated", "Bitrate" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoMessagesFeature), global::AudioConnect.Network.ProtoMessagesFeature.Parser, new[]{ "Activated" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoRetransmissionFeature), global::AudioConnect.Network.ProtoRetransmissionFeature.Parser, new[]{ "Activated" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerAudioOptionsFeature), global::AudioConnect.Network.ProtoForcedServerAudioOptionsFeature.Parser, new[]{ "Activated" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoServerAudioConfigFeature), global::AudioConnect.Network.ProtoServerAudioConfigFeature.Parser, new[]{ "Activated" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerAudioOptions), global::AudioConnect.Network.ProtoForcedServerAudioOptions.Parser, new[]{ "Activated", "Buffer", "Compression" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerBufferOptions), global::AudioConnect.Network.ProtoForcedServerBufferOptions.Parser, new[]{ "Minimum", "Maximum" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AudioConnect.Network.ProtoForcedServerCompression), global::AudioConnect.Network.ProtoForcedServerCompression.Parser, new[]{ "Activated", "Bitrate" }, null, null, null, null)
                }));
        }
        #endregion
    }
}
#endregion Designer generated code
