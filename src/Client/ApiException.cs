using System;

namespace Pelnerix.Leaderboard.Client
{
    /// <summary>
    /// The exception thrown when an API call fails
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException"/> class
        /// </summary>
        /// <param name="errorCode">The HTTP status code, 0 when no answer came</param>
        /// <param name="message">The error message</param>
        /// <param name="errorContent">The content of the response</param>
        public ApiException(int errorCode, string message, string errorContent = null) : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
        }

        /// <summary>
        /// Gets the HTTP status code, 0 when no answer came
        /// </summary>
        public int ErrorCode { get; }

        /// <summary>
        /// Gets the content of the response
        /// </summary>
        public string ErrorContent { get; }
    }
}
