/*
 * Declares an empty public converter class that has no members.
 */
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class VacationConverter
    {
    }
}
