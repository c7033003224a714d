namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.rvbea.de/XMLSchema/Steuerungssatz_RVBEA")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.rvbea.de/XMLSchema/Steuerungssatz_RVBEA", IsNullable=false)]
    public class Rvbea_AGTORV {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DXEB", typeof(RvbeaAntwort_Typ), Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Antwort_V1_1_0")]
        [System.Xml.Serialization.XmlElementAttribute("DXRR", typeof(RvbeaRegistrierungs_Typ), Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Registrierung_V1_0_0")]
        public object[] Items;
    }
}
