namespace Pelnerix.Leaderboard.Client
{
    /// <summary>
    /// The settings of the API client
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Creates an <see cref="ApiException"/> for a response with an error status or no answer, else null
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;
            if (status != 0 && status < 400)
            {
                return null;
            }
            var content = status == 0 ? response.ErrorMessage : response.Content;
            return new ApiException(status, "Error calling " + methodName + ": " + content, content);
        };

        /// <summary>
        /// Gets or sets the root URL of the server
        /// </summary>
        public string BasePath { get; set; }
    }
}
