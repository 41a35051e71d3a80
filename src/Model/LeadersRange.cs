using System.Collections.Generic;

namespace Pelnerix.Leaderboard.Model
{
    /// <summary>
    /// A range of consecutive leaders of a leaderboard
    /// </summary>
    public class LeadersRange
    {
        /// <summary>
        /// The leaders, best first
        /// </summary>
        public List<Leader> Leaders { get; set; }
    }
}
