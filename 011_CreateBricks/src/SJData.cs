/*
 * Carries one join position: the isIn flag and the X of the given JoinData's j point, both
 * settable afterwards.
 */
namespace CreateBricks
{
    class SJData
    {
        bool isIn;
        long m_X;
        public SJData(JoinData j)
        {
            isIn = j.isIn;
            X = j.j.X;
        }

        public bool IsIn {
            get => isIn;
            set => isIn = value;
        }
        public long X {
            get => m_X;
            set => m_X = value;
        }
    }
}
