namespace BASample.Tests
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using BASample.Data.DomainService;
    using BASample.Data.Model;
    using Xunit;

    /// <summary>
    /// One test for each job of the library, through its default constructors, HTTP and the server stand-in.
    /// </summary>
    public sealed class JobTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Job 1: a user loaded by name lands in AppUsers once; an unknown name loads none.
        /// </summary>
        [Fact]
        public void LoadsAUserByNameIntoAppUsersOnce()
        {
            AppUserContext context = new AppUserContext();
            AppUser user = Assert.Single(context.Load(context.LoadAppUserByNameQuery("alice")));
            Assert.Equal((7, "alice", "alice@example.com", "secret"), (user.Id, user.Name, user.EMail, user.Password));
            context.Load(context.LoadAppUserByNameQuery("alice"));
            Assert.Empty(context.Load(context.LoadAppUserByNameQuery("nobody")));
            Assert.Equal(7, Assert.Single(context.AppUsers).Id);
        }

        /// <summary>
        /// Job 2: DoesAppUserExist, for a known and an unknown name.
        /// </summary>
        [Fact]
        public void TellsWhetherAUserExists()
        {
            AppUserContext context = new AppUserContext();
            Assert.True(context.DoesAppUserExist("bob").Value);
            Assert.False(context.DoesAppUserExist("nobody").Value);
        }

        /// <summary>
        /// Job 3: IsValidAppUserNamePassword, its callback, a wrong password and an unknown name.
        /// </summary>
        [Fact]
        public void ChecksANameAndPassword()
        {
            AppUserContext context = new AppUserContext();
            object state = new object();
            bool called = false;
            Assert.True(context.IsValidAppUserNamePassword("alice", "secret", operation => called = operation.Value && operation.UserState == state, state).Value);
            Assert.True(called);
            Assert.False(context.IsValidAppUserNamePassword("alice", "builder").Value);
            Assert.False(context.IsValidAppUserNamePassword("nobody", "secret").Value);
        }

        /// <summary>
        /// Job 4: an edit notifies its change; values past the length limits are refused and leave the old value.
        /// </summary>
        [Fact]
        public void EditsALoadedUserUnderTheLengthRules()
        {
            AppUserContext context = new AppUserContext();
            AppUser user = Assert.Single(context.Load(context.LoadAppUserByNameQuery("alice")));
            List<string> events = new List<string>();
            user.PropertyChanging += (sender, e) => events.Add("changing " + e.PropertyName);
            user.PropertyChanged += (sender, e) => events.Add("changed " + e.PropertyName);
            user.EMail = new string('e', 50);
            Assert.Equal(new[] { "changing EMail", "changed EMail" }, events);
            Assert.Throws<ValidationException>(() => user.EMail = new string('e', 51));
            Assert.Throws<ValidationException>(() => user.Name = new string('n', 26));
            Assert.Throws<ValidationException>(() => user.Password = new string('p', 48));
            Assert.Equal((new string('e', 50), "alice", "secret"), (user.EMail, user.Name, user.Password));
            Assert.Equal(2, events.Count);
        }

        /// <summary>
        /// Job 5: login with a wrong password fails; with the right one it answers the user and roles.
        /// </summary>
        [Fact]
        public void LogsInWithTheUsersRoles()
        {
            AuthenticationContext context = new AuthenticationContext();
            Assert.Empty(context.Load(context.LoginQuery("alice", "wrong", false, null)));
            UserIdentity user = Assert.Single(context.Load(context.LoginQuery("alice", "secret", true, null)));
            Assert.True(user.IsAuthenticated);
            Assert.Equal(new[] { "Admin", "User" }, user.Roles);
        }

        /// <summary>
        /// Job 6: the current user, anonymous before login and the user after it.
        /// </summary>
        [Fact]
        public void LoadsTheCurrentUser()
        {
            AuthenticationContext context = new AuthenticationContext();
            Assert.False(Assert.Single(context.Load(context.GetUserQuery())).IsAuthenticated);
            context.Load(context.LoginQuery("bob", "builder", false, null));
            UserIdentity user = Assert.Single(context.Load(context.GetUserQuery()));
            Assert.Equal("bob", user.Name);
            Assert.True(user.IsAuthenticated);
            Assert.Empty(user.Roles);
        }

        /// <summary>
        /// Job 7: logout answers the anonymous user, and the current user is anonymous after it.
        /// </summary>
        [Fact]
        public void LogsOut()
        {
            AuthenticationContext context = new AuthenticationContext();
            context.Load(context.LoginQuery("alice", "secret", false, null));
            Assert.False(Assert.Single(context.Load(context.LogoutQuery())).IsAuthenticated);
            Assert.False(Assert.Single(context.Load(context.GetUserQuery())).IsAuthenticated);
        }
    }
}
