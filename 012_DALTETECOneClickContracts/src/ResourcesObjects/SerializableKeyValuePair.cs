using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    [DataContract]
    public class SerializableKeyValuePair
    {
        public SerializableKeyValuePair() { }

        public SerializableKeyValuePair(string key, string value) { Key = key; Value = value; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Properties as the portal sends them: a list of key/value pairs.
    /// </summary>
    [CollectionDataContract]
    public class SerializableKeyValuePairList : List<SerializableKeyValuePair>
    {
        /// <summary>
        /// A repeated key keeps its last value; null stays null.
        /// </summary>
        public static explicit operator Dictionary<string, string>(SerializableKeyValuePairList list)
        {
            if (list == null)
                return null;
            var result = new Dictionary<string, string>();
            foreach (var pair in list)
                result[pair.Key] = pair.Value;
            return result;
        }
    }
}
