namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    /// <summary>
    /// Rule of a protobuf data field; the rule configuration (JSON) names it.
    /// </summary>
    public enum ProtobufDatafieldValidationRule
    {
        None,
        ExistenzCheck,
        XorExistenzCheck,
        AllExistenzInBlockCheck,
        DoubletCheck,
        ConditionalExistenceCheck,
        RelationCheck
    }

    /// <summary>
    /// How the fields of a ValidationRuleNew combine.
    /// </summary>
    public enum DaltetecLogicOpereation
    {
        None,
        And,
        Or
    }

    /// <summary>
    /// The list a flattened pair belongs to; None (the default) takes every pair.
    /// </summary>
    public enum ItemTypes
    {
        None,
        CommunicationItems,
        CompensationAgreements,
        Establishments,
        WageTypes,
        ActiveHealthInsurance
    }

    /// <summary>
    /// Direction in which a mapped field is converted; Bidirectional is the default of the field map.
    /// </summary>
    public enum ConvertDirection
    {
        None,
        ToHybridLohn,
        FromHybridLohn,
        Bidirectional
    }
}
