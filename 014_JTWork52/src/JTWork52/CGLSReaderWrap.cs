/*
 * Holds a native CGLSReader pointer; disposing passes it to Module1.gmy with 1 and clears it,
 * while Close passes it to Module1.guu.
 */
using System;

namespace JTWork52
{
    public class CGLSReaderWrap : IDisposable
    {
        private unsafe CGLSReader* m_pAcadDwg;

        private unsafe void ReleaseReader()
        {
            if (m_pAcadDwg != null)
            {
                CGLSReader* h = m_pAcadDwg;
                void* n;
                if (h != null)
                {
                    n = Module1.gmy(h, 1u);
                }
                else
                {
                    n = null;
                }

                // Clearing the field makes any later Dispose skip the call.
                m_pAcadDwg = null;
            }
        }

        public unsafe void Close()
        {
            // The field stays set here, so a later Dispose still reaches gmy.
            Module1.guu(m_pAcadDwg);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseReader();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
