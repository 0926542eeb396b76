using System;
using SharpDX;

namespace CreateBricks
{
    /// <summary>
    /// 轨迹球: turns mouse drags in a window into a rotation (points on a unit sphere) and keeps a
    /// translation for panning, clamped to a radius.
    /// </summary>
    class ArcBall
    {
        private int m_Width;
        private int m_Height;
        private Quaternion m_Down;
        private Quaternion m_Now;
        private Vector3 m_DownPt;
        private Vector3 m_Translation;
        private float m_TranslationRadius;
        private bool m_Drag;

        public ArcBall(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            Reset();
        }

        public void Reset()
        {
            m_Down = Quaternion.Identity;
            m_Now = Quaternion.Identity;
            m_Translation = Vector3.Zero;
            m_TranslationRadius = 1.0f;
            m_Drag = false;
        }

        public void SetTranslationRadius(float radius)
        {
            m_TranslationRadius = radius;
        }

        public void SetTranslation(float x, float y, float z)
        {
            m_Translation = new Vector3(x, y, z);
        }

        /// <summary>
        /// Moves the translation by (x, y, z) scaled by the translation radius.
        /// </summary>
        public void AddTranslation(float x, float y, float z)
        {
            m_Translation += new Vector3(x, y, z) * m_TranslationRadius;
        }

        public void OnBegin(int x, int y)
        {
            m_Drag = true;
            m_Down = m_Now;
            m_DownPt = ScreenToVector(x, y, m_Width, m_Height);
        }

        public void OnMove(int x, int y)
        {
            if (!m_Drag)
                return;
            Vector3 to = ScreenToVector(x, y, m_Width, m_Height);
            Vector3 axis = Vector3.Cross(m_DownPt, to);
            Quaternion drag = new Quaternion(axis, Vector3.Dot(m_DownPt, to));
            m_Now = m_Down * drag;
        }

        /// <summary>
        /// The point of the unit sphere under a window point: the window maps to [-1, 1] (Y up);
        /// outside the sphere's disc the point lies on its rim.
        /// </summary>
        public static Vector3 ScreenToVector(float x, float y, int width, int height)
        {
            float sx = -(x - width / 2.0f) / (width / 2.0f);
            float sy = (y - height / 2.0f) / (height / 2.0f);
            float mag = sx * sx + sy * sy;
            if (mag > 1.0f)
            {
                float scale = 1.0f / (float)Math.Sqrt(mag);
                return new Vector3(sx * scale, sy * scale, 0.0f);
            }
            return new Vector3(sx, sy, (float)Math.Sqrt(1.0f - mag));
        }
    }
}
