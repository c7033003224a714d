/*
 * Numbers user types with explicit values 0 to 8, so reordering the members keeps each stored
 * number; IhUndef is the default.
 */
namespace DALTETEC.OneClick.Contracts.Enums;

public enum DaltetecInHausUserTypes
{
    IhUndef                 = 0,

    IhNone                  = 1,
    IhRest                  = 2,

    IhGast                  = 3,
    IhLh                    = 4,
    IhPm                    = 5,
    IhQs                    = 6,
    IhTh                    = 7,
    IhProg                  = 8
}
