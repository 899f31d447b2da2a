/*
 * Builds the multipart body for a file upload and owns every disposable object behind it, so
 * callers dispose one provider instead of the file stream, stream content and form content
 * separately. FileUploadRequest asks for a new provider for each upload, sending the file under
 * the form field "data" with its path as the file name.
 */
using Library.Url;
using RPC.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace RPC.Common
{
    public class FileUploadRequest : IDocumentUploadRequest
    {
        public FileUploadRequest(IUrl url, string fileName)
        {
            Url = url;
            FileName = fileName;
        }

        public IUrl Url { get; }

        public string FileName { get; }

        public IHttpContentProvider GetHttpContentProvider()
        {
            return HttpContentProvider.CreateFileUploadContentProvider("data", FileName);
        }
    }

    public class HttpContentProvider : IHttpContentProvider
    {
        private readonly IList<IDisposable> components;

        private HttpContentProvider()
        {
            components = new List<IDisposable>();
        }

        public HttpContent HttpContent { get; private set; }

        /// <summary>
        /// Inserting at the front keeps the list in reverse creation order, so Dispose releases the
        /// multipart content first, then the stream content, then the file stream it wraps.
        /// </summary>
        private T RegisterComponent<T>(T component)
            where T : IDisposable
        {
            components.Insert(0, component);
            return component;
        }

        public static HttpContentProvider CreateFileUploadContentProvider(string name, string fileName)
        {
            var content = new HttpContentProvider();
            var multiPartContent = new MultipartFormDataContent();
            try
            {
                var fileStream = content.RegisterComponent(File.OpenRead(fileName));
                var fileContent = content.RegisterComponent(new StreamContent(fileStream));
                multiPartContent.Add(fileContent, name: name, fileName: fileName);
                content.HttpContent = content.RegisterComponent(multiPartContent);
            }
            catch (Exception e)
            {
                // The multipart content is disposed directly because a failure before the last
                // registration leaves it outside the list; any cause, such as a missing file, is
                // rethrown as HttpContentException naming the file.
                multiPartContent.Dispose();
                content.Dispose();
                throw new Contracts.Exceptions.HttpContentException(e, fileName);
            }
            return content;
        }

        /// <summary>
        /// Clearing the list makes a second call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (components != null)
            {
                foreach (var c in components)
                {
                    c.Dispose();
                }
                components.Clear();
            }
        }
    }
}
