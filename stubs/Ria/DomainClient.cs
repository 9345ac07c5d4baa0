// Stand-in for the client framework's domain clients. HttpDomainClient speaks plain HTTP to the web site at
// RIA_SITE (default http://localhost:5000/); its flag for a secure endpoint is accepted and not acted on.
namespace System.Windows.Ria.Data
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Http;

    /// <summary>
    /// Carries a context's operations to its domain service.
    /// </summary>
    public abstract class DomainClient
    {
        /// <summary>
        /// Calls an operation of the service and returns its JSON answer.
        /// </summary>
        public abstract string Invoke(string operationName, IDictionary<string, object> parameters, bool hasSideEffects);
    }

    /// <summary>
    /// A domain client that calls the service over HTTP and keeps the cookies it sets.
    /// </summary>
    public sealed class HttpDomainClient : DomainClient
    {
        private readonly HttpClient httpClient = new HttpClient();
        private readonly Uri serviceUri;

        /// <summary>
        /// Creates a client for the service at the given URI, relative to the web site's address.
        /// </summary>
        public HttpDomainClient(Uri serviceUri) : this(serviceUri, false)
        {
        }

        /// <summary>
        /// Creates a client for the service at the given URI; usesHttps is not acted on.
        /// </summary>
        public HttpDomainClient(Uri serviceUri, bool usesHttps)
        {
            Uri site = new Uri(Environment.GetEnvironmentVariable("RIA_SITE") ?? "http://localhost:5000/");
            this.serviceUri = new Uri(site, serviceUri);
        }

        /// <summary>
        /// Sends the operation with its parameters in the query string, as a POST when it has side effects; throws when the call fails.
        /// </summary>
        public override string Invoke(string operationName, IDictionary<string, object> parameters, bool hasSideEffects)
        {
            IEnumerable<string> query = (parameters ?? new Dictionary<string, object>())
                .Where(parameter => parameter.Value != null)
                .Select(parameter => parameter.Key + "=" + Uri.EscapeDataString(Convert.ToString(parameter.Value, CultureInfo.InvariantCulture)));
            Uri uri = new Uri(this.serviceUri, operationName + "?" + string.Join("&", query));
            using HttpResponseMessage response = this.httpClient.Send(new HttpRequestMessage(hasSideEffects ? HttpMethod.Post : HttpMethod.Get, uri));
            response.EnsureSuccessStatusCode();
            using StreamReader reader = new StreamReader(response.Content.ReadAsStream());
            return reader.ReadToEnd();
        }
    }
}
