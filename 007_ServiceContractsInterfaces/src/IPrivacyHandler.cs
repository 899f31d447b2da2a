/*
 * Contract to read and change whether privacy mode is on.
 */
namespace Service.Contracts.Interfaces
{
    public interface IPrivacyHandler
    {
        bool GetIsPrivacyOn();
        void SetIsPrivacyOn(bool isPrivacyOn);
    }
}
