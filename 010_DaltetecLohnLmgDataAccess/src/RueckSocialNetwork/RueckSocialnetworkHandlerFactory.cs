using System;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Enums;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;

namespace Daltetec.Lohn.Lmg.DataAccess.RueckSocialNetwork
{
    /// <summary>
    ///     Handler factory for messages to the social network.
    /// </summary>
    internal class RueckSocialnetworkHandlerFactory
    {
        /// <summary>
        ///     Creates the handler based on the operation.
        /// </summary>
        /// <typeparam name="T">Must be of type MemberLmg.</typeparam>
        /// <param name="operation">The <see cref="LmgOperation" />.</param>
        /// <param name="organizationId">The OrganizationId</param>
        /// <param name="dataDirectory">The data directory.</param>
        /// <returns>null or the created <see cref="IGenericHandler" />.</returns>
        public IGenericHandler CreateHandler<T>(LmgOperation operation, Guid organizationId, string dataDirectory)
        {
            // Only a MemberLmg payload gets a handler. Any other type still counts as a known
            // operation, and the method returns null instead of throwing.
            var isMemberMessage = typeof(T) == typeof(MemberLmg);

            switch (operation)
            {
                // ChangeLogin is the only operation this factory maps. Any other operation throws.
                case LmgOperation.ChangeLogin:
                {
                    if (isMemberMessage)
                    {
                        return new SocialNetworkMemberSyncHandler(organizationId, dataDirectory);
                    }
                }   break;
                default:
                    throw new ArgumentException($"No handler for operation \"{operation}\"");
            }

            // This is reached only for ChangeLogin with a T that is not MemberLmg. Callers must
            // handle null.
            return null;
        }
    }
}
