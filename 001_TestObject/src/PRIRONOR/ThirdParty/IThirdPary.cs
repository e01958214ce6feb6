/*
 * Contract for an outside service: initialise, send named JSON events, send email.
 */
namespace PRIRONOR.ThirdParty
{
    public interface IThirdPary
    {
        void Init();
        void SendEvent(string eventName, string jsonString);
        void SendEmail();
    }
}
