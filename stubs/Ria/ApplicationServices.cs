// Stand-in for the client framework's application services: the authentication context's base and the user entity's base.
namespace System.Windows.Ria.ApplicationServices
{
    using System.Collections.Generic;
    using System.Windows.Ria.Data;

    /// <summary>
    /// Base of a domain context that talks to an authentication service.
    /// </summary>
    public abstract class AuthenticationBase : DomainContext
    {
        /// <summary>
        /// Creates the context on the given client.
        /// </summary>
        protected AuthenticationBase(DomainClient domainClient) : base(domainClient)
        {
        }
    }

    /// <summary>
    /// Base of the user entity that an authentication service answers.
    /// </summary>
    public abstract class UserBase : Entity
    {
        /// <summary>
        /// Gets or sets the user's name; empty for the anonymous user.
        /// </summary>
        public abstract string Name { get; set; }

        /// <summary>
        /// Gets or sets the user's roles.
        /// </summary>
        public abstract IEnumerable<string> Roles { get; set; }

        /// <summary>
        /// Gets whether the user is signed in, that is, has a name.
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                return !string.IsNullOrEmpty(this.Name);
            }
        }
    }
}
