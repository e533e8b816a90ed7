/*
 * Turns repository query options into request addresses. ProcessOptions maps a
 * RepositoryQueryOptions and an id list onto a NameValueCollection of query parameters, calling
 * BuildExpandParam to flatten nested expands into one expand value. CreateUrl joins the client's
 * base address and an endpoint path, and takes such a collection as its optional query. The
 * collection comes from HttpUtility.ParseQueryString, whose text form URL-encodes the values, so
 * the helpers build raw values and leave escaping to that step.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
using EvvaLin.HttpClients;

namespace EvvaLin.Repositories.REST.ServerCommunication
{
    public class ServerCommunication
    {
        /// <summary>
        /// Joins base address and endpoint with exactly one slash. Example: a base ending in /api
        /// with endpoint /scripts gives .../api/scripts, and endpoint scripts gives the same.
        /// </summary>
        internal static string CreateUrl(IHttpClient client, string endpoint, NameValueCollection queryString = null)
        {
            var baseAddress = client.BaseAddress.ToString();
            if (!baseAddress.EndsWith("/"))
            {
                baseAddress += "/";
            }

            // Remove "/" prepended to the endpoint.
            if (endpoint.StartsWith("/"))
            {
                // Only the first character is dropped, so an endpoint starting with two slashes
                // still leaves one extra slash after the joining slash.
                endpoint = endpoint.Remove(0, 1);
            }

            // Add the endpoint to the baseAddress.
            baseAddress += endpoint;

            var uriBuilder = new UriBuilder(baseAddress);
            if (queryString != null)
            {
                // Setting Query writes the collection as URL-encoded text; when queryString is
                // null, no query is set here.
                uriBuilder.Query = queryString.ToString();
            }
            return uriBuilder.ToString();
        }

        /// <summary>
        /// Writes expands as comma-separated keys, each followed by its options in parentheses
        /// separated by semicolons, and recurses for nested expands. Example: owner with null
        /// options and items with Page 2 and PageSize 10 give owner,items(page=2;pageSize=10).
        /// </summary>
        internal static void BuildExpandParam(StringBuilder expandParam, Dictionary<string, RepositoryQueryOptions> expands)
        {
            string strBreak = "";
            foreach (var expand in expands)
            {
                expandParam.AppendFormat("{0}{1}",strBreak, expand.Key);
                strBreak = ",";

                // A null value writes the bare key; a non-null value with no option set still
                // writes empty parentheses, as in items().
                if (expand.Value != null)
                {
                    expandParam.Append("(");
                    RepositoryQueryOptions options = expand.Value;
                    string strBreakE = "";
                    if (options.Page.HasValue)
                    {
                        expandParam.AppendFormat("{0}page={1}", strBreakE, options.Page.Value);
                        strBreakE = ";";
                    }
                    if (options.PageSize.HasValue)
                    {
                        expandParam.AppendFormat("{0}pageSize={1}", strBreakE, options.PageSize.Value);
                        strBreakE = ";";
                    }
                    if (options.Condition != null)
                    {
                        expandParam.AppendFormat("{0}condition={1}", strBreakE, ExpressionSyntax.CreateExpressionString(options.Condition));
                        strBreakE = ";";
                    }
                    // Unlike ProcessOptions, this writes both included and excluded fields when
                    // both are set, and uses the names includeFields and excludeFields.
                    if (options.IncludedFields != null && options.IncludedFields.Count > 0)
                    {
                        expandParam.AppendFormat("{0}includeFields={1}", strBreakE, string.Join(",", options.IncludedFields));
                        strBreakE = ";";
                    }
                    if (options.ExcludedFields != null && options.ExcludedFields.Count > 0)
                    {
                        expandParam.AppendFormat("{0}excludeFields={1}", strBreakE, string.Join(",", options.ExcludedFields));
                        strBreakE = ";";
                    }
                    if (options.OrderBy != null)
                    {
                        string Order = "asc";
                        if (options.OrderBy.Order == OptionOrderBy.OrderType.Descendant)
                        {
                            Order = "desc";
                        }
                        expandParam.AppendFormat("{0}orderBy={1} {2}", strBreakE, options.OrderBy.FieldName, Order);
                        strBreakE = ";";
                    }
                    if (options.Expands != null && options.Expands.Count > 0)
                    {
                        StringBuilder expandParamE = new StringBuilder();
                        // The nested list is built in its own builder, so its commas stay inside
                        // this expand's parentheses; the recursion depth follows the nesting of
                        // Expands.
                        BuildExpandParam(expandParamE, options.Expands);
                        expandParam.AppendFormat("{0}expand={1}", strBreakE, expandParamE.ToString());
                    }
                    expandParam.Append(")");
                }
            }
        }

        /// <summary>
        /// Process The options to generate the query string for the getList request.
        /// </summary>
        /// <param name="options">The options of the query.</param>
        /// <param name="ids">An enumerable with the entity ids.</param>
        /// <returns>The query string for the getList request.</returns>
        public static NameValueCollection ProcessOptions(RepositoryQueryOptions options, IEnumerable<string> ids)
        {
            // An empty HttpUtility collection; its ToString yields URL-encoded query text suitable
            // for CreateUrl.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            if (options.Page.HasValue)
            {
                queryString["page"] = options.Page.Value.ToString();
            }

            if (options.PageSize.HasValue)
            {
                queryString["pageSize"] = options.PageSize.Value.ToString();
            }

            if (options.Condition != null)
            {
                queryString["condition"] = ExpressionSyntax.CreateExpressionString(options.Condition);
            }

            // Only one field list is sent: included fields win, and excluded fields are used only
            // when no included field is given. IncludedFields is read without a null check, and
            // ExcludedFields too when IncludedFields is empty.
            if (options.IncludedFields.Count > 0)
            {
                queryString["includefields"] = string.Join(",", options.IncludedFields);
            }
            else if (options.ExcludedFields.Count > 0)
            {
                queryString["excludefields"] = string.Join(",", options.ExcludedFields);
            }

            // ids is materialized once with ToList unless it is already a list, so Any and Join do
            // not enumerate it separately. Example: a, b gives ids=a,b, and an empty list adds no
            // ids key.
            var idsList = ids as IList<string> ?? ids.ToList();
            if (idsList.Any())
            {
                queryString["ids"] = String.Join(",", idsList);
            }
        
            if (options.OrderBy != null)
            {
                var Order = "asc";
                
                if (options.OrderBy.Order == OptionOrderBy.OrderType.Descendant)
                {
                    Order = "desc";
                }

                // Example: FieldName name with Descendant gives orderby=name desc; any other Order
                // value gives asc.
                queryString["orderby"] = string.Format("{0} {1}", options.OrderBy.FieldName, Order);
            }

            if (options.Expands != null && options.Expands.Count > 0)
            {
                StringBuilder expandParam = new StringBuilder();
                BuildExpandParam(expandParam, options.Expands);
                queryString["expand"] = expandParam.ToString();
            }
            return queryString;
        }

    }
}
