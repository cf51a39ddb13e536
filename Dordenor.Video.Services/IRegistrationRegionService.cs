/*
 * Declares saving a region codename for a user id, returning a response message.
 */
using Dordenor.Video.Contracts.Messages;
namespace Dordenor.Video.Services
{
    public interface IRegistrationRegionService
    {
        RegistrationRegionResponse SaveRegion(int userId, string regionCodename);
    }
}
