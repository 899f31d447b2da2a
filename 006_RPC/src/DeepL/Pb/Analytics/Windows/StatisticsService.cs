#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DeepL.Pb.Analytics.Windows {
  /// <summary>gRPC service for pushing Windows statistics.</summary>
  internal static class StatisticsService
  {
    /// <summary>
    /// Full proto name of the service. Together with the method name it forms the call path, so it
    /// must match the server exactly.
    /// </summary>
    static readonly string __ServiceName = "deepl.pb.analytics.windows.StatisticsService";

    /// <summary>
    /// The marshallers convert messages to and from byte arrays using the generated Parser. A parse
    /// failure surfaces as an error on the call.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.Pb.Analytics.Windows.WindowsStatistic> __Marshaller_deepl_pb_analytics_windows_WindowsStatistic = grpc::Marshallers.Create<global::DeepL.Pb.Analytics.Windows.WindowsStatistic>(arg => pb::MessageExtensions.ToByteArray(arg), global::DeepL.Pb.Analytics.Windows.WindowsStatistic.Parser.ParseFrom);
    static readonly grpc::Marshaller<global::DeepL.Pb.Analytics.Windows.Response> __Marshaller_deepl_pb_analytics_windows_Response = grpc::Marshallers.Create<global::DeepL.Pb.Analytics.Windows.Response>(arg => pb::MessageExtensions.ToByteArray(arg), global::DeepL.Pb.Analytics.Windows.Response.Parser.ParseFrom);

    /// <summary>
    /// Unary: one WindowsStatistic in, one Response out.
    /// </summary>
    static readonly grpc::Method<global::DeepL.Pb.Analytics.Windows.WindowsStatistic, global::DeepL.Pb.Analytics.Windows.Response> __Method_Push = new grpc::Method<global::DeepL.Pb.Analytics.Windows.WindowsStatistic, global::DeepL.Pb.Analytics.Windows.Response>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Push",
        __Marshaller_deepl_pb_analytics_windows_WindowsStatistic,
        __Marshaller_deepl_pb_analytics_windows_Response);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // The file declares a single service, so it sits at index 0.
      get { return global::DeepL.Pb.Analytics.Windows.WindowsStatisticReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for StatisticsService</summary>
    public class StatisticsServiceClient : grpc::ClientBase<StatisticsServiceClient>
    {
      /// <summary>Creates a new client for StatisticsService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public StatisticsServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for StatisticsService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public StatisticsServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected StatisticsServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected StatisticsServiceClient(grpc::ClientBase.ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Saves a statistic message.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::DeepL.Pb.Analytics.Windows.Response Push(global::DeepL.Pb.Analytics.Windows.WindowsStatistic request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Wraps the loose arguments into CallOptions. A null deadline means the call has no time
        // limit.
        return Push(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Saves a statistic message.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::DeepL.Pb.Analytics.Windows.Response Push(global::DeepL.Pb.Analytics.Windows.WindowsStatistic request, grpc::CallOptions options)
      {
        // This blocks the calling thread until the server replies or the deadline or cancellation
        // ends the call. A failed call throws RpcException rather than returning a Response.
        return CallInvoker.BlockingUnaryCall(__Method_Push, null, options, request);
      }
      /// <summary>
      /// Saves a statistic message.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::DeepL.Pb.Analytics.Windows.Response> PushAsync(global::DeepL.Pb.Analytics.Windows.WindowsStatistic request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PushAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Saves a statistic message.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::DeepL.Pb.Analytics.Windows.Response> PushAsync(global::DeepL.Pb.Analytics.Windows.WindowsStatistic request, grpc::CallOptions options)
      {
        // Returns at once. The Response and any RpcException come through the returned call
        // object, which the caller should dispose after use.
        return CallInvoker.AsyncUnaryCall(__Method_Push, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override StatisticsServiceClient NewInstance(grpc::ClientBase.ClientBaseConfiguration configuration)
      {
        // Used by the base class when a configured copy is requested, for example through
        // WithHost.
        return new StatisticsServiceClient(configuration);
      }
    }
  }
}

#endregion Designer generated code
