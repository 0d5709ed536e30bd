/*
 * Immutable grid coordinate compared by value; Distance sums the absolute X and Y differences.
 */
using System;

namespace Gameoflife.Protocol;

public readonly record struct Cell(int X, int Y)
{
    public int Distance(Cell other) => Math.Abs(X - other.X) + Math.Abs(Y - other.Y);
}
