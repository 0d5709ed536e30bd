/*
 * Immutable positional record for one actor's state, compared by value rather than by reference.
 */
namespace Gameoflife.Protocol;

public record ActorView(
    string Id,
    string Name,
    string Kind,
    Cell Cell,
    bool Safe,
    int Speed
);
