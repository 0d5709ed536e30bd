/*
 * Immutable record placing one identified marker of a given kind on a cell.
 */
namespace Gameoflife.Protocol;

public record MarkerView(
    string Id,
    string Kind,
    Cell Cell
);
