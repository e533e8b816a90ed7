using System;
using EvvaLin.HttpClients;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// Hands out a repository for an entity type from the creators registered for it.
    /// </summary>
    public interface IRepositoryFactory
    {
        IRepository<TEntity> Create<TEntity>();

        void Register(Type entityType, Func<IHttpClient, Object> createMethod);

        bool Unregister(Type entityType);
    }
}
