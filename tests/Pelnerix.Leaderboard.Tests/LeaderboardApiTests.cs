/*
 * Exercises LeaderboardApi end to end against the in-memory LeaderboardServer. xUnit makes a new
 * class instance for each test and calls InitializeAsync before it and DisposeAsync after it.
 * InitializeAsync starts a fresh server on a free port and points the client at that server, so no
 * leaderboard data carries over between tests. Each test seeds leaders through UpdateLeaderInfo,
 * then checks ranks, paging, neighborhoods, the WithHttpInfo forms and the error paths.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Pelnerix.Leaderboard.Api;
using Pelnerix.Leaderboard.Client;
using Pelnerix.Leaderboard.Model;
using Xunit;

namespace Pelnerix.Leaderboard.Tests
{
    // Each test starts the leaderboard stand-in and calls it through LeaderboardApi.
    public class LeaderboardApiTests : IAsyncLifetime
    {
        private WebApplication server;
        private LeaderboardApi api;

        public async Task InitializeAsync()
        {
            // Port 0 lets the operating system pick a free port, and server.Urls gives the real
            // address only after StartAsync.
            server = LeaderboardServer.Create(new[] { "--urls", "http://127.0.0.1:0" });
            await server.StartAsync();
            api = new LeaderboardApi(new Configuration { BasePath = server.Urls.First() });
        }

        public Task DisposeAsync() => server.DisposeAsync().AsTask();

        /// <summary>
        /// Leaders get ids p0, p1, ... and names P0, P1, ... in argument order, all on the
        /// leaderboard "board".
        /// </summary>
        private void AddLeaders(params long[] scores)
        {
            for (var i = 0; i < scores.Length; i++)
            {
                api.UpdateLeaderInfo("board", "p" + i, new LeaderUpdate { Name = "P" + i, Score = scores[i] });
            }
        }

        [Fact]
        public void UpdatedLeaderIsReadBackWithItsRank()
        {
            AddLeaders(10, 20);
            // Only Score is set, so the name P0 must be kept, and 30 now beats p1's 20, which
            // gives rank 1.
            var updated = api.UpdateLeaderInfo("board", "p0", new LeaderUpdate { Score = 30 });
            Assert.Equal(("p0", "P0", 30L, 1), (updated.Id, updated.Name, updated.Score.Value, updated.Rank.Value));
            var other = api.GetLeaderInfo("board", "p1");
            Assert.Equal(("P1", 20L, 2), (other.Name, other.Score.Value, other.Rank.Value));
        }

        [Fact]
        public void LeadersListIsPagedInRankOrder()
        {
            AddLeaders(5, 30, 20);
            // Scores 5, 30 and 20 rank p1 (30), p2 (20) and p0 (5), so page 0 of size 2 holds p1
            // and p2, and page 1 holds only p0, at rank 3.
            Assert.Equal(new[] { "p1", "p2" }, api.GetLeadersList("board", 2, 0).Leaders.Select(l => l.Id));
            var second = api.GetLeadersList("board", 2, 1).Leaders.Single();
            Assert.Equal(("p0", 3), (second.Id, second.Rank.Value));
        }

        [Fact]
        public void NeighborhoodHoldsLeadersBeforeAndAfter()
        {
            AddLeaders(40, 30, 20, 10);
            // p2 is third among 40, 30, 20 and 10, so one leader before it and none after gives
            // ranks 2 and 3.
            var range = api.GetLeaderNeighborhood("board", "p2", before: 1, after: 0);
            Assert.Equal(new[] { 2, 3 }, range.Leaders.Select(l => l.Rank.Value));
        }

        [Fact]
        public async Task AsyncAndWithHttpInfoFormsGiveStatusHeadersAndData()
        {
            await api.UpdateLeaderInfoAsync("board", "p0", new LeaderUpdate { Name = "P0", Score = 7 });
            var response = await api.GetLeaderInfoWithHttpInfoAsync("board", "p0");
            Assert.Equal(200, response.StatusCode);
            Assert.Contains("Content-Type", response.Headers.Keys);
            Assert.Equal(7, response.Data.Score);
        }

        [Fact]
        public async Task UnknownLeaderOrLeaderboardThrowsNotFound()
        {
            AddLeaders(1);
            // The server answers 404 with a text naming the missing leader, and
            // DefaultExceptionFactory puts that text into ErrorContent.
            var error = Assert.Throws<ApiException>(() => api.GetLeaderInfo("board", "nobody"));
            Assert.Equal(404, error.ErrorCode);
            Assert.Contains("nobody", error.ErrorContent);
            // A leaderboard that was never written to also gives 404.
            error = await Assert.ThrowsAsync<ApiException>(() => api.GetLeadersListAsync("other"));
            Assert.Equal(404, error.ErrorCode);
        }

        [Fact]
        public async Task MissingServerGivesErrorCodeZero()
        {
            // With the server stopped no answer comes, so the status is 0 and
            // DefaultExceptionFactory still throws.
            await server.StopAsync();
            Assert.Equal(0, Assert.Throws<ApiException>(() => api.GetLeadersList("board")).ErrorCode);
        }

        [Fact]
        public void CallerExceptionFactoryIsUsed()
        {
            // This factory returns an exception for every response; here "board" was never
            // written, so the message carries 404.
            api.ExceptionFactory = (methodName, response) => new InvalidOperationException(methodName + " " + (int)response.StatusCode);
            Assert.Equal("GetLeaderNeighborhood 404", Assert.Throws<InvalidOperationException>(() => api.GetLeaderNeighborhood("board", "nobody")).Message);
        }
    }
}
