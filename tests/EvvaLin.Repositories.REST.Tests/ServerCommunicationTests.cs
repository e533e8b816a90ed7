/*
 * Checks how ServerCommunication.ProcessOptions turns a RepositoryQueryOptions and a list of ids
 * into query-string values. One options object sets every field, including a nested expand tree,
 * and each resulting key is then checked by name.
 */
using System.Collections.Generic;
using EvvaLin.Extensions;
using Xunit;
using ServerCommunicationClass = EvvaLin.Repositories.REST.ServerCommunication.ServerCommunication;

namespace EvvaLin.Repositories.REST.Tests
{
    public class ServerCommunicationTests
    {
        [Fact]
        public void ProcessOptions_WritesEveryOptionIntoTheQueryString()
        {
            // Each Expands entry maps a field name to its own options: null asks for the bare
            // field, and non-null options nest recursively.
            var options = new RepositoryQueryOptions
            {
                Page = 3,
                PageSize = 25,
                Condition = Expression.Create("Name eq 'x'"),
                IncludedFields = new List<string> { "Id", "Name" },
                ExcludedFields = new List<string> { "Secret" },
                OrderBy = new OptionOrderBy { FieldName = "Name", Order = OptionOrderBy.OrderType.Descendant },
                Expands = new Dictionary<string, RepositoryQueryOptions>
                {
                    ["a"] = null,
                    ["b"] = new RepositoryQueryOptions
                    {
                        Page = 2,
                        PageSize = 10,
                        Expands = new Dictionary<string, RepositoryQueryOptions>
                        {
                            ["c"] = new RepositoryQueryOptions { OrderBy = new OptionOrderBy { FieldName = "name", Order = OptionOrderBy.OrderType.Descendant } }
                        }
                    }
                }
            };

            // The ids are passed separately from the options and land in the same query.
            var query = ServerCommunicationClass.ProcessOptions(options, new List<string> { "3", "7" });

            Assert.Equal("3", query["page"]);
            Assert.Equal("25", query["pageSize"]);
            Assert.Equal("Name eq 'x'", query["condition"]);
            Assert.Equal("Id,Name", query["includefields"]);
            // Although ExcludedFields is set here, no excludefields value is expected next to
            // includefields.
            Assert.Null(query["excludefields"]);
            // Ids are joined with commas in the order given.
            Assert.Equal("3,7", query["ids"]);
            // Descendant order is written as the field name followed by desc.
            Assert.Equal("Name desc", query["orderby"]);
            // Entries are joined with commas, and an entry with options adds them in parentheses,
            // separated by semicolons. The keys are page, pageSize, expand and orderBy, and
            // nesting repeats the same form, so the descending order for c appears two levels
            // deep.
            Assert.Equal("a,b(page=2;pageSize=10;expand=c(orderBy=name desc))", query["expand"]);
        }
    }
}
