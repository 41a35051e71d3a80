using System;

namespace Pelnerix.Leaderboard.Client
{
    /// <summary>
    /// Creates the exception to throw for a failed API call.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, RestSharp.IRestResponse response);

    /// <summary>
    /// Represents a set of configuration settings
    /// </summary>
    public interface IApiAccessor
    {
        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        Configuration Configuration {get; set;}

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        String GetBasePath();

        /// <summary>
        /// Gets or sets the ExceptionFactory
        /// </summary>
        /// <value>An instance of ExceptionFactory</value>
        ExceptionFactory ExceptionFactory {get; set;}
    }
}
