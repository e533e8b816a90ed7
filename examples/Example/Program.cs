/*
 * The ids that the patch, read and delete use come from the clients the two adds return, so those
 * steps depend on the adds running first. Every repository comes from one factory that shares one
 * JsonHttpClient. Any exception along the way is printed to standard error and gives exit code 1,
 * while a complete run returns 0.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;
using EvvaLin.Repositories;
using EvvaLin.Repositories.REST;

namespace Example
{
    /// <summary>
    /// Adds, lists, patches, reads and deletes clients, then adds and reads user settings, through
    /// the repositories of a RepositoryFactory. Usage: Example [base address]
    /// </summary>
    public class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var baseAddress = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var httpClient = new JsonHttpClient(new HttpClient { BaseAddress = new Uri(baseAddress) });
            var factory = new RepositoryFactory(httpClient);

            try
            {
                var clients = factory.Create<Client>();
                var first = await clients.AddAsync(new Client { Name = "Contoso" }, new RepositoryAddOptions(), CancellationToken.None);
                var second = await clients.AddAsync(new Client { Name = "Fabrikam" }, new RepositoryAddOptions(), CancellationToken.None);
                Console.WriteLine($"Added clients {first.Id} ({first.Name}) and {second.Id} ({second.Name})");

                var all = await clients.GetAllAsync(new RepositoryQueryOptions(), CancellationToken.None);
                Console.WriteLine("Clients: " + string.Join(", ", all.Select(c => $"{c.Id} ({c.Name})")));

                var patch = new RepositoryPatchOptions();
                // Replace at "/Name" sets the first client's name; Operations starts as an empty
                // list, so it can be added to directly.
                patch.Operations.Add(new RepositoryPatchOperation { PatchType = RepositoryPatchOperationType.Replace, Path = "/Name", Value = "Contoso Ltd" });
                var patched = await clients.PatchAsync(first.Id, patch, CancellationToken.None);
                Console.WriteLine($"Patched client {patched.Id}: {patched.Name}");

                var read = await clients.GetByIdAsync(first.Id, new RepositoryQueryOptions(), CancellationToken.None);
                Console.WriteLine($"Read client {read.Id}: {read.Name}");

                await clients.DeleteAsync(second.Id, new RepositoryDeleteOptions(), CancellationToken.None);
                Console.WriteLine($"Deleted client {second.Id}");

                // The cast reaches GetUserSettingAsync and the two-argument AddAsync, which
                // IRepository<UserSetting> lacks; if the factory returns another type, the
                // InvalidCastException lands in the catch below.
                var settings = (UserSettingRepository)factory.Create<UserSetting>();
                await settings.AddAsync(new UserSetting { UserId = 42, Name = "Theme", Value = "dark" }, new RepositoryAddOptions());
                await settings.AddAsync(new UserSetting { UserId = 42, Name = "Language", Value = "en" }, new RepositoryAddOptions());
                Console.WriteLine("Added settings Theme and Language for user 42");

                // UserSetting has no Id property, so a setting is looked up by user id and name.
                var theme = await settings.GetUserSettingAsync(42, "Theme");
                Console.WriteLine($"Setting Theme of user 42: {theme.Value}");
                return 0;
            }
            catch (Exception ex)
            {
                // Writing the whole exception keeps its type, inner exceptions and stack trace,
                // not only the message.
                Console.Error.WriteLine("Example failed: " + ex);
                return 1;
            }
        }
    }
}
