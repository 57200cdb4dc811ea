namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Text of the active language resource by name. The name itself is returned while no
    /// language resource is loaded.
    /// </summary>
    public static class StringResources
    {
        public static string GetResString(string Name)
        {
            if (CacheManager.CacheManager.LanguageResource == null)
            {
                return Name;
            }
            return CacheManager.CacheManager.LanguageResource.GetString(Name);
        }
    }
}
