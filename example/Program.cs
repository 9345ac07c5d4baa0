// Example caller of the library: runs each job against the web site at RIA_SITE, one line each.
// Usage: dotnet run --project example -- NAME PASSWORD [EMAIL]
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BASample.Data.DomainService;
using BASample.Data.Model;

// With fewer than two arguments, the usage line is printed and the exit code is 1.
if (args.Length < 2)
{
    Console.WriteLine("Usage: dotnet run --project example -- NAME PASSWORD [EMAIL]");
    return 1;
}

string name = args[0];
string password = args[1];
AppUserContext appUsers = new AppUserContext();
Console.WriteLine("Exists: " + appUsers.DoesAppUserExist(name).Value);
Console.WriteLine("Valid name and password: " + appUsers.IsValidAppUserNamePassword(name, password).Value);
// FirstOrDefault gives null when no user has that name, which the next line reports as none found.
AppUser user = appUsers.Load(appUsers.LoadAppUserByNameQuery(name)).FirstOrDefault();
Console.WriteLine(user == null ? "User: none found" : $"User: Id {user.Id}, Name {user.Name}, EMail {user.EMail}");
// The optional third argument is tried as the new e-mail only when a user was loaded.
if (user != null && args.Length > 2)
{
    try
    {
        // A refused value raises ValidationException; catching it lets the run go on to the login
        // steps.
        user.EMail = args[2];
        Console.WriteLine("New EMail: " + user.EMail);
    }
    catch (ValidationException exception)
    {
        Console.WriteLine("EMail refused: " + exception.Message);
    }
}

AuthenticationContext authentication = new AuthenticationContext();
UserIdentity login = authentication.Load(authentication.LoginQuery(name, password, false, null)).FirstOrDefault();
Console.WriteLine(login == null ? "Login: failed" : "Login: " + Describe(login));
// Because of this order, the first current-user line shows the state after login and the second
// the state after logout; Single throws unless exactly one identity comes back.
Console.WriteLine("Current user: " + Describe(authentication.Load(authentication.GetUserQuery()).Single()));
Console.WriteLine("Logout: " + Describe(authentication.Load(authentication.LogoutQuery()).Single()));
Console.WriteLine("Current user: " + Describe(authentication.Load(authentication.GetUserQuery()).Single()));
return 0;

static string Describe(UserIdentity identity)
{
    // Roles are joined with commas, so a user without roles shows empty brackets.
    return $"Name '{identity.Name}', IsAuthenticated {identity.IsAuthenticated}, Roles [{string.Join(", ", identity.Roles)}]";
}
