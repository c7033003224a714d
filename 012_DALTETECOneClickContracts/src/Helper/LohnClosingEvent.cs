/*
 * Parameterless void delegate type; its handlers receive no arguments and no sender.
 */
namespace DALTETEC.OneClick.Contracts.Helper
{
	public delegate void LohnClosingEvent();
}
