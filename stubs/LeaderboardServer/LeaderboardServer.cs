// Stand-in for the leaderboard server, which can't be had here: not the real service.
// It keeps leaderboards in memory and ranks, pages and slices them for real, per the HTTP contract in README.md.

public static class LeaderboardServer
{
    private record Entry(string Id, string Name, long Score);

    private record Update(string Name, long? Score);

    // Runs the server until it is stopped
    public static void Main(string[] args) => Create(args).Run();

    // Builds the server, with empty leaderboards; --urls says where it listens
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var boards = new Dictionary<string, Dictionary<string, Entry>>();

        object Show(List<Entry> ranked, int i) => new { id = ranked[i].Id, name = ranked[i].Name, score = ranked[i].Score, rank = i + 1 };

        object Slice(List<Entry> ranked, int from, int to)
        {
            from = Math.Max(0, from);
            return new { leaders = Enumerable.Range(from, Math.Max(0, Math.Min(ranked.Count, to) - from)).Select(i => Show(ranked, i)) };
        }

        IResult Read(string board, string leader, Func<List<Entry>, int, object> pick)
        {
            lock (boards)
            {
                if (!boards.TryGetValue(board, out var leaders))
                {
                    return Results.Text($"Leaderboard '{board}' not found", statusCode: 404);
                }
                var ranked = leaders.Values.OrderByDescending(e => e.Score).ThenBy(e => e.Id, StringComparer.Ordinal).ToList();
                var at = ranked.FindIndex(e => e.Id == leader);
                if (leader != null && at < 0)
                {
                    return Results.Text($"Leader '{leader}' not found in leaderboard '{board}'", statusCode: 404);
                }
                return Results.Ok(pick(ranked, at));
            }
        }

        app.MapGet("/leaderboards/{board}/leaders", (string board, int pageSize = 10, int pageIndex = 0) =>
            Read(board, null, (ranked, _) => Slice(ranked, pageIndex * pageSize, (pageIndex + 1) * pageSize)));
        app.MapGet("/leaderboards/{board}/leaders/{leader}", (string board, string leader) => Read(board, leader, Show));
        app.MapGet("/leaderboards/{board}/leaders/{leader}/neighborhood", (string board, string leader, int before = 5, int after = 5) =>
            Read(board, leader, (ranked, at) => Slice(ranked, at - before, at + after + 1)));
        app.MapPut("/leaderboards/{board}/leaders/{leader}", (string board, string leader, Update update) =>
        {
            lock (boards)
            {
                if (!boards.TryGetValue(board, out var leaders))
                {
                    boards[board] = leaders = new Dictionary<string, Entry>();
                }
                leaders.TryGetValue(leader, out var old);
                leaders[leader] = new Entry(leader, update.Name ?? old?.Name, update.Score ?? old?.Score ?? 0);
                return Read(board, leader, Show);
            }
        });
        return app;
    }
}
