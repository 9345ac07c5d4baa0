// Stand-in for the web site's two domain services, AppUserService and AuthenticationService, answering the
// wire format of the client stand-in in stubs/Ria. Users come from the CSV file at the setting Users
// (Id,Name,EMail,Password,Roles, roles separated by ';'), by default users.csv beside this program.
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
WebApplication app = builder.Build();

string usersPath = app.Configuration["Users"] ?? Path.Combine(AppContext.BaseDirectory, "users.csv");
User[] users = File.ReadLines(usersPath).Skip(1).Where(line => line.Length > 0).Select(line => line.Split(','))
    .Select(fields => new User(int.Parse(fields[0]), fields[1], fields[2], fields[3], fields[4].Split(';', StringSplitOptions.RemoveEmptyEntries)))
    .ToArray();
User Find(string userName, string password) => users.FirstOrDefault(user => user.Name == userName && user.Password == password);
Identity Anonymous() => new Identity(string.Empty, Array.Empty<string>());

const string AppUserService = "/DataService.axd/BASample-Data-DomainService-AppUserService/";
app.MapGet(AppUserService + "LoadAppUserByName", (string userName) =>
    users.Where(user => user.Name == userName).Select(user => new { user.Id, user.Name, user.EMail, user.Password }));
app.MapPost(AppUserService + "DoesAppUserExist", (string userName) => users.Any(user => user.Name == userName));
app.MapPost(AppUserService + "IsValidAppUserNamePassword", (string userName, string password) => Find(userName, password) != null);

const string AuthenticationService = "/DataService.axd/BASample-Data-DomainService-AuthenticationService/";
app.MapPost(AuthenticationService + "Login", async (HttpContext context, string userName, string password, bool isPersistent) =>
{
    User user = Find(userName, password);
    if (user == null)
    {
        return Array.Empty<Identity>();
    }

    Claim[] claims = user.Roles.Select(role => new Claim(ClaimTypes.Role, role)).Append(new Claim(ClaimTypes.Name, user.Name)).ToArray();
    ClaimsPrincipal principal = new ClaimsPrincipal(new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme));
    await context.SignInAsync(principal, new AuthenticationProperties { IsPersistent = isPersistent });
    return new[] { new Identity(user.Name, user.Roles) };
});
app.MapGet(AuthenticationService + "GetUser", (ClaimsPrincipal principal) => new[]
{
    principal.Identity.IsAuthenticated
        ? new Identity(principal.Identity.Name, principal.FindAll(ClaimTypes.Role).Select(claim => claim.Value).ToArray())
        : Anonymous(),
});
app.MapPost(AuthenticationService + "Logout", async (HttpContext context) =>
{
    await context.SignOutAsync();
    return new[] { Anonymous() };
});
app.Run();

/// <summary>
/// A user of the users file.
/// </summary>
internal sealed record User(int Id, string Name, string EMail, string Password, string[] Roles);

/// <summary>
/// The user entity that the authentication service answers.
/// </summary>
internal sealed record Identity(string Name, string[] Roles);
