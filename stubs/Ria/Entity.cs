// Stand-in for the client framework's Entity: change notification and validation of an entity's members.
namespace System.Windows.Ria.Data
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Base of the entities that a domain context loads.
    /// </summary>
    public abstract class Entity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised before a data member changes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets the value that tells this entity apart from the others of its type.
        /// </summary>
        public abstract object GetIdentity();

        /// <summary>
        /// Checks a new value against the property's DataAnnotations attributes; throws a ValidationException when it fails.
        /// </summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }

        /// <summary>
        /// Raises PropertyChanging for a data member.
        /// </summary>
        protected void RaiseDataMemberChanging(string propertyName)
        {
            this.PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for a data member.
        /// </summary>
        protected void RaiseDataMemberChanged(string propertyName)
        {
            this.RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises PropertyChanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
