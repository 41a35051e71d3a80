using System.Collections.Generic;

namespace Pelnerix.Leaderboard.Client
{
    /// <summary>
    /// The response of an API call, with its HTTP status and headers
    /// </summary>
    /// <typeparam name="T">The type of the data</typeparam>
    public class ApiResponse<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiResponse{T}"/> class
        /// </summary>
        /// <param name="statusCode">The HTTP status code</param>
        /// <param name="headers">The HTTP headers</param>
        /// <param name="data">The data of the response</param>
        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
        }

        /// <summary>
        /// Gets the HTTP status code
        /// </summary>
        public int StatusCode { get; }

        /// <summary>
        /// Gets the HTTP headers
        /// </summary>
        public IDictionary<string, string> Headers { get; }

        /// <summary>
        /// Gets the data of the response
        /// </summary>
        public T Data { get; }
    }
}
