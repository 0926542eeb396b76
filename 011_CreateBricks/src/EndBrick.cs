/*
 * Holds a Gap and a Length, the pair MidSRegion computes for the pieces at each end of a row.
 */
namespace CreateBricks
{
    class EndBrick
    {
        long m_Gap;
        long m_Length;

        public long Gap {
            get => m_Gap;
            set => m_Gap = value;
        }

        public long Length {
            get => m_Length;
            set => m_Length = value;
        }
    }
}
