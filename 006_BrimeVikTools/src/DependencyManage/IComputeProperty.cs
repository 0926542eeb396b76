/*
 * Internal contract with a single parameterless Update method.
 */
namespace BrimeVik.Tools.DependencyManage
{
    internal interface IComputeProperty
    {
        void Update();
    }
}
