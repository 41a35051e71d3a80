// Example: updates three leaders, then reads the leaderboard back from the server at args[0].
using System;
using Pelnerix.Leaderboard.Api;
using Pelnerix.Leaderboard.Client;
using Pelnerix.Leaderboard.Model;

// The base path comes from the first command-line argument; running with no argument throws
// IndexOutOfRangeException before any request is made.
var api = new LeaderboardApi(new Configuration { BasePath = args[0] });
api.UpdateLeaderInfo("weekly", "ann", new LeaderUpdate { Name = "Ann", Score = 120 });
api.UpdateLeaderInfo("weekly", "bob", new LeaderUpdate { Name = "Bob", Score = 300 });
api.UpdateLeaderInfo("weekly", "cid", new LeaderUpdate { Name = "Cid", Score = 75 });

Console.WriteLine("First page of two:");
// pageIndex is left null, so NewRequest sends only pageSize=2 and the server chooses which page
// that is.
foreach (var leader in api.GetLeadersList("weekly", pageSize: 2).Leaders)
{
    Console.WriteLine($"  {leader.Rank}. {leader.Name} {leader.Score}");
}

Console.WriteLine("Around Ann, one before and one after:");
foreach (var leader in api.GetLeaderNeighborhood("weekly", "ann", before: 1, after: 1).Leaders)
{
    Console.WriteLine($"  {leader.Rank}. {leader.Name} {leader.Score}");
}

var cid = api.GetLeaderInfo("weekly", "cid");
Console.WriteLine($"Cid: rank {cid.Rank}, score {cid.Score}");

try
{
    // dan was never updated. Any error status, or no answer at all, makes DefaultExceptionFactory
    // throw ApiException with that status, or 0, as ErrorCode.
    api.GetLeaderInfo("weekly", "dan");
}
catch (ApiException e)
{
    Console.WriteLine($"Unknown leader: {e.ErrorCode} {e.Message}");
}
