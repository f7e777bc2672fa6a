/*
 * An axis-aligned rectangle built from two opposite corners given in any order.
 */
using System;

namespace ralvarex.cdr
{
    public struct CDRBox
    {
        double m_x, m_y, m_w, m_h;
        public CDRBox(double x0, double y0, double x1, double y1)
        {
            // Corners in either order give the same box: (5,2,1,8) yields MinX 1, MinY 2, Width 4,
            // Height 6.
            m_x = x0 < x1 ? x0 : x1;
            m_y = y0 < y1 ? y0 : y1;
            m_w = Math.Abs(x1 - x0);
            m_h = Math.Abs(y1 - y0);
        }
        public double Width { get { return m_w; } }
        public double Height { get { return m_h; } }
        public double MinX { get { return m_x; } }
        public double MinY { get { return m_y; } }
    }
}
