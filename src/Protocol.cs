/*
 * Declares immutable positional records for a session snapshot sent to one player, with grid size,
 * tiles and a move budget, and one for observers that lists each player's cell, roll and planned
 * path.
 */
using System;

namespace Gameoflife.Protocol;

public record PlayerView(
    int Protocol,
    string SessionId,
    string Status,
    long Revision,
    int Turn,
    DateTimeOffset ServerNow,
    DateTimeOffset? Deadline,
    int ElapsedSeconds,
    string PlayerId,
    int ActionRoll,
    int MoveBudget,
    int Width,
    int Height,
    TileView[] Tiles,
    ActorView[] Actors,
    MarkerView[] Markers,
    GameEvent[] Events,
    Cell[] PlannedPath
);

public record ObserverView(
    SessionInfo Session,
    long Revision,
    DateTimeOffset ServerNow,
    DateTimeOffset? Deadline,
    int ElapsedSeconds,
    ActorView[] Actors,
    MarkerView[] Markers,
    GameEvent[] Events,
    ObserverPlayer[] Players
);

/// <summary>
/// Record equality compares the PlannedPath array by reference, not by contents.
/// </summary>
public record ObserverPlayer(
    string Id,
    string Name,
    Cell Cell,
    int ActionRoll,
    string Action,
    Cell[] PlannedPath
);
