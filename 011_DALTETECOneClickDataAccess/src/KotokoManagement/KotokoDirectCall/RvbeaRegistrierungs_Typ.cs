using System;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall {


    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlRootAttribute("DXRR", Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Registrierung_V1_0_0", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.rvbea.de/XMLSchema/RVBEA_Registrierung_V1_0_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RvbeaRegistrierungs_Typ {
        
        public RvbeaSteuerungsdaten_Typ Steuerungsdaten;
        
        [System.Xml.Serialization.XmlElementAttribute("Registrierung")]
        public RvbeaAnAbmeldungs_Typ[] Registrierung;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Versionsnummer;
        
        [System.Xml.Serialization.XmlNamespaceDeclarationsAttribute()]
        public System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
                    new System.Xml.XmlQualifiedName("reg", "http://www.rvbea.de/XMLSchema/RVBEA_Registrierung_V1_0_0"),
                    new System.Xml.XmlQualifiedName("complex", "http://www.rvbea.de/XMLSchema/RVBEA_Basistypen_Complex_V1_0_0")});
    }
}
