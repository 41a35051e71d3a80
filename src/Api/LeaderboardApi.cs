/*
 * Turns each leaderboard call into a RestSharp request and maps the reply to an ApiResponse or an
 * exception. Every public method, sync or async, takes the same route. NewRequest, or
 * NewUpdateRequest for the PUT, fills the path template's URL segments and the non-null query
 * parameters. Send or SendAsync then executes the request on a RestClient made from the current
 * BasePath, and ToApiResponse runs ExceptionFactory before wrapping the status, headers and
 * deserialized data. The plain forms return only the Data of their WithHttpInfo twins, and both
 * settable properties are read again on every call, so changing them affects later requests.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Pelnerix.Leaderboard.Client;
using Pelnerix.Leaderboard.Model;
using RestSharp;

namespace Pelnerix.Leaderboard.Api
{
    /// <summary>
    /// Calls the leaderboard endpoints of the API over HTTP
    /// </summary>
    public class LeaderboardApi : ILeaderboardApi
    {
        /// <summary>
        /// The templates build on one another, so LeaderPath is
        /// leaderboards/{leaderboardId}/leaders/{leaderId} and NeighborhoodPath adds /neighborhood
        /// to it; the braced names must match the names passed to AddUrlSegment in NewRequest.
        /// </summary>
        private const string LeadersPath = "leaderboards/{leaderboardId}/leaders";
        private const string LeaderPath = LeadersPath + "/{leaderId}";
        private const string NeighborhoodPath = LeaderPath + "/neighborhood";

        /// <summary>
        /// Initializes a new instance of the <see cref="LeaderboardApi"/> class
        /// </summary>
        /// <param name="configuration">The settings to use; null gives new ones</param>
        public LeaderboardApi(Configuration configuration = null)
        {
            // A null argument gives a new Configuration, whose BasePath stays null until it is
            // set.
            Configuration = configuration ?? new Configuration();
            // Starts with the shared default factory, which throws ApiException for status 0 or
            // any status of 400 and above; callers may replace it, since ToApiResponse reads this
            // property on every response.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <inheritdoc />
        public Configuration Configuration { get; set; }

        /// <inheritdoc />
        public ExceptionFactory ExceptionFactory { get; set; }

        /// <inheritdoc />
        public string GetBasePath()
        {
            return Configuration.BasePath;
        }

        /// <inheritdoc />
        public Leader GetLeaderInfo(string leaderboardId, string leaderId)
        {
            // Data is read only after ToApiResponse has decided not to throw.
            return GetLeaderInfoWithHttpInfo(leaderboardId, leaderId).Data;
        }

        /// <inheritdoc />
        public ApiResponse<Leader> GetLeaderInfoWithHttpInfo(string leaderboardId, string leaderId)
        {
            return Send<Leader>("GetLeaderInfo", NewRequest(Method.GET, LeaderPath, leaderboardId, leaderId));
        }

        /// <inheritdoc />
        public LeadersRange GetLeaderNeighborhood(string leaderboardId, string leaderId, int? before = null, int? after = null)
        {
            return GetLeaderNeighborhoodWithHttpInfo(leaderboardId, leaderId, before, after).Data;
        }

        /// <inheritdoc />
        public ApiResponse<LeadersRange> GetLeaderNeighborhoodWithHttpInfo(string leaderboardId, string leaderId, int? before = null, int? after = null)
        {
            // before and after become query parameters only when they are not null, so before 1
            // with after null sends before=1 alone.
            return Send<LeadersRange>("GetLeaderNeighborhood", NewRequest(Method.GET, NeighborhoodPath, leaderboardId, leaderId, "before", before, "after", after));
        }

        /// <inheritdoc />
        public LeadersRange GetLeadersList(string leaderboardId, int? pageSize = null, int? pageIndex = null)
        {
            return GetLeadersListWithHttpInfo(leaderboardId, pageSize, pageIndex).Data;
        }

        /// <inheritdoc />
        public ApiResponse<LeadersRange> GetLeadersListWithHttpInfo(string leaderboardId, int? pageSize = null, int? pageIndex = null)
        {
            // The list path has no {leaderId}, so null is passed and NewRequest adds no leaderId
            // segment.
            return Send<LeadersRange>("GetLeadersList", NewRequest(Method.GET, LeadersPath, leaderboardId, null, "pageSize", pageSize, "pageIndex", pageIndex));
        }

        /// <inheritdoc />
        public Leader UpdateLeaderInfo(string leaderboardId, string leaderId, LeaderUpdate leaderUpdate)
        {
            return UpdateLeaderInfoWithHttpInfo(leaderboardId, leaderId, leaderUpdate).Data;
        }

        /// <inheritdoc />
        public ApiResponse<Leader> UpdateLeaderInfoWithHttpInfo(string leaderboardId, string leaderId, LeaderUpdate leaderUpdate)
        {
            return Send<Leader>("UpdateLeaderInfo", NewUpdateRequest(leaderboardId, leaderId, leaderUpdate));
        }

        /// <inheritdoc />
        public async Task<Leader> GetLeaderInfoAsync(string leaderboardId, string leaderId, CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context, so a caller that blocks on the task does not deadlock waiting for it.
            return (await GetLeaderInfoWithHttpInfoAsync(leaderboardId, leaderId, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public Task<ApiResponse<Leader>> GetLeaderInfoWithHttpInfoAsync(string leaderboardId, string leaderId, CancellationToken cancellationToken = default)
        {
            // The request is built synchronously here; only the sending is awaited, inside
            // SendAsync.
            return SendAsync<Leader>("GetLeaderInfo", NewRequest(Method.GET, LeaderPath, leaderboardId, leaderId), cancellationToken);
        }

        /// <inheritdoc />
        public async Task<LeadersRange> GetLeaderNeighborhoodAsync(string leaderboardId, string leaderId, int? before = null, int? after = null, CancellationToken cancellationToken = default)
        {
            return (await GetLeaderNeighborhoodWithHttpInfoAsync(leaderboardId, leaderId, before, after, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public Task<ApiResponse<LeadersRange>> GetLeaderNeighborhoodWithHttpInfoAsync(string leaderboardId, string leaderId, int? before = null, int? after = null, CancellationToken cancellationToken = default)
        {
            return SendAsync<LeadersRange>("GetLeaderNeighborhood", NewRequest(Method.GET, NeighborhoodPath, leaderboardId, leaderId, "before", before, "after", after), cancellationToken);
        }

        /// <inheritdoc />
        public async Task<LeadersRange> GetLeadersListAsync(string leaderboardId, int? pageSize = null, int? pageIndex = null, CancellationToken cancellationToken = default)
        {
            return (await GetLeadersListWithHttpInfoAsync(leaderboardId, pageSize, pageIndex, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public Task<ApiResponse<LeadersRange>> GetLeadersListWithHttpInfoAsync(string leaderboardId, int? pageSize = null, int? pageIndex = null, CancellationToken cancellationToken = default)
        {
            return SendAsync<LeadersRange>("GetLeadersList", NewRequest(Method.GET, LeadersPath, leaderboardId, null, "pageSize", pageSize, "pageIndex", pageIndex), cancellationToken);
        }

        /// <inheritdoc />
        public async Task<Leader> UpdateLeaderInfoAsync(string leaderboardId, string leaderId, LeaderUpdate leaderUpdate, CancellationToken cancellationToken = default)
        {
            return (await UpdateLeaderInfoWithHttpInfoAsync(leaderboardId, leaderId, leaderUpdate, cancellationToken).ConfigureAwait(false)).Data;
        }

        /// <inheritdoc />
        public Task<ApiResponse<Leader>> UpdateLeaderInfoWithHttpInfoAsync(string leaderboardId, string leaderId, LeaderUpdate leaderUpdate, CancellationToken cancellationToken = default)
        {
            return SendAsync<Leader>("UpdateLeaderInfo", NewUpdateRequest(leaderboardId, leaderId, leaderUpdate), cancellationToken);
        }

        // Builds a request for a path of the leaderboard, with the query parameters (name, value pairs) that are not null
        private static RestRequest NewRequest(Method method, string path, string leaderboardId, string leaderId, params object[] query)
        {
            // The path is a template, and the segments added below fill its {leaderboardId} and
            // {leaderId} placeholders.
            var request = new RestRequest(path, method);
            request.AddUrlSegment("leaderboardId", leaderboardId);
            // Only the leader paths contain {leaderId}, and the list calls pass null here.
            if (leaderId != null)
            {
                request.AddUrlSegment("leaderId", leaderId);
            }
            // query alternates names and values, so the loop steps by two: ("pageSize", 2,
            // "pageIndex", null) adds pageSize=2 only. Callers must pass whole pairs, since an odd
            // count reads past the end and throws IndexOutOfRangeException.
            for (var i = 0; i < query.Length; i += 2)
            {
                if (query[i + 1] != null)
                {
                    // Values are sent as their ToString text, so an int? holding 2 becomes "2".
                    request.AddQueryParameter((string)query[i], query[i + 1].ToString());
                }
            }
            return request;
        }

        // Builds the request that updates a leader, with the update as its JSON body
        private static RestRequest NewUpdateRequest(string leaderboardId, string leaderId, LeaderUpdate leaderUpdate)
        {
            // Reuses NewRequest with PUT on the single-leader path and no query parameters.
            var request = NewRequest(Method.PUT, LeaderPath, leaderboardId, leaderId);
            // The anonymous object gives the JSON body lower-case keys, name and score.
            // leaderUpdate must not be null, or this line throws NullReferenceException.
            request.AddJsonBody(new { name = leaderUpdate.Name, score = leaderUpdate.Score });
            return request;
        }

        // Sends a request and waits for its response
        private ApiResponse<T> Send<T>(string methodName, IRestRequest request) where T : new()
        {
            // A new RestClient is made for each call from GetBasePath(), so a changed
            // Configuration.BasePath applies to the next request. Execute<T> deserializes the body
            // into T, hence the new() constraint.
            return ToApiResponse(methodName, new RestClient(GetBasePath()).Execute<T>(request));
        }

        // Sends a request without blocking
        private async Task<ApiResponse<T>> SendAsync<T>(string methodName, IRestRequest request, CancellationToken cancellationToken) where T : new()
        {
            // The token goes to RestSharp, and the response then passes through the same
            // ToApiResponse as the synchronous path.
            return ToApiResponse(methodName, await new RestClient(GetBasePath()).ExecuteAsync<T>(request, cancellationToken).ConfigureAwait(false));
        }

        // Throws what the ExceptionFactory makes of the response, else wraps its data
        private ApiResponse<T> ToApiResponse<T>(string methodName, IRestResponse<T> response)
        {
            // The factory sees every response, success or not, and any non-null result is thrown
            // instead of returned. With the default factory, a 404 becomes ApiException(404, ...)
            // and a connection that never answered becomes status 0.
            var exception = ExceptionFactory(methodName, response);
            if (exception != null)
            {
                throw exception;
            }
            // The status enum is cast to its numeric HTTP code, and each header value is turned
            // into text with ToString.
            return new ApiResponse<T>((int)response.StatusCode, response.Headers.ToDictionary(h => h.Name, h => h.Value.ToString()), response.Data);
        }
    }
}
