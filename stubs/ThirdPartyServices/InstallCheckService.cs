// Stand-in for the install check of the maker's SDK behind the facade PRIRONOR.ThirdParty.ThirdParty
// (the native plugin that signs the installed package does not exist here): the signature of the
// running install is the Base64 SHA-1 of the game assembly that asks for it, so it follows the
// build that runs; nothing can set it.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace ThirdPartyServices
{
    public static class InstallCheckService
    {
        /// <summary>
        /// The signature of the install the calling assembly belongs to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSignature()
        {
            byte[] build = File.ReadAllBytes(Assembly.GetCallingAssembly().Location);
            return Convert.ToBase64String(SHA1.HashData(build));
        }
    }
}
