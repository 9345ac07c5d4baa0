// Stand-in for the client framework's domain context: queries and invoke operations on a domain service, run at once.
namespace System.Windows.Ria.Data
{
    using System.Collections.Generic;
    using System.Text.Json;

    /// <summary>
    /// Base of the contexts that call a domain service and hold the entities it answers.
    /// </summary>
    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;
        private EntityContainer entities;

        /// <summary>
        /// Creates the context on the given client.
        /// </summary>
        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
        }

        /// <summary>
        /// Gets the entities loaded into this context.
        /// </summary>
        public EntityContainer Entities
        {
            get
            {
                return this.entities ??= this.CreateEntityContainer();
            }
        }

        /// <summary>
        /// Runs a query on the service and puts the entities it answers into this context.
        /// </summary>
        /// <returns>The entities that this query loaded.</returns>
        public IList<T> Load<T>(EntityQuery<T> query) where T : Entity
        {
            string answer = this.domainClient.Invoke(query.QueryName, query.Parameters, query.HasSideEffects);
            T[] loaded = JsonSerializer.Deserialize<T[]>(answer, JsonSerializerOptions.Web);
            EntityList<T> list = this.Entities.GetEntityList<T>();
            foreach (T entity in loaded)
            {
                list.Attach(entity);
            }

            return loaded;
        }

        /// <summary>
        /// Creates the container of this context's entity lists.
        /// </summary>
        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// Creates a query on one of the service's query operations.
        /// </summary>
        protected EntityQuery<T> CreateQuery<T>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where T : Entity
        {
            return new EntityQuery<T>(queryName, parameters, hasSideEffects);
        }

        /// <summary>
        /// Calls one of the service's invoke operations; the callback, when given, is called with the completed operation.
        /// </summary>
        protected InvokeOperation<T> InvokeServiceOperation<T>(string operationName, IDictionary<string, object> parameters, Action<InvokeOperation<T>> callback, object userState)
        {
            string answer = this.domainClient.Invoke(operationName, parameters, true);
            InvokeOperation<T> operation = new InvokeOperation<T>(JsonSerializer.Deserialize<T>(answer, JsonSerializerOptions.Web), userState);
            callback?.Invoke(operation);
            return operation;
        }
    }

    /// <summary>
    /// A query operation of a domain service with its parameters.
    /// </summary>
    public sealed class EntityQuery<T> where T : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters, bool hasSideEffects)
        {
            this.QueryName = queryName;
            this.Parameters = parameters;
            this.HasSideEffects = hasSideEffects;
        }

        internal string QueryName { get; }

        internal IDictionary<string, object> Parameters { get; }

        internal bool HasSideEffects { get; }
    }

    /// <summary>
    /// A completed invoke operation.
    /// </summary>
    public sealed class InvokeOperation<T>
    {
        internal InvokeOperation(T value, object userState)
        {
            this.Value = value;
            this.UserState = userState;
        }

        /// <summary>
        /// Gets the value that the operation answered.
        /// </summary>
        public T Value { get; }

        /// <summary>
        /// Gets the state that the caller handed in.
        /// </summary>
        public object UserState { get; }
    }
}
