using System;
using System.Windows.Forms;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Main window state and bounds, saved to AppState.xml on exit and restored at start.
    /// </summary>
    [Serializable]
    public class AppState
    {
        private FormWindowState m_WindowState;
        private int m_Width;
        private int m_Height;
        private int m_X;
        private int m_Y;

        public FormWindowState WindowState
        {
            get { return m_WindowState; }
            set { m_WindowState = value; }
        }

        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public int X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        public int Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
    }
}
