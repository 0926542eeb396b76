namespace BrimeVik.Tools.Storage
{
    /// <summary>
    /// 所有存储类的基类或者接口，<see cref="StorageCache{T}"/>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IStorage<T> where T:new()
    {
        /// <summary>
        /// 读取类型T实例
        /// </summary>
        /// <returns></returns>
        T Read();
        /// <summary>
        /// 持久化存储类型T实例
        /// </summary>
        /// <param name="t"></param>
        void Store(T t);
    }
}
