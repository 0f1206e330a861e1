// Stand-in for the leaderboard service: scores are printed, not sent.
using System;

public static class ValvorioLeaderBoards {
    public static void sendScore(int _score) {
        Console.WriteLine("[LeaderBoards] score sent: " + _score);
    }
}
