// Stand-in for the SmartFox client's requests (Sfs2X.Requests: IRequest, LoginRequest, ExtensionRequest;
// the vendor client is not rebuilt): each holds what it is given until SmartFox.Send hands it to the
// game server stand-in.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public interface IRequest
    {
    }

    public class LoginRequest : IRequest
    {
        public LoginRequest(string userName, string password, string zoneName)
        {
            UserName = userName;
            Password = password;
            ZoneName = zoneName;
        }

        internal string UserName { get; }

        internal string Password { get; }

        internal string ZoneName { get; }
    }

    public class ExtensionRequest : IRequest
    {
        public ExtensionRequest(string extCmd, ISFSObject parameters)
        {
            Command = extCmd;
            Parameters = parameters ?? new SFSObject();
        }

        internal string Command { get; }

        internal ISFSObject Parameters { get; }
    }
}
