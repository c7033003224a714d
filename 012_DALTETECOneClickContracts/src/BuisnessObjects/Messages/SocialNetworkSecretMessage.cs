/*
 * Message whose type and module are both fixed by its constructor, so every instance carries the
 * same pair.
 */
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects.Messages
{
	public class SocialNetworkSecretMessage : OneClickMessage
	{
		public SocialNetworkSecretMessage()
			: base(MessageType.SocialNetworkSecret, AdsModuleType.None)
		{
		}
	}
}
