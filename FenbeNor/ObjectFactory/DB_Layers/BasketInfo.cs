using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// One basket order file of a BasketMaster list: its name, type, status and where the file
    /// lies.
    /// </summary>
    [Serializable]
    public class BasketInfo
    {
        private string m_BasketName;
        private string m_BasketType;
        private string m_Status;
        private string m_FileName;
        private string m_FilePath;

        public string BasketName
        {
            get { return m_BasketName; }
            set { m_BasketName = value; }
        }

        public string BasketType
        {
            get { return m_BasketType; }
            set { m_BasketType = value; }
        }

        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
    }
}
