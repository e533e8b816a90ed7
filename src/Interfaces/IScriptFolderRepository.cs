/*
 * Full repository contract for ScriptFolder, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IScriptFolderRepository : IRepository<ScriptFolder>
    {
    }
}
