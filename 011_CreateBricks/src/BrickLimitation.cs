/*
 * Holds two integer limits, a length limit and an over limit, stored by the constructor and
 * exposed through read-write properties that apply no range checks.
 */
namespace CreateBricks
{
    class BrickLimitation
    {
        private int m_LengthLimitaion;
        private int m_OverLimitation;

        public BrickLimitation(int m_LengthLimitaion, int m_OverLimitation)
        {
            this.m_LengthLimitaion = m_LengthLimitaion;
            this.m_OverLimitation = m_OverLimitation;
        }

        public int LengthLimitaion { get { return m_LengthLimitaion; } set { m_LengthLimitaion = value; } }
        public int OverLimitation { get { return m_OverLimitation; } set { m_OverLimitation = value; } }


    }
}
