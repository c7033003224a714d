/*
 * Four channels with implicit values, from api = 0 through WebCenter = 3.
 */
namespace DALTETEC.OneClick.Contracts.Helper;

public enum AocKommnikationsKanal { api, lmgLohn, akteDll, WebCenter }
