/*
 * Holds a single string key and its string value.
 */
namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    public class Property
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}
