/*
 * Prints the JSON of a create-session, a join and a move-command message built from a sample path,
 * then the distance between the path's first and last cells.
 */
#:project ../src/Gameoflife.Protocol.csproj
#:property PublishAot=false
using System;
using System.Text.Json;
using Gameoflife.Protocol;

Cell[] path = [new(0, 0), new(1, 0), new(1, 1), new(2, 3)];
Console.WriteLine(JsonSerializer.Serialize(new CreateSession("first game")));
Console.WriteLine(JsonSerializer.Serialize(new JoinRequest("alice")));
Console.WriteLine(JsonSerializer.Serialize(new PlayerCommand(1, "cmd-1", "move", path)));
Console.WriteLine($"Distance: {path[0].Distance(path[^1])}");
