using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoLor.Assets.LeaderboardManager
{
    /// <summary>
    /// Stores all the data in the leaderboard.
    /// </summary>
    [Serializable]
    public class LeaderboardData
    {
        public string playerName;
        public float playerScore;

        /// <summary>
        /// The empty constructor lets serializers build an instance before filling its fields.
        /// </summary>
        public LeaderboardData()
        {

        }

        public LeaderboardData(string name, float score)
        {
            playerName = name;
            playerScore = score;
        }
    }

    /// <summary>
    /// creates a store for a list of player data - acts as the localdatabase.
    /// </summary>
    [Serializable]
    public class LeaderboardStore
    {
        public List<LeaderboardData> leaderboardData;

        public LeaderboardStore()
        {
            leaderboardData = new List<LeaderboardData>();
        }

        /// <summary>
        /// sorts the data by score, lowest first.
        /// </summary>
        public IOrderedEnumerable<LeaderboardData> SortedLBD
        {
            get
            {
                // OrderBy is stable and deferred. Equal scores keep their list order, and each
                // enumeration re-sorts the current list.
                return leaderboardData.OrderBy(m => m.playerScore);
            }
        }
    }
}
