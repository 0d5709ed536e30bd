/*
 * Immutable record pairing a turn number with event text, equal by value.
 */
namespace Gameoflife.Protocol;

public record GameEvent(int Turn, string Text);
