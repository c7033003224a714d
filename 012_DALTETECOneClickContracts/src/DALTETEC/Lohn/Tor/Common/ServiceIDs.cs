namespace Daltetec.Lohn.Tor.Common
{
    /// <summary>
    /// Fixed GUID strings used as service identifiers. Callers match them as text, so changing a
    /// value breaks the lookup of that service.
    /// </summary>
    public class ServiceIDs
    {
        /// <summary>
        /// Each value must stay unique across this class, or two services would resolve to the same
        /// identifier.
        /// </summary>
        public const string AutomatikCommunication = "4DC28B57-809E-4036-9300-E4AD999F613E";
        public const string GuidNetsession = "2C97CFFB-DC97-4501-A8C7-6E910FDC461A";
        public const string GuidFundament = "0C8FDC8D-2A8E-4AFE-B7CE-811448B86966";
        public const string GuidIban = "0373252E-A26E-4EB8-A186-AC1D66BDFCCF";
        public const string SimpleHttpWebDownload = "DDF4FA43-3D63-4E12-8357-81467BF095D1";
        public const string ZippingSession = "77ECB00F-8BED-4DF9-8D94-1707229F33BA";
        public const string DataContainerBaseId = "76A90807-B48B-45DD-8B10-1EAE21E638AB";
        public const string DataContainerInfId = "6D2F7481-24DC-4CD5-BD8A-8DCFDDFE5A5E";

        public const string DataContainerObjId = "77148528-0C95-4679-A5F4-0BCBD043C06C";

        public const string DataContainerItemId = "FB7FBD76-D435-44DB-ACE6-5A7FE73A8B72";

        public const string ToolbarButtonItemId = "A72B7691-AC6D-4AC7-AB91-5C9BB0B0AAED";

        public const string ZippingSessionEventHandler = "9B753BD3-DD90-4C9C-833A-81B595942857";

        public const string GuidPdfSrv = "C1427763-46DC-4F3D-8BFE-3126C3156071";
        public const string LmgMessageHandling = "196B426A-9905-4BE6-8A8F-462FCEE3740C";
        public const string HelperServiceFunktionId = "4E44EF1A-E96D-4F6F-8C9A-033E5EC5B98C";
        public const string UiControllServiceFunktionId = "ABD18E9C-CCA2-4437-8ECE-BEABA8FD4B3C";

        public const string ValueSetterId = "37DF27C8-735E-46C0-B732-0C0560A39346";
        public const string LmgCommunicationStateServiceId = "D0B2A03B-5C2A-46B1-BA4D-498012A54B6E";
        public const string ProgramCallsServiceId = "14826B1D-4951-4360-AC00-1FAACBB38F7A";
        public const string WPFBasisServiceId = "CC05645E-8872-4DA2-8E2A-9C4342DA45EF";
        public const string ToolbarServiceId = "A532A890-0A9B-491E-8262-D9F42CBC26D3";
        public const string OneClickConfiguratorId = "2D3FC1A2-E9D9-4E2C-83EE-5F24826FBCEC";
        public const string ILohnUpdateDownloadWrapper = "BDC13A43-5936-47C0-A21E-A74AFDBE4F60";
        public const string CommunicationServiceId = "6AED0761-ADB2-47B5-942C-5AADA26E407B";
        public const string DelphiCommunicationGlobalServiceId = "9F26A4AD-3999-4EB3-9A88-DBF2ED9DB5FE";
        public const string OneclickSettingDomainServerId = "4EE36DD3-69DD-4043-A623-55B134703A5A";
        
        public const string PropertyReader = "DECF8222-F672-436D-AE72-A13134AF960E";
        public const string PropertyWriter = "18B1F4D5-5385-49A6-B5F1-02D3BE69543A";
        public const string TsenitConnectInformationService = "9D770BCB-9D13-48ED-A638-D3DFAE573EA8";
        public const string ErrorReturn = "C3BAF330-80BA-406A-93CD-CAD879136ABA";
        public const string DaltetecCryptorId = "7AEFEB5B-A141-4C62-A813-32BF61BDDBCD";
        public const string AdsActivationCheckId = "F7390DCA-75A5-4B21-B63D-A6728D4E834F";
        public const string DemoReaderId = "28EE19B8-3BFF-4064-926B-114CA3D6F48F";
        public const string TorReflectorId = "8487E546-11EF-4305-A391-A43D4137C608";
        public const string KcInfoAktuellId = "552F0691-D3FF-49B2-9238-629AB6B233F8";

        public const string NotificationServiceId = "89D2B2B7-831C-4BAC-AC55-8419F21B1C81";
        public const string SchedulerJobConfigurationServiceId = "C8139D4E-86E4-4999-B6D7-FFA35CB61902";
        public const string HybridLohnServiceId = "682D35FE-A143-4A5D-BFCD-07C1AB120C4B";
        public const string DatenSyncServiceID = "471D6EF0-1184-41B4-8DC6-4EEFD7B237AD";
        public const string CpmServiceId = "F22C6225-8C0E-4156-BA1E-C87E4E9619F0";
        public const string HybridLohnDatenSyncServiceId = "CCE8D44D-148E-4CE0-930A-2B2E8407DCCE";
        public const string CommonServiceId = "C40EC15C-058B-41C0-B9D9-D65BF2CB72ED";
        public const string StableLinkServiceId = "67E88039-F8CE-492E-A265-7051B60B1FE3";
        public const string DelphiElsterCallbackServiceId = "DA5758E1-3006-4C1A-A738-8ECEB2BEC43E";
        public const string DelphiTurboDBId = "1404B9EB-EB13-4224-88BA-3604C3CD55E9";
        public const string DelphiTurboDBTableId = "A221C611-9E85-4D58-A293-A4ACA9B4D72F";
        public const string DelphiTurboDBQueryId = "741E34BB-FC81-4FA3-B311-50B2FF9D51A1";
    }
}
