/// <summary>
/// Holds 37 public string constants that give calling code one named reference per identifier: 30
/// named with the achievement_ prefix and 7 with the leaderboard_ prefix. The class is static and
/// has no methods or state, so its members are only ever read by name. Because they are const,
/// their values are fixed into the code that reads them, and another assembly sees a changed value
/// only after it is rebuilt.
/// </summary>
public static class GPGSIds {
    /// <summary>
    /// Each value is the constant's name in upper case with _ID appended. That lets a name and its
    /// value be matched by eye or by text search.
    /// </summary>
    public const string achievement_1000_moves_performed = "ACHIEVEMENT_1000_MOVES_PERFORMED_ID";
    public const string achievement_earn_10000_gold = "ACHIEVEMENT_EARN_10000_GOLD_ID";
    public const string achievement_level_120_completed = "ACHIEVEMENT_LEVEL_120_COMPLETED_ID";
    /// <summary>
    /// Names such as this one carry a double underscore that the value collapses to a single one. A
    /// search by value must therefore look for ACHIEVEMENT_INVERSE_250_ID, not INVERSE__250.
    /// </summary>
    public const string achievement_inverse__250 = "ACHIEVEMENT_INVERSE_250_ID";
    public const string achievement_inverse__500 = "ACHIEVEMENT_INVERSE_500_ID";
    public const string achievement_buy_10_blocks = "ACHIEVEMENT_BUY_10_BLOCKS_ID";
    public const string achievement_level_60_completed = "ACHIEVEMENT_LEVEL_60_COMPLETED_ID";
    public const string achievement_tutorial_finished = "ACHIEVEMENT_TUTORIAL_FINISHED_ID";
    public const string achievement_buy_40_blocks = "ACHIEVEMENT_BUY_40_BLOCKS_ID";
    /// <summary>
    /// Leaderboard constants are mixed in among the achievements rather than grouped. Their order
    /// has no effect, since each member is looked up by name.
    /// </summary>
    public const string leaderboard_highscore_inverse = "LEADERBOARD_HIGHSCORE_INVERSE_ID";
    public const string leaderboard_highscore_hard = "LEADERBOARD_HIGHSCORE_HARD_ID";
    public const string leaderboard_moves_performed = "LEADERBOARD_MOVES_PERFORMED_ID";
    public const string leaderboard_levels_completed = "LEADERBOARD_LEVELS_COMPLETED_ID";
    public const string achievement_normal__100 = "ACHIEVEMENT_NORMAL_100_ID";
    public const string leaderboard_gold_earned = "LEADERBOARD_GOLD_EARNED_ID";
    public const string leaderboard_highscore_easy = "LEADERBOARD_HIGHSCORE_EASY_ID";
    public const string achievement_hard__100 = "ACHIEVEMENT_HARD_100_ID";
    public const string achievement_earn_1000_gold = "ACHIEVEMENT_EARN_1000_GOLD_ID";
    public const string achievement_inverse__100 = "ACHIEVEMENT_INVERSE_100_ID";
    public const string achievement_10000_moves_performed = "ACHIEVEMENT_10000_MOVES_PERFORMED_ID";
    public const string achievement_500_levels_completed = "ACHIEVEMENT_500_LEVELS_COMPLETED_ID";
    public const string achievement_100_levels_completed = "ACHIEVEMENT_100_LEVELS_COMPLETED_ID";
    public const string achievement_normal__250 = "ACHIEVEMENT_NORMAL_250_ID";
    public const string achievement_easy__100 = "ACHIEVEMENT_EASY_100_ID";
    public const string achievement_normal__500 = "ACHIEVEMENT_NORMAL_500_ID";
    public const string achievement_level_90_completed = "ACHIEVEMENT_LEVEL_90_COMPLETED_ID";
    public const string achievement_buy_20_blocks = "ACHIEVEMENT_BUY_20_BLOCKS_ID";
    public const string achievement_hard__250 = "ACHIEVEMENT_HARD_250_ID";
    public const string achievement_hard__500 = "ACHIEVEMENT_HARD_500_ID";
    public const string achievement_1000_levels_completed = "ACHIEVEMENT_1000_LEVELS_COMPLETED_ID";
    public const string achievement_buy_a_block = "ACHIEVEMENT_BUY_A_BLOCK_ID";
    public const string achievement_easy__250 = "ACHIEVEMENT_EASY_250_ID";
    public const string achievement_level_30_completed = "ACHIEVEMENT_LEVEL_30_COMPLETED_ID";
    public const string achievement_easy__500 = "ACHIEVEMENT_EASY_500_ID";
    public const string achievement_earn_500_gold = "ACHIEVEMENT_EARN_500_GOLD_ID";
    public const string achievement_5000_moves_performed = "ACHIEVEMENT_5000_MOVES_PERFORMED_ID";
    /// <summary>
    /// This leaderboard constant sits apart from the others at the end. A new constant can be added
    /// at any position.
    /// </summary>
    public const string leaderboard_highscore_normal = "LEADERBOARD_HIGHSCORE_NORMAL_ID";
}
