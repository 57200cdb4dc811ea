/*
 * Holds a grid theme choice as a serializable record of theme name, grid theme name and an active
 * flag. Each property carries a Dapfor FieldAttribute whose identifier matches the property's own
 * name.
 */
using System;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    #region Themes
    [Serializable]
    public class TxThemes
	{
		private string m_ThemeName;
		private string m_GridThemeName;
		private bool m_IsActive;
		
        [FieldAttribute("IsActive")]
        public bool IsActive
        {
            get { return m_IsActive; }
            set {m_IsActive = value;}
        }

		[FieldAttribute("GridThemeName")]
		public string GridThemeName
		{
			get { return m_GridThemeName; }
			set {m_GridThemeName = value;}
		}

		[FieldAttribute("ThemeName")]
		public string ThemeName
		{
			get { return m_ThemeName; }
			set {m_ThemeName = value;}
		}
    }
    #endregion


}
