namespace BrimeVik.Tools.Rest
{
    /// <summary>
    /// <see cref="IRestService"/>发送成功后，返回结果的处理接口
    /// </summary>
    public interface IResponseHandler
    {
        /// <summary>
        /// 处理<paramref name="request"/>的Rest响应
        /// </summary>
        /// <param name="request">Rest请求信息</param>
        /// <param name="content">Rest响应信息</param>
        /// <typeparam name="T"></typeparam>
        /// <returns>返回为对象类型<typeparamref name="T"/></returns>
        T HandleResponse<T>(RequestData request, object content);
    }
}
