#pragma warning disable 1591

namespace BASample.Data.DomainService
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Windows.Ria.Data;
    using BASample.Data.Model;


    /// <summary>
    /// DomainContext based class for the 'AppUserService' DomainService.
    /// </summary>
    public sealed partial class AppUserContext : DomainContext
    {
        /// <remarks>
        /// This constructor uses the following default URI.
        /// <example>
        /// DataService.axd/BASample-Data-DomainService-AppUserService/
        /// </example>
        /// </remarks>
        public AppUserContext() : 
                this(new HttpDomainClient(new System.Uri("DataService.axd/BASample-Data-DomainService-AppUserService/", System.UriKind.Relative)))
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
        public AppUserContext(System.Uri serviceUri) : 
                this(new HttpDomainClient(serviceUri))
        {
        }
        
        /// <param name="domainClient">Instance of DomainClient to be used by this context. This is typically used for testing.</param>
        public AppUserContext(System.Windows.Ria.Data.DomainClient domainClient) : 
                base(domainClient)
        {
        }
        
        /// <summary>
        /// Gets the set of 'AppUser' entities that have been loaded into this DomainContext instance.
        /// </summary>
        public EntityList<AppUser> AppUsers
        {
            get
            {
                return this.Entities.GetEntityList<AppUser>();
            }
        }
        
        /// <summary>
        /// Creates an EntityQuery&lt;AppUser&gt; to load 'AppUser' instances that cannot be filtered or sorted.
        /// </summary>
        public EntityQuery<AppUser> LoadAppUserByNameQuery(string userName)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            return this.CreateQuery<AppUser>("LoadAppUserByName", parameters, false, false);
        }
        
        /// <summary>
        /// Invokes the 'DoesAppUserExist' operation.
        /// </summary>
        public InvokeOperation<bool> DoesAppUserExist(string userName, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            return this.InvokeServiceOperation<bool>("DoesAppUserExist", parameters, callback, userState);
        }
        
        /// <summary>
        /// Invokes the 'DoesAppUserExist' operation.
        /// </summary>
        public InvokeOperation<bool> DoesAppUserExist(string userName)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            return this.InvokeServiceOperation<bool>("DoesAppUserExist", parameters, null, null);
        }
        
        /// <summary>
        /// Invokes the 'IsValidAppUserNamePassword' operation.
        /// </summary>
        public InvokeOperation<bool> IsValidAppUserNamePassword(string userName, string password, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            return this.InvokeServiceOperation<bool>("IsValidAppUserNamePassword", parameters, callback, userState);
        }
        
        /// <summary>
        /// Invokes the 'IsValidAppUserNamePassword' operation.
        /// </summary>
        public InvokeOperation<bool> IsValidAppUserNamePassword(string userName, string password)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            return this.InvokeServiceOperation<bool>("IsValidAppUserNamePassword", parameters, null, null);
        }
        
        protected override EntityContainer CreateEntityContainer()
        {
            return new AppUserContextEntityContainer();
        }
        
        /// <summary>
        /// Entity container for the 'AppUserService' DomainService.
        /// </summary>
        internal sealed partial class AppUserContextEntityContainer : EntityContainer
        {
            public AppUserContextEntityContainer()
            {
                this.CreateEntityList<AppUser>(EntityListOperations.All);
            }
        }
    }
}
namespace BASample.Data.Model
{
    using System.Windows.Ria.Data;

    /// <summary>
    /// 'AppUser' entity class
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AppUser", Namespace="http://schemas.datacontract.org/2004/07/BASample.Data.Model")]
    public sealed partial class AppUser : Entity
    {
        private string _eMail;
        private int _id;
        private string _name;
        private string _password;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AppUser()
        {
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        public string EMail
        {
            get
            {
                return this._eMail;
            }
            set
            {
                if ((this._eMail != value))
                {
                    this.ValidateProperty("EMail", value);
                    this.RaiseDataMemberChanging("EMail");
                    this._eMail = value;
                    this.RaiseDataMemberChanged("EMail");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this.ValidateProperty("Id", value);
                    this.RaiseDataMemberChanging("Id");
                    this._id = value;
                    this.RaiseDataMemberChanged("Id");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(25)]
        public string Name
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
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(47)]
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                if ((this._password != value))
                {
                    this.ValidateProperty("Password", value);
                    this.RaiseDataMemberChanging("Password");
                    this._password = value;
                    this.RaiseDataMemberChanged("Password");
                }
            }
        }
        
        public override object GetIdentity()
        {
            return this._id;
        }
    }
}

#pragma warning restore 1591
