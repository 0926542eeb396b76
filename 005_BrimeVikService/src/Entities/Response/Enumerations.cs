namespace BrimeVik.Service.Entities.Response
{
    /// <summary>What a category tree node stands for; the company tree's nodes go under two names.</summary>
    public enum CategoryTreeType
    {
        Category,
        CompanyModelType,
        Org,
        SupplierGroup,
        SupplierGroupApply,
        MODEL_TYPE = CompanyModelType,
        ORGNIZATION = Org,
        SUPPLY_GROUP = SupplierGroup,
        COMPANY = SupplierGroupApply
    }

    /// <summary>Where the server's processing of a private (uploaded) family stands.</summary>
    public enum RfaJobStatus
    {
        Prepare = 0,
        Processing = 1,
        Success = 99,
        Error = -1
    }
}
