/*
 * Maps entity types to creator delegates so callers can obtain an IRepository<TEntity> without
 * naming the concrete class. The constructor stores the shared IHttpClient and then registers the
 * built-in REST repositories. Create looks up the delegate by typeof(TEntity) and invokes it with
 * that client, building a new repository instance on each call. Register and Unregister change the
 * map after construction.
 */
using EvvaLin.HttpClients;
using EvvaLin.Models;
using EvvaLin.Models.TemporaryApiContracts.WebExtensions;
using System;
using System.Collections.Generic;

namespace EvvaLin.Repositories.REST
{
    public class RepositoryFactory : IRepositoryFactory
    {
        #region Member fields
        private readonly IHttpClient _automateHttpClient;

        /// <summary>
        /// Values are typed as Object, but Register is the only method that adds to this private
        /// map, so every value is a Func&lt;IHttpClient, Object&gt;. Create relies on that for its
        /// cast.
        /// </summary>
        private readonly Dictionary<Type, Object> _creatorMethods = new Dictionary<Type, Object>();
        #endregion

        #region CTOR
        public RepositoryFactory(IHttpClient automateHttpClient)
        {
            _automateHttpClient = automateHttpClient;

            // Runs after _automateHttpClient is set. The lambdas capture nothing and receive the
            // client only when Create invokes them.
            RegisterDefaultRepos();
        }

        private void RegisterDefaultRepos()
        {
            Register(typeof(AlertAction), x => new AlertActionRepository(x));
            Register(typeof(CacheControl), x => new CacheControlRepository(x));
            Register(typeof(Client), x => new ClientRepository(x));
            Register(typeof(Computer), x => new ComputerRepository(x));
            Register(typeof(Contact), x => new ContactRepository(x));
            Register(typeof(DataView), x => new DataViewRepository(x));
            Register(typeof(DataViewFolder), x => new DataViewFolderRepository(x));
            Register(typeof(Group), x => new GroupRepository(x));
            Register(typeof(GroupComputer), x => new GroupComputerRepository(x));
            Register(typeof(GroupContact), x => new GroupContactRepository(x));
            Register(typeof(GroupNetworkDevice), x => new GroupNetworkDeviceRepository(x));
            Register(typeof(Link), x => new LinkRepository(x));
            Register(typeof(Location), x => new LocationRepository(x));
            Register(typeof(MaintenanceWindow), x => new MaintenanceWindowRepository(x));
            Register(typeof(NetworkDevice), x => new NetworkDeviceRepository(x));
            Register(typeof(RemoteAgentSchedule), x => new RemoteAgentScheduleRepository(x));
            Register(typeof(RemoteAgentTemplate), x => new RemoteAgentTemplateRepository(x));
            Register(typeof(RetiredAsset), x => new RetiredAssetRepository(x));
            Register(typeof(Script), x => new ScriptRepository(x));
            Register(typeof(ScriptFolder), x => new ScriptFolderRepository(x));
            Register(typeof(Search), x => new SearchRepository(x));
            Register(typeof(SearchFolder), x => new SearchFolderRepository(x));
            Register(typeof(User), x => new UserRepository(x));
            Register(typeof(UserClassWebExtension), x => new UserClassWebExtensionRepository(x));
            Register(typeof(UserFavorite), x => new UserFavoriteRepository(x));
            Register(typeof(UserFolder), x => new UserFolderRepository(x));
            Register(typeof(UserSetting), x => new UserSettingRepository(x));
        }
        #endregion

        public IRepository<TEntity> Create<TEntity>()
        {
            if (!_creatorMethods.TryGetValue(typeof(TEntity), out var method))
            {
                // A type that was never registered, or was removed with Unregister, ends here with
                // a plain Exception rather than a RepositoryException.
                throw new Exception("Repository not registered for type.");
            } 

            // The cast to IRepository<TEntity> is checked only at this point. A delegate whose
            // result does not implement that interface causes an InvalidCastException.
            return (IRepository<TEntity>)((Func<IHttpClient, Object>)method)(_automateHttpClient);
        }

        public void Register(Type entityType, Func<IHttpClient, Object> createMethod)
        {
            // Dictionary.Add throws ArgumentException for a type that is already present.
            // Replacing one of the default repositories therefore needs a call to Unregister
            // first.
            _creatorMethods.Add(entityType, createMethod);
        }

        public bool Unregister(Type entityType)
        {
            // Returns false when the type had no registration, and true when an entry was removed.
            return _creatorMethods.Remove(entityType);
        }
    }
}
