/*
 * Operation kinds that carry a string for messages and an XmlEnum name for XML. Only the primary
 * members other than None have XmlEnum.
 */
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.Enums
{
	public enum LmgOperation
	{
		/// <summary>
		/// None maps to a null string, so code that reads the attribute must handle null rather
		/// than text.
		/// </summary>
		[EnumStringValue(null)]
        None = 0 ,
		[EnumStringValue("create"), XmlEnum("create")]
		Create = 1,
		[EnumStringValue("resetpassword"), XmlEnum("resetpassword")]
		ResetPassword = 2,
		[EnumStringValue("update"), XmlEnum("update")]
		Update = 3,
		[EnumStringValue("sync"), XmlEnum("sync")]
		Sync = 4,
        [EnumStringValue("createsecret"), XmlEnum("createsecret")]
        Createsecret = 5,
		[EnumStringValue("createWithSecret"), XmlEnum("createWithSecret")]
		CreateWithSecret = 6,
		// The names the message handlers use; each carries the string of its member.
		[EnumStringValue("create")] Post = Create,
		[EnumStringValue("update")] Patch = Update,
		/// <summary>
		/// ChangeLogin and Patch both equal Update, so at runtime the three cannot be told apart.
		/// </summary>
		[EnumStringValue("update")] ChangeLogin = Update,
		[EnumStringValue("createWithSecret")] StartRegistration = CreateWithSecret
	}
}
