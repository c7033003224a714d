namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    /// <summary>
    /// Message types of the gateway, parsed by name from the message description. An unknown name
    /// parses to Undefined (0), which no handler takes. Ping and MarketPlaceResponse are the names
    /// the portal side uses for PingRequest and MarketplaceApp.
    /// </summary>
    public enum MessageType
    {
        Undefined = 0,
        Generic,
        GenericReport,
        GenericResponse,
        LmgGenericMessage,
        PingRequest,
        Ping = PingRequest,
        MarketplaceApp,
        MarketPlaceResponse = MarketplaceApp,
        Rueck_PrintFaktura,
        RueckPrintFakturaDocument,
        SocialNetworkSecret,
        SocialNetworkMemberUpdate,
        LmgSocialNetworkAssignmentUpdateRequest,
        LmgSocialNetworkUpdateOutgoing,
        LogindocumentRequest,
        LoginInfoUpdated,
        OrganizationDetailsUpdate,
        CommunicationEvent,
        CommunicationEventCreate,
        CpmFullSyncRequest,
        CpmFullSyncResponse,
        CpmSyncResponse,
        CpmVersionChangeRequest,
        DocumentStack,
        DocumentUploadEvent,
        DocumentUploaded,
        InvoiceDetail,
        InvoicePrintRequest,
        InvoiceUpdateRequest,
        LicenseChange,
        LicensesChanged,
        LicensesStateChange,
        LicensesStatusChanged
    }
}
