using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// Full repository contract for UserSetting, whose entities carry no Id property.
    /// </summary>
    public interface IUserSettingRepository : IRepository<UserSetting>
    {
    }
}
