using System;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using DALTETEC.OneClick.DataAccess.ISAM;
using Dorrinex.Service.MessageGateway.Contract;
using IMessageHandler = Daltetec.Lohn.Lmg.DataAccess.Contracts.IGenericHandler;

namespace Daltetec.Lohn.Lmg.DataAccess.RueckSocialNetwork
{
    /// <summary>
    ///     Handles requests from the social network. Can ONLY handle member changes.
    /// </summary>
    internal class SocialNetworkMemberSyncHandler : IMessageHandler, IDisposable
    {
        private readonly string _dataDirectory;
        private readonly Guid _organizationId;

        /// <summary>
        /// The repositories are created lazily by the Ensure methods, so a message only opens the
        /// stores it actually touches.
        /// </summary>
        private LofiRepository _lofiRepository;
        private LoofRepository _loofRepository;
        private LopeRepository _lopeRepository;

        /// <summary>
        ///     Instantiates a new instance of <see cref="SocialNetworkMemberSyncHandler" />
        /// </summary>
        /// <param name="organizationId">The organization.Id</param>
        /// <param name="dataDirectory">The LOHN data directory</param>
        public SocialNetworkMemberSyncHandler(Guid organizationId, string dataDirectory)
        {
            if (organizationId == Guid.Empty)
            {
                throw new ArgumentException("organizationId can not be empty");
            }

            if (string.IsNullOrEmpty(dataDirectory))
            {
                throw new ArgumentNullException(nameof(dataDirectory));
            }

            _dataDirectory = dataDirectory;
            _organizationId = organizationId;
        }

        /// <summary>
        ///     Handles the message.
        /// </summary>
        /// <typeparam name="T">Must be of type MemberLmg.</typeparam>
        /// <param name="descroption">The descroption.</param>
        /// <param name="data">The data.</param>
        /// <returns>true or false</returns>
        public bool Handle<T>(MessageDescription descroption, T data)
        {
            // This type check runs before the null check. A null data is not MemberLmg, so null
            // input raises InvalidOperationException rather than ArgumentNullException.
            if (!(data is MemberLmg))
            {
                throw new InvalidOperationException($"\"{typeof(T)}\" is not allowed here");
            }

            if (data == null)
                throw new ArgumentNullException(nameof(data));

            var member = data as MemberLmg;

            // For Organization members the company is never read, and company stays null. Such
            // members match neither branch below and end at return false, so the update helpers
            // never see a null company.
            LegacyFirma company = null;

            if (member.MemberType != MemberType.Organization.ToString())
            {
                EnsureLofiRepository();

                // Reports failure rather than throwing when the organization has no company
                // record.
                if (!_lofiRepository.TryRead(_organizationId, out company))
                {
                    return false;
                }
            }

            if (member.MemberType == MemberType.User.ToString())
            {
                return HandleEmployeeUpdate(company, member);
            }

            if (member.MemberType == MemberType.Admin.ToString() ||
                member.MemberType == MemberType.Postkorb.ToString())
            {
                return HandlePostmasterUpdate(company, member);
            }

            // Unknown member types are rejected with false rather than an exception.
            return false;
        }

        /// <summary>
        ///     Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            _lofiRepository?.Dispose();
        }

        /// <summary>
        ///     Handles an update to the postmaster.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="member">The member.</param>
        /// <returns>true or false</returns>
        private bool HandlePostmasterUpdate(LegacyFirma company, MemberLmg member)
        {
            EnsureLoofRepository();
            LegacyLoofRecord loofRecord;

            // Guid.Parse throws FormatException if MemberId is not a valid GUID. A record that
            // does not exist makes the method return false.
            if (!_loofRepository.TryRead(company.Firmennummer, Guid.Parse(member.MemberId), out loofRecord))
            {
                return false;
            }

            // Only the login name is copied for admin and mailbox members. E-mail is left
            // unchanged here, unlike in the employee update.
            loofRecord.Loginname = member.LoginName;

            // Success means the store returned MistCodes.Ok. Any other code maps to false.
            return _loofRepository.Update(loofRecord, company.Firmennummer) == MistCodes.Ok;
        }

        /// <summary>
        ///     Handles an update to an employee.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="member">The member.</param>
        /// <returns>true or false</returns>
        private bool HandleEmployeeUpdate(LegacyFirma company, MemberLmg member)
        {
            EnsureLopeRepository();
            LegacyPersonal lopeRecord;

            // The employee record is keyed by the company number plus the member GUID. A malformed
            // MemberId throws instead of returning false.
            if (!_lopeRepository.TryRead(company.Firmennummer, Guid.Parse(member.MemberId), out lopeRecord))
            {
                return false;
            }

            // Employees get both the login name and the e-mail overwritten, including with null or
            // empty values if the message carries them.
            lopeRecord.MemberLoginName = member.LoginName;
            lopeRecord.EMail = member.Email;

            return _lopeRepository.Update(lopeRecord, company.Firmennummer) == MistCodes.Ok;
        }

        /// <summary>
        ///     Ensures the lofi repository.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">_lofiRepository can not be null</exception>
        private void EnsureLofiRepository()
        {
            if (_lofiRepository == null)
                _lofiRepository = new LofiRepository(_dataDirectory);
            if (_lofiRepository == null)
                throw new ArgumentNullException(nameof(_lofiRepository) + " can not be null");
        }

        /// <summary>
        ///     Ensures the lope repository.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">_lopeRepository can not be null</exception>
        private void EnsureLopeRepository()
        {
            if (_lopeRepository == null)
                _lopeRepository = new LopeRepository(_dataDirectory);
            if (_lopeRepository == null)
                throw new ArgumentNullException(nameof(_lopeRepository) + " can not be null");
        }

        /// <summary>
        ///     Ensures the loof repository.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">_loofRepository can not be null</exception>
        private void EnsureLoofRepository()
        {
            if (_loofRepository == null)
                _loofRepository = new LoofRepository(_dataDirectory);
            if (_loofRepository == null)
                throw new ArgumentNullException(nameof(_loofRepository) + " can not be null");
        }
    }
}
