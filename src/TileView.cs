/*
 * Immutable record for one tile at grid coordinates, with a visibility flag.
 */
namespace Gameoflife.Protocol;

public record TileView(
    int X,
    int Y,
    string Kind,
    bool Visible
);
