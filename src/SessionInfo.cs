/*
 * Immutable records carrying session listings, creation and join requests, and per-turn player
 * commands with their accept-or-reject results.
 */
namespace Gameoflife.Protocol;

public record SessionInfo(
    string Id,
    string Name,
    string Status,
    int Players,
    int Capacity,
    int TurnSeconds,
    string Difficulty,
    int Turn);

/// <summary>
/// Omitted arguments yield 10-second turns, normal difficulty and two seats.
/// </summary>
public record CreateSession(string Name, int TurnSeconds = 10, string Difficulty = "normal", int Capacity = 2);
public record JoinRequest(string Name, int Protocol = 2);
public record JoinResult(string PlayerId, int Protocol);
public record PlayerCommand(int Turn, string CommandId, string Action, Cell[] Path);
public record CommandResult(bool Accepted, string Message);
