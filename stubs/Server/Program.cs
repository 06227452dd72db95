// Stand-in for the app's back end, which can't be had here: a small server on localhost that does
// the work the app asks of its REST client (RestService) from its own data folder.
//   --data DIR  the data folder (users.json, events.json; the outbox is written there), default data/
//   --urls URL  where it listens, default http://localhost:5080
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://localhost:5080");
var app = builder.Build();

var data = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data");
var users = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "users.json")))!.AsArray();
var outbox = Path.GetFullPath(Path.Combine(data, "outbox.txt"));
Console.WriteLine("outbox: " + outbox);

JsonObject? findUser(string id) =>
    users.OfType<JsonObject>().FirstOrDefault(user => (string?)user["ID"] == id);

app.MapGet("/events", () => Results.Text(File.ReadAllText(Path.Combine(data, "events.json")), "application/json"));

app.MapPost("/login", (JsonObject login) =>
{
    var user = users.OfType<JsonObject>().FirstOrDefault(user =>
        (string?)user["user_login"] == (string?)login["user_login"] && (string?)user["password"] == (string?)login["password"]);
    return new { rep = user != null, id = (string?)user?["ID"] };
});

app.MapGet("/users/{id}", (string id) =>
{
    lock (users)
    {
        var user = findUser(id)?.DeepClone().AsObject();
        user?.Remove("password");
        return user == null ? Results.NotFound() : Results.Text(user.ToJsonString(), "application/json");
    }
});

IResult changeSubscription(string id, string clubId, bool subscribe)
{
    lock (users)
    {
        var clubs = findUser(id)?["listeIDClubsAbonne"]?.AsArray();
        if (clubs == null)
            return Results.NotFound();
        var existing = clubs.FirstOrDefault(club => (string?)club == clubId);
        if (subscribe && existing == null)
            clubs.Add(clubId);
        if (!subscribe && existing != null)
            clubs.Remove(existing);
        return Results.Ok();
    }
}

app.MapPost("/users/{id}/clubs/{clubId}", (string id, string clubId) => changeSubscription(id, clubId, true));
app.MapDelete("/users/{id}/clubs/{clubId}", (string id, string clubId) => changeSubscription(id, clubId, false));

app.MapPost("/mail", (JsonObject mail) =>
{
    var text = $"To: {mail["to"]}\nSubject: {mail["subject"]}\n\n{mail["body"]}\n----\n";
    lock (outbox)
        File.AppendAllText(outbox, text);
    Console.Write(text);
    return Results.Ok();
});

app.Run();
