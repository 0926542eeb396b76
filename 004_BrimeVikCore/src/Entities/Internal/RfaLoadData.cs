namespace BrimeVik.Core.Entities.Internal
{
    /// <summary>
    /// Rfa加载接口参数
    /// </summary>
    public class RfaLoadData
    {
    }
}
