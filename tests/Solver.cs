using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Finds the swipes for the current target by trying them on the player's block positions: a swipe
/// turns the shape a quarter about a world axis (right about down, up about right; inverse turns
/// the other way).
/// </summary>
public static class Solver
{
    static readonly (string swipe, Vector3 axis)[] Swipes =
        { ("right", Vector3.down), ("left", Vector3.up), ("up", Vector3.right), ("down", Vector3.left) };

    public static List<Vector3> Turn(IEnumerable<Vector3> blocks, string swipe, bool inverse = false)
    {
        Vector3 axis = Swipes.First(s => s.swipe == swipe).axis * (inverse ? -90f : 90f);
        return blocks.Select(b => Quaternion.Euler(axis) * b)
            .Select(b => new Vector3(Mathf.Round(b.x), Mathf.Round(b.y), Mathf.Round(b.z))).ToList();
    }

    static string Key(IEnumerable<Vector3> blocks) => string.Join(" ", blocks.Select(b => b.ToString()).OrderBy(s => s));

    /// <summary>
    /// The fewest swipes, at least one, that bring the player's shape onto the target's: a match is
    /// only checked after a turn.
    /// </summary>
    public static List<string> Path(bool inverse = false)
    {
        string goal = Key(GameSession.Find<TargetRotation>().GetTargetList());
        var start = GameSession.Find<RotatePlayer>().GetPlayerList().ToList();
        var seen = new HashSet<string>();
        var queue = new Queue<(List<Vector3> blocks, List<string> path)>();
        queue.Enqueue((start, new List<string>()));
        while (queue.Count > 0)
        {
            var (blocks, path) = queue.Dequeue();
            if (path.Count > 0 && Key(blocks) == goal) return path;
            foreach (var (swipe, _) in Swipes)
            {
                var next = Turn(blocks, swipe, inverse);
                if (seen.Add(Key(next))) queue.Enqueue((next, path.Append(swipe).ToList()));
            }
        }
        return null;
    }

    /// <summary>A swipe that doesn't reach the target, for wasting a move.</summary>
    public static string Miss(bool inverse = false)
    {
        string goal = Key(GameSession.Find<TargetRotation>().GetTargetList());
        var blocks = GameSession.Find<RotatePlayer>().GetPlayerList();
        return Swipes.Select(s => s.swipe).First(s => Key(Turn(blocks, s, inverse)) != goal);
    }
}
