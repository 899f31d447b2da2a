/*
 * Client-side gRPC bindings for a document translation service. Each message type gets a
 * marshaller that turns protobuf messages into bytes and back, and each remote operation gets a
 * Method descriptor that pairs its name and call kind with those marshallers. The nested client
 * exposes every operation twice: one overload takes loose headers, deadline and cancellation
 * token, packs them and forwards to the CallOptions overload, which hands the matching descriptor
 * to the CallInvoker. Static fields initialize in textual order, so the marshallers must stay
 * above the descriptors that read them, or the descriptors would capture null.
 */
#pragma warning disable 0612, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace DeepL.PB.DocumentTranslation {
  /// <summary>
  /// Document translation service
  /// </summary>
  internal static class DocumentTranslationService
  {
    /// <summary>
    /// Fully qualified protobuf service name. gRPC joins it with each method name into the request
    /// path, such as /deepl.pb.document_translation.DocumentTranslationService/GetQuotaInfo, so it
    /// must match the server's service definition exactly.
    /// </summary>
    static readonly string __ServiceName = "deepl.pb.document_translation.DocumentTranslationService";

    /// <summary>
    /// Serializes with ToByteArray and deserializes by passing the received bytes to the generated
    /// parser's ParseFrom. The same pattern repeats below, with one marshaller for each distinct
    /// message type.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest> __Marshaller_deepl_pb_document_translation_GetQuotaInfoRequest = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest.Parser.ParseFrom);
    /// <summary>
    /// Parses the single reply of the quota call.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse> __Marshaller_deepl_pb_document_translation_GetQuotaInfoResponse = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse.Parser.ParseFrom);
    /// <summary>
    /// Applied separately to each chunk written to the TranslateDocument request stream, so each
    /// chunk is a complete protobuf message on its own.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk> __Marshaller_deepl_pb_document_translation_TranslateDocumentRequestChunk = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk.Parser.ParseFrom);
    /// <summary>
    /// Parses the one reply that ends the client-streaming upload.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.TranslateDocumentResponse> __Marshaller_deepl_pb_document_translation_TranslateDocumentResponse = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.TranslateDocumentResponse.Parser.ParseFrom);
    /// <summary>
    /// Shared by three descriptors: status lookup, download and cancel all take this request type,
    /// so a change to this message affects all three.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey> __Marshaller_deepl_pb_document_translation_DocumentIdAndKey = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.DocumentIdAndKey.Parser.ParseFrom);
    /// <summary>
    /// Parses the reply of the single-document status call.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.TranslationStatus> __Marshaller_deepl_pb_document_translation_TranslationStatus = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.TranslationStatus.Parser.ParseFrom);
    /// <summary>
    /// Serializes the request of the batch status call.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest> __Marshaller_deepl_pb_document_translation_GetTranslationStatusesRequest = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest.Parser.ParseFrom);
    /// <summary>
    /// Parses the single reply of the batch status call.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse> __Marshaller_deepl_pb_document_translation_GetTranslationStatusesResponse = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse.Parser.ParseFrom);
    /// <summary>
    /// Applied to each message of the ReceiveTranslatedDocument response stream as it arrives.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk> __Marshaller_deepl_pb_document_translation_ReceiveTranslatedDocumentResponseChunk = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk.Parser.ParseFrom);
    /// <summary>
    /// Parses the reply of the cancel call.
    /// </summary>
    static readonly grpc::Marshaller<global::DeepL.PB.DocumentTranslation.CancelTranslationResponse> __Marshaller_deepl_pb_document_translation_CancelTranslationResponse = grpc::Marshallers.Create(arg => global::Google.Protobuf.MessageExtensions.ToByteArray(arg), global::DeepL.PB.DocumentTranslation.CancelTranslationResponse.Parser.ParseFrom);

    /// <summary>
    /// Unary: one request message yields one response message. Descriptors are static and
    /// immutable, so every client instance shares them.
    /// </summary>
    static readonly grpc::Method<global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest, global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse> __Method_GetQuotaInfo = new grpc::Method<global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest, global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetQuotaInfo",
        __Marshaller_deepl_pb_document_translation_GetQuotaInfoRequest,
        __Marshaller_deepl_pb_document_translation_GetQuotaInfoResponse);

    /// <summary>
    /// Client streaming: the caller writes any number of request chunks, and the server answers
    /// with a single TranslateDocumentResponse.
    /// </summary>
    static readonly grpc::Method<global::DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk, global::DeepL.PB.DocumentTranslation.TranslateDocumentResponse> __Method_TranslateDocument = new grpc::Method<global::DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk, global::DeepL.PB.DocumentTranslation.TranslateDocumentResponse>(
        grpc::MethodType.ClientStreaming,
        __ServiceName,
        "TranslateDocument",
        __Marshaller_deepl_pb_document_translation_TranslateDocumentRequestChunk,
        __Marshaller_deepl_pb_document_translation_TranslateDocumentResponse);

    /// <summary>
    /// Unary status lookup. It reuses the DocumentIdAndKey marshaller that the download and cancel
    /// descriptors also use.
    /// </summary>
    static readonly grpc::Method<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey, global::DeepL.PB.DocumentTranslation.TranslationStatus> __Method_GetTranslationStatus = new grpc::Method<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey, global::DeepL.PB.DocumentTranslation.TranslationStatus>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetTranslationStatus",
        __Marshaller_deepl_pb_document_translation_DocumentIdAndKey,
        __Marshaller_deepl_pb_document_translation_TranslationStatus);

    /// <summary>
    /// Unary call like GetQuotaInfo that differs only in its message types. The reply arrives as
    /// one message, not as a stream.
    /// </summary>
    static readonly grpc::Method<global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest, global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse> __Method_GetTranslationStatuses = new grpc::Method<global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest, global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetTranslationStatuses",
        __Marshaller_deepl_pb_document_translation_GetTranslationStatusesRequest,
        __Marshaller_deepl_pb_document_translation_GetTranslationStatusesResponse);

    /// <summary>
    /// Server streaming: one DocumentIdAndKey request produces a sequence of response chunks, which
    /// the caller reads until the stream ends.
    /// </summary>
    static readonly grpc::Method<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey, global::DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk> __Method_ReceiveTranslatedDocument = new grpc::Method<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey, global::DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "ReceiveTranslatedDocument",
        __Marshaller_deepl_pb_document_translation_DocumentIdAndKey,
        __Marshaller_deepl_pb_document_translation_ReceiveTranslatedDocumentResponseChunk);

    /// <summary>
    /// Unary. The method name string must match the server's name, because gRPC servers answer
    /// unknown method names with an Unimplemented status.
    /// </summary>
    static readonly grpc::Method<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey, global::DeepL.PB.DocumentTranslation.CancelTranslationResponse> __Method_CancelTranslation = new grpc::Method<global::DeepL.PB.DocumentTranslation.DocumentIdAndKey, global::DeepL.PB.DocumentTranslation.CancelTranslationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CancelTranslation",
        __Marshaller_deepl_pb_document_translation_DocumentIdAndKey,
        __Marshaller_deepl_pb_document_translation_CancelTranslationResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 selects the first service declared in the generated file descriptor. This returns
      // this service only while it stays first in that file.
      get { return global::DeepL.PB.DocumentTranslation.DocumentTranslationServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for DocumentTranslationService</summary>
    public class DocumentTranslationServiceClient : grpc::ClientBase<DocumentTranslationServiceClient>
    {
      /// <summary>Creates a new client for DocumentTranslationService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public DocumentTranslationServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for DocumentTranslationService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public DocumentTranslationServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected DocumentTranslationServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected DocumentTranslationServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Get quota information.
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse GetQuotaInfo(global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the optional arguments into CallOptions and forwards to the overload below. Null
        // headers send no extra metadata, a null deadline sets no time limit, and the default
        // token never cancels.
        return GetQuotaInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get quota information.
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse GetQuotaInfo(global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response arrives. A failed call surfaces as an
        // RpcException carrying the status. The null host lets the channel use its own target.
        return CallInvoker.BlockingUnaryCall(__Method_GetQuotaInfo, null, options, request);
      }
      /// <summary>
      /// Get quota information.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse> GetQuotaInfoAsync(global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the arguments in the same way as the blocking overload, but the resulting call
        // returns without waiting.
        return GetQuotaInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get quota information.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.GetQuotaInfoResponse> GetQuotaInfoAsync(global::DeepL.PB.DocumentTranslation.GetQuotaInfoRequest request, grpc::CallOptions options)
      {
        // Starts the call and returns at once. The caller awaits ResponseAsync for the message and
        // disposes the returned call object when it is done, to release the call's resources.
        return CallInvoker.AsyncUnaryCall(__Method_GetQuotaInfo, null, options, request);
      }
      /// <summary>
      /// Translate a document
      /// </summary>
      public virtual grpc::AsyncClientStreamingCall<global::DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk, global::DeepL.PB.DocumentTranslation.TranslateDocumentResponse> TranslateDocument(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Takes no request argument, because the messages are written later through the returned
        // call's RequestStream.
        return TranslateDocument(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Translate a document
      /// </summary>
      public virtual grpc::AsyncClientStreamingCall<global::DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk, global::DeepL.PB.DocumentTranslation.TranslateDocumentResponse> TranslateDocument(grpc::CallOptions options)
      {
        // Usual order: write each chunk to RequestStream, call CompleteAsync on it to signal that
        // no more chunks follow, then await ResponseAsync for the single reply.
        return CallInvoker.AsyncClientStreamingCall(__Method_TranslateDocument, null, options);
      }
      /// <summary>
      /// Check document translation status
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.TranslationStatus GetTranslationStatus(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Wraps the loose arguments and delegates. If the deadline passes before the reply
        // arrives, the call ends with a DeadlineExceeded status.
        return GetTranslationStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Check document translation status
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.TranslationStatus GetTranslationStatus(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::CallOptions options)
      {
        // Blocking call. The returned TranslationStatus is a new message parsed from the response
        // bytes.
        return CallInvoker.BlockingUnaryCall(__Method_GetTranslationStatus, null, options, request);
      }
      /// <summary>
      /// Check document translation status
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.TranslationStatus> GetTranslationStatusAsync(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Convenience overload. If the cancellation token fires during the call, the call ends
        // with a Cancelled status.
        return GetTranslationStatusAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Check document translation status
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.TranslationStatus> GetTranslationStatusAsync(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::CallOptions options)
      {
        // Returns before the reply arrives, so repeated status checks can be awaited without
        // holding a thread.
        return CallInvoker.AsyncUnaryCall(__Method_GetTranslationStatus, null, options, request);
      }
      /// <summary>
      /// Check status of multiple document translations
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse GetTranslationStatuses(global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Forwards to the CallOptions overload, like every other convenience method here.
        return GetTranslationStatuses(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Check status of multiple document translations
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse GetTranslationStatuses(global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest request, grpc::CallOptions options)
      {
        // Blocking unary call. The whole reply is parsed into one message before the method
        // returns.
        return CallInvoker.BlockingUnaryCall(__Method_GetTranslationStatuses, null, options, request);
      }
      /// <summary>
      /// Check status of multiple document translations
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse> GetTranslationStatusesAsync(global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the arguments in the same way as the other async overloads.
        return GetTranslationStatusesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Check status of multiple document translations
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.GetTranslationStatusesResponse> GetTranslationStatusesAsync(global::DeepL.PB.DocumentTranslation.GetTranslationStatusesRequest request, grpc::CallOptions options)
      {
        // Asynchronous form. If needed, ResponseHeadersAsync exposes the server's headers
        // separately from the response message.
        return CallInvoker.AsyncUnaryCall(__Method_GetTranslationStatuses, null, options, request);
      }
      /// <summary>
      /// Receive a translated document
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk> ReceiveTranslatedDocument(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the options and forwards. The deadline applies to the whole stream, not to each
        // chunk, so a long download must fit inside it.
        return ReceiveTranslatedDocument(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Receive a translated document
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk> ReceiveTranslatedDocument(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::CallOptions options)
      {
        // Sends the single request at once. The caller loops over ResponseStream with MoveNext and
        // Current until MoveNext returns false, which means the stream has ended.
        return CallInvoker.AsyncServerStreamingCall(__Method_ReceiveTranslatedDocument, null, options, request);
      }
      /// <summary>
      /// Cancel document translation
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.CancelTranslationResponse CancelTranslation(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Forwards like the other convenience overloads.
        return CancelTranslation(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Cancel document translation
      /// </summary>
      public virtual global::DeepL.PB.DocumentTranslation.CancelTranslationResponse CancelTranslation(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::CallOptions options)
      {
        // Blocking cancel request. It takes the same DocumentIdAndKey type, so the message used
        // for status checks and downloads can be passed here unchanged.
        return CallInvoker.BlockingUnaryCall(__Method_CancelTranslation, null, options, request);
      }
      /// <summary>
      /// Cancel document translation
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.CancelTranslationResponse> CancelTranslationAsync(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Packs the optional arguments and forwards to the CallOptions overload.
        return CancelTranslationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Cancel document translation
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::DeepL.PB.DocumentTranslation.CancelTranslationResponse> CancelTranslationAsync(global::DeepL.PB.DocumentTranslation.DocumentIdAndKey request, grpc::CallOptions options)
      {
        // Returns without waiting. Await ResponseAsync to get the server's reply, or the
        // RpcException if the call fails.
        return CallInvoker.AsyncUnaryCall(__Method_CancelTranslation, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override DocumentTranslationServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this when it derives a reconfigured client, for example through
        // WithHost, so the override must return this concrete type.
        return new DocumentTranslationServiceClient(configuration);
      }
    }

  }
}
#endregion
