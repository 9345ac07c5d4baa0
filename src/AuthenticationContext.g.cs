#pragma warning disable 1591

namespace BASample.Data.DomainService
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Windows.Ria.ApplicationServices;
    using System.Windows.Ria.Data;
    using BASample.Data.Model;


    /// <summary>
    /// DomainContext based class for the 'AuthenticationService' DomainService.
    /// </summary>
    public sealed partial class AuthenticationContext : AuthenticationBase
    {
        /// <remarks>
        /// This constructor uses the following default URI.
        /// <example>
        /// DataService.axd/BASample-Data-DomainService-AuthenticationService/
        /// </example>
        /// </remarks>
        public AuthenticationContext() : 
                this(new HttpDomainClient(new System.Uri("DataService.axd/BASample-Data-DomainService-AuthenticationService/", System.UriKind.Relative), true))
        {
        }
        
        /// <remarks>
        /// This constructor uses following URI convention.
        /// <example>
        /// 'DataService.axd/' + the fully-qualified name of the DomainService type, where '.'
        /// has been replaced with '-'.
        /// For example:
        /// "DataService.axd/My-Namespace-MyDomainService/"
        /// </example>
        /// </remarks> 
        /// <param name="serviceUri">Relative url for the end point on which the services are exposed.</param>
        public AuthenticationContext(System.Uri serviceUri) : 
                this(new HttpDomainClient(serviceUri, true))
        {
        }
        
        /// <param name="domainClient">Instance of DomainClient to be used by this context. This is typically used for testing.</param>
        public AuthenticationContext(System.Windows.Ria.Data.DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        /// <summary>
        /// Gets the set of 'UserIdentity' entities that have been loaded into this DomainContext instance.
        /// </summary>
        public EntityList<UserIdentity> UserIdentities
        {
            get
            {
                return this.Entities.GetEntityList<UserIdentity>();
            }
        }
        
        /// <summary>
        /// Creates an EntityQuery&lt;UserIdentity&gt; to load 'UserIdentity' instances that cannot be filtered or sorted.
        /// </summary>
        public EntityQuery<UserIdentity> GetUserQuery()
        {
            return this.CreateQuery<UserIdentity>("GetUser", null, false, false);
        }
        
        /// <summary>
        /// Creates an EntityQuery&lt;UserIdentity&gt; to load 'UserIdentity' instances that cannot be filtered or sorted .
        /// </summary>
        public EntityQuery<UserIdentity> LoginQuery(string userName, string password, bool isPersistent, string customData)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            parameters.Add("isPersistent", isPersistent);
            parameters.Add("customData", customData);
            return this.CreateQuery<UserIdentity>("Login", parameters, true, false);
        }
        
        /// <summary>
        /// Creates an EntityQuery&lt;UserIdentity&gt; to load 'UserIdentity' instances that cannot be filtered or sorted.
        /// </summary>
        public EntityQuery<UserIdentity> LogoutQuery()
        {
            return this.CreateQuery<UserIdentity>("Logout", null, true, false);
        }
        
        protected override EntityContainer CreateEntityContainer()
        {
            return new AuthenticationContextEntityContainer();
        }
        
        /// <summary>
        /// Entity container for the 'AuthenticationService' DomainService.
        /// </summary>
        internal sealed partial class AuthenticationContextEntityContainer : EntityContainer
        {
            public AuthenticationContextEntityContainer()
            {
                this.CreateEntityList<UserIdentity>(EntityListOperations.Edit);
            }
        }
    }
}
namespace BASample.Data.DomainService
{
    using System.Windows.Ria.ApplicationServices;

    /// <summary>
    /// 'UserIdentity' entity class
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserIdentity", Namespace="http://schemas.datacontract.org/2004/07/BASample.Data.DomainService")]
    public sealed partial class UserIdentity : UserBase
    {
        private string _name;
        private System.Collections.Generic.IEnumerable<string> _roles;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UserIdentity()
        {
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public override string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.ValidateProperty("Name", value);
                    this.RaiseDataMemberChanging("Name");
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                    this.RaisePropertyChanged("IsAuthenticated");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false)]
        public override System.Collections.Generic.IEnumerable<string> Roles
        {
            get
            {
                return this._roles;
            }
            set
            {
                if ((this._roles != value))
                {
                    this.ValidateProperty("Roles", value);
                    this.RaiseDataMemberChanging("Roles");
                    this._roles = value;
                    this.RaiseDataMemberChanged("Roles");
                }
            }
        }
        
        public override object GetIdentity()
        {
            return this._name;
        }
    }
}

#pragma warning restore 1591
