// Stand-in for the client framework's entity container and entity lists: the entities a context has loaded.
namespace System.Windows.Ria.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The operations that a list lets a caller make on its entities.
    /// </summary>
    public enum EntityListOperations
    {
        /// <summary>
        /// Entities may be edited.
        /// </summary>
        Edit,

        /// <summary>
        /// Entities may be added, edited and removed.
        /// </summary>
        All,
    }

    /// <summary>
    /// Holds one entity list for each entity type of a domain context.
    /// </summary>
    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, object> lists = new Dictionary<Type, object>();

        /// <summary>
        /// Gets the list of the entities of type T.
        /// </summary>
        public EntityList<T> GetEntityList<T>() where T : Entity
        {
            return (EntityList<T>)this.lists[typeof(T)];
        }

        /// <summary>
        /// Creates the list of the entities of type T.
        /// </summary>
        protected void CreateEntityList<T>(EntityListOperations operations) where T : Entity
        {
            this.lists.Add(typeof(T), new EntityList<T>());
        }
    }

    /// <summary>
    /// The loaded entities of one type, one for each identity.
    /// </summary>
    public sealed class EntityList<T> : IEnumerable<T> where T : Entity
    {
        private readonly List<T> entities = new List<T>();

        internal EntityList()
        {
        }

        /// <summary>
        /// Returns an enumerator over the loaded entities.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return this.entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        internal void Attach(T entity)
        {
            int index = this.entities.FindIndex(held => Equals(held.GetIdentity(), entity.GetIdentity()));
            if (index < 0)
            {
                this.entities.Add(entity);
            }
            else
            {
                this.entities[index] = entity;
            }
        }
    }
}
