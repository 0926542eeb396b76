/*
 * Contract for a handler that receives an exception to deal with.
 */
using System;

namespace BrimeVik.Tools.Message
{
    
    public interface IGCMClientExceptionHandle
    {
        void HandleException(Exception e);
    }

}
