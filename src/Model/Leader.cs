namespace Pelnerix.Leaderboard.Model
{
    /// <summary>
    /// A leader of a leaderboard
    /// </summary>
    public class Leader
    {
        /// <summary>
        /// The id of the leader
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The name of the leader
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The score of the leader
        /// </summary>
        public long? Score { get; set; }

        /// <summary>
        /// The position of the leader in the leaderboard, 1 being the best
        /// </summary>
        public int? Rank { get; set; }
    }
}
