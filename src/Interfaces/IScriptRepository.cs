/*
 * Full repository contract for Script, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IScriptRepository : IRepository<Script>
    {
    }
}
