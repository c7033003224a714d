using System;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    /// <summary>
    /// One mapping row that links a legacy field (Daltetec_FeldID, Feldname) to its protobuf field
    /// (Protobuff_ID, Modified_Protobuff_ID). Every identifier is held as a string, numeric ones
    /// included.
    /// </summary>
    public class HybridLohnDALTETECLohnMapping
    {
        public String KeyTable { get; set; }
        public String ExistKeyInPuZ { get; set; }
        public String PfadSmartPayroll { get; set; }
        public String Row { get; set; }
        public String Position { get; set; }
        public String Name { get; set; }
        public String Feldname { get; set; }
        public String ID { get; set; }
        public String Modified_Protobuff_ID { get; set; }
        public String Protobuff_Name { get; set; }
        public String Protobuff_ID { get; set; }
        public String OnPremise { get; set; }
        public String Daltetec_FieldName { get; set; }
        public String Feldgruppe { get; set; }
        public String Daltetec_Feldgruppe { get; set; }
        public String Daltetec_FeldID { get; set; }
        public String FieldBezeichnung { get; set; }
        public String Personalstamm_Maske { get; set; }
        public String Sonstige_Hinweise { get; set; }
        public Object CurrentValue { get; set; }
    }
}
