/*
 * Full repository contract for RetiredAsset, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IRetiredAssetRepository : IRepository<RetiredAsset>
    {
    }
}
