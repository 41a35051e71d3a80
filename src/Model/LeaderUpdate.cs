namespace Pelnerix.Leaderboard.Model
{
    /// <summary>
    /// The new data of a leader; a value left null keeps the stored one
    /// </summary>
    public class LeaderUpdate
    {
        /// <summary>
        /// The new name of the leader (optional)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The new score of the leader (optional)
        /// </summary>
        public long? Score { get; set; }
    }
}
