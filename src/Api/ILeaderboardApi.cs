using System.Threading;
using System.Threading.Tasks;
using Pelnerix.Leaderboard.Client;
using Pelnerix.Leaderboard.Model;

namespace Pelnerix.Leaderboard.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILeaderboardApi : IApiAccessor
    {
        /// <summary>
        /// Returns the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <returns>Leader</returns>
        Leader GetLeaderInfo (string leaderboardId, string leaderId);

        /// <summary>
        /// Returns the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <returns>ApiResponse of Leader</returns>
        ApiResponse<Leader> GetLeaderInfoWithHttpInfo (string leaderboardId, string leaderId);

        /// <summary>
        /// Returns the members of the specified leaderboard around a specific member
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="before">The number of leaders to retrieve before the provided leader (optional)</param>
        /// <param name="after">The number of leaders to retrieve after the provided leader (optional)</param>
        /// <returns>LeadersRange</returns>
        LeadersRange GetLeaderNeighborhood (string leaderboardId, string leaderId, int? before = null, int? after = null);

        /// <summary>
        /// Returns the members of the specified leaderboard around a specific member
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="before">The number of leaders to retrieve before the provided leader (optional)</param>
        /// <param name="after">The number of leaders to retrieve after the provided leader (optional)</param>
        /// <returns>ApiResponse of LeadersRange</returns>
        ApiResponse<LeadersRange> GetLeaderNeighborhoodWithHttpInfo (string leaderboardId, string leaderId, int? before = null, int? after = null);
        /// <summary>
        /// Returns a list of leaders based on the specified parameters
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="pageSize">The maximum number of leaders per page (optional)</param>
        /// <param name="pageIndex">The index of the page starting at 0 (optional)</param>
        /// <returns>LeadersRange</returns>
        LeadersRange GetLeadersList (string leaderboardId, int? pageSize = null, int? pageIndex = null);

        /// <summary>
        /// Returns a list of leaders based on the specified parameters
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="pageSize">The maximum number of leaders per page (optional)</param>
        /// <param name="pageIndex">The index of the page starting at 0 (optional)</param>
        /// <returns>ApiResponse of LeadersRange</returns>
        ApiResponse<LeadersRange> GetLeadersListWithHttpInfo (string leaderboardId, int? pageSize = null, int? pageIndex = null);
        /// <summary>
        /// Updates the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="leaderUpdate"></param>
        /// <returns>Leader</returns>
        Leader UpdateLeaderInfo (string leaderboardId, string leaderId, LeaderUpdate leaderUpdate);

        /// <summary>
        /// Updates the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="leaderUpdate"></param>
        /// <returns>ApiResponse of Leader</returns>
        ApiResponse<Leader> UpdateLeaderInfoWithHttpInfo (string leaderboardId, string leaderId, LeaderUpdate leaderUpdate);
        /// <summary>
        /// Returns the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of Leader</returns>
        System.Threading.Tasks.Task<Leader> GetLeaderInfoAsync (string leaderboardId, string leaderId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of ApiResponse (Leader)</returns>
        System.Threading.Tasks.Task<ApiResponse<Leader>> GetLeaderInfoWithHttpInfoAsync (string leaderboardId, string leaderId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the members of the specified leaderboard around a specific member
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="before">The number of leaders to retrieve before the provided leader (optional)</param>
        /// <param name="after">The number of leaders to retrieve after the provided leader (optional)</param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of LeadersRange</returns>
        System.Threading.Tasks.Task<LeadersRange> GetLeaderNeighborhoodAsync (string leaderboardId, string leaderId, int? before = null, int? after = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the members of the specified leaderboard around a specific member
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="before">The number of leaders to retrieve before the provided leader (optional)</param>
        /// <param name="after">The number of leaders to retrieve after the provided leader (optional)</param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of ApiResponse (LeadersRange)</returns>
        System.Threading.Tasks.Task<ApiResponse<LeadersRange>> GetLeaderNeighborhoodWithHttpInfoAsync (string leaderboardId, string leaderId, int? before = null, int? after = null, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Returns a list of leaders based on the specified parameters
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="pageSize">The maximum number of leaders per page (optional)</param>
        /// <param name="pageIndex">The index of the page starting at 0 (optional)</param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of LeadersRange</returns>
        System.Threading.Tasks.Task<LeadersRange> GetLeadersListAsync (string leaderboardId, int? pageSize = null, int? pageIndex = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a list of leaders based on the specified parameters
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="pageSize">The maximum number of leaders per page (optional)</param>
        /// <param name="pageIndex">The index of the page starting at 0 (optional)</param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of ApiResponse (LeadersRange)</returns>
        System.Threading.Tasks.Task<ApiResponse<LeadersRange>> GetLeadersListWithHttpInfoAsync (string leaderboardId, int? pageSize = null, int? pageIndex = null, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Updates the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="leaderUpdate"></param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of Leader</returns>
        System.Threading.Tasks.Task<Leader> UpdateLeaderInfoAsync (string leaderboardId, string leaderId, LeaderUpdate leaderUpdate, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Updates the data of the specified leader
        /// </summary>
        /// <exception cref="Pelnerix.Leaderboard.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="leaderboardId">The id of the leaderboard</param>
        /// <param name="leaderId">The id of the leader</param>
        /// <param name="leaderUpdate"></param>
        /// <param name="cancellationToken">Token to cancel the request (optional)</param>
        /// <returns>Task of ApiResponse (Leader)</returns>
        System.Threading.Tasks.Task<ApiResponse<Leader>> UpdateLeaderInfoWithHttpInfoAsync (string leaderboardId, string leaderId, LeaderUpdate leaderUpdate, CancellationToken cancellationToken = default(CancellationToken));
    }
}
