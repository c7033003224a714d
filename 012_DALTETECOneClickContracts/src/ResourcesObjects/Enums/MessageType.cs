using DALTETEC.OneClick.Contracts.Attributes;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    /// <summary>
    /// Message types of the gateway, parsed by name from the message description. An unknown name
    /// parses to Undefined (0), which no handler takes. Ping and MarketPlaceResponse are the names
    /// the portal side uses for PingRequest and MarketplaceApp; PayrollData carries the generic messages.
    /// </summary>
    public enum MessageType
    {
        Undefined = 0,
        Generic,
        GenericReport,
        [EnumStringValue("PayrollData")]
        GenericResponse,
        LmgGenericMessage,
        PingRequest,
        Ping = PingRequest,
        MarketplaceApp,
        MarketPlaceResponse = MarketplaceApp,
        Rueck_PrintFaktura,
        RueckPrintFakturaDocument,
        SocialNetworkSecret,
        [EnumStringValue("rueck_socialnetwork")]
        SocialNetworkMemberUpdate,
        LmgSocialNetworkAssignmentUpdateRequest,
        LmgSocialNetworkUpdateOutgoing,
        [EnumStringValue("SocialNetwork")]
        LogindocumentRequest,
        LoginInfoUpdated,
        OrganizationDetailsUpdate,
        CommunicationEvent,
        CommunicationEventCreate,
        [EnumStringValue("CpmSyncRequest")]
        CpmFullSyncRequest,
        CpmFullSyncResponse,
        CpmSyncResponse,
        CpmVersionChangeRequest,
        [EnumStringValue("documentstack")]
        DocumentStack,
        [EnumStringValue("out document uploads")]
        DocumentUploadEvent,
        DocumentUploaded,
        InvoiceDetail,
        [EnumStringValue("rueck_printfaktura")]
        InvoicePrintRequest,
        InvoiceUpdateRequest,
        [EnumStringValue("sdn.directory.licenses.changeevent")]
        LicenseChange,
        LicensesChanged,
        [EnumStringValue("sdn.directory.licenses.stateevent")]
        LicensesStateChange,
        LicensesStatusChanged
    }
}
