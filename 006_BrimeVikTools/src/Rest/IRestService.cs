namespace BrimeVik.Tools.Rest
{
    /// <summary>
    /// <para><see cref="IRestService"/>是整个RestApi体系的路由</para>
    /// <para>通过路由调用响应接口。<see cref="Invoke{T}"/></para>
    /// </summary>
    public interface IRestService
    {
        /// <summary>
        /// <para>发送执行Rest请求</para>
        /// </summary>
        /// <param name="data">Rest请求信息，包含Url,发送类型，方法类型等</param>
        /// <param name="handler">处理<see cref="Invoke{T}"/>的Rest响应</param>
        /// <param name="force">是否强制重连</param>
        /// <typeparam name="T">处理<see cref="Invoke{T}"/>的响应结果类型</typeparam>
        T Invoke<T>(RequestData data, IResponseHandler handler, bool force);
    }
}
