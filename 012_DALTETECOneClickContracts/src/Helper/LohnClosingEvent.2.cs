/*
 * Declares a parameterless void delegate; a combined instance calls each of its handlers in order.
 */
namespace DALTETEC.OneClick.Contracts.Helper;

public delegate void LohnClosingEvent();
