namespace DALTETEC.OneClick.Contracts.ResourcesObjects.Enums
{
    /// <summary>
    /// Member roles; the names are the wire values (parsed with Enum.Parse and compared by name).
    /// </summary>
    public enum MemberType
    {
        Default = 0,
        Organization,
        Networkcompany,
        NetworkMember,
        ClerkObject,
        StbEmployeeObject,
        ClientPostmaster,
        PortalUser,
        StbAsEmployer,
        Stbemployee,
        StbAsHrRepresentative,
        Stbpostmaster,
        StbembployeeMember,
        StbPostmasterMember,
        Admin,
        Auditor,
        Auditordelegate,
        User,
        Postkorb,
        client_admin,
        client_postmaster,
        Administrator,
        AdministratorPr88,
        Clerk,
        ClerkRegular,
        Client_PortalUser,
        Client_Postmaster,
        Company,
        CompanyEmployee,
        CompanyManagerNotInUse,
        Employee,
        ExternCommunityExpert,
        MA,
        Postmaster,
        StbEmployee,
        StbManager,
        TaxEmployee,
        Taxoffice,
        TK,
        WorkingStudent
    }
}
