/*
 * Unit tests for the protocol types. They check cell distance and the default arguments of session
 * messages. They check that commands and snapshot views keep their values through a
 * System.Text.Json serialize-and-deserialize round trip, and that view records compare by value.
 */
using System;
using System.Text.Json;
using Xunit;

namespace Gameoflife.Protocol;

public class ProtocolTests
{
    /// <summary>
    /// Uses default serializer options on both legs; the null-forgiving operator assumes the JSON
    /// never reads back as null.
    /// </summary>
    static T RoundTrip<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;

    [Fact]
    public void DistanceCountsHorizontalAndVerticalSteps()
    {
        // The cells are 2 columns and 3 rows apart, so 5 is expected; the next assertion swaps the
        // ends so the result must not depend on argument order.
        Assert.Equal(5, new Cell(0, 0).Distance(new Cell(2, 3)));
        Assert.Equal(5, new Cell(2, 3).Distance(new Cell(0, 0)));
    }

    [Fact]
    public void SessionMessagesKeepDefaultsAndSurviveJson()
    {
        // Passing only the name must equal passing 10, "normal" and 2, which pins those defaults.
        Assert.Equal(new CreateSession("a", 10, "normal", 2), new CreateSession("a"));
        Assert.Equal(2, new JoinRequest("bob").Protocol);
        Assert.Equal(new JoinResult("p1", 2), RoundTrip(new JoinResult("p1", 2)));

        // The path gets its own element-wise assertion below.
        var command = RoundTrip(new PlayerCommand(3, "c1", "move", [new(0, 0), new(1, 0)]));
        Assert.Equal((3, "c1", "move"), (command.Turn, command.CommandId, command.Action));
        Assert.Equal([new(0, 0), new(1, 0)], command.Path);
        Assert.Equal(new CommandResult(true, "ok"), RoundTrip(new CommandResult(true, "ok")));
    }

    [Fact]
    public void SnapshotsSurviveJson()
    {
        // A fixed instant keeps the expected timestamps deterministic.
        var now = DateTimeOffset.UnixEpoch;
        ActorView[] actors = [new("a1", "wolf", "npc", new(1, 0), false, 2)];
        MarkerView[] markers = [new("m1", "goal", new(0, 1))];
        GameEvent[] events = [new(1, "start")];
        Cell[] path = [new(0, 0), new(1, 1)];
        TileView[] tiles = [new(0, 0, "grass", true), new(1, 0, "rock", false)];
        // Deadline is null here and non-null in the observer view, so both cases cross JSON.
        var player = RoundTrip(new PlayerView(2, "s1", "running", 7, 1, now, null, 5, "p1", 4, 3, 2, 1,
            tiles, actors, markers, events, path));
        Assert.Null(player.Deadline);
        Assert.Equal(tiles, player.Tiles);
        Assert.Equal(path, player.PlannedPath);

        var info = new SessionInfo("s1", "a", "running", 2, 2, 10, "normal", 1);
        ObserverPlayer[] players = [new("p1", "bob", new(0, 0), 4, "move", path)];
        var observer = RoundTrip(new ObserverView(info, 7, now, now.AddSeconds(10), 5, actors, markers, events, players));
        Assert.Equal(info, observer.Session);
        Assert.Equal(now.AddSeconds(10), observer.Deadline);
        // Assert.Single fails unless exactly one player came back, then returns it.
        var seen = Assert.Single(observer.Players);
        Assert.Equal(("p1", new Cell(0, 0), 4, "move"), (seen.Id, seen.Cell, seen.ActionRoll, seen.Action));
        Assert.Equal(path, seen.PlannedPath);
    }

    [Fact]
    public void ViewsCompareByValue()
    {
        var actor = new ActorView("a1", "wolf", "npc", new Cell(1, 2), false, 2);
        Assert.Equal(actor, new ActorView("a1", "wolf", "npc", new Cell(1, 2), false, 2));
        // Each with-copy changes one field, so every NotEqual proves that field takes part in
        // equality.
        Assert.NotEqual(actor, actor with { Cell = new Cell(2, 2) });
        Assert.NotEqual(actor, actor with { Safe = true });
        Assert.NotEqual(actor, actor with { Speed = 3 });
        var marker = new MarkerView("m1", "goal", new Cell(0, 1));
        Assert.NotEqual(marker, marker with { Cell = new Cell(1, 1) });
    }
}
