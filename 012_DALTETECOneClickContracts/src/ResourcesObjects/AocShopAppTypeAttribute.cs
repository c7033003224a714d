/*
 * Attribute carrying an id, a name and an app key, given in that order to its constructor. The
 * properties stay settable afterwards.
 */
using System;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    public class AocShopAppTypeAttribute : Attribute
    {
        public AocShopAppTypeAttribute(string id, string name, string appKey)
        {
            Id = id;
            Name = name;
            AppKey = appKey;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string AppKey { get; set; }  
    }
    
}
