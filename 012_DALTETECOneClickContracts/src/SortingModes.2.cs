/*
 * Three modes with implicit values; Default is 0 and therefore the default value.
 */
namespace DALTETEC.OneClick.Contracts;

public enum SortingModes
{
    Default,
    Alternative1,
    Alternative2
}
