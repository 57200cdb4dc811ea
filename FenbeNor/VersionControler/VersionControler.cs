/*
 * Reads assembly version numbers, either of the assembly holding this object's type or of an
 * assembly file on disk, returning null whenever loading or reading fails.
 */
using System;
using System.Reflection;

namespace FenbeNor.VersionControler
{
    public class VersionControler
    {
        public Version GetCurrentVersion()
        {
            Version rtnVersion = null;
            try
            {
                // GetType() gives the runtime type, so a subclass defined in another assembly
                // reports that assembly's version.
                rtnVersion = Assembly.GetAssembly(GetType()).GetName().Version;
            }
            catch
            {
            }
            
            return rtnVersion;
        }

        public Version GetCurrentVersion(String FileName)
        {
            Version rtnVersion = null;
            try
            {
                // LoadFrom may hand back an already loaded assembly with the same identity rather
                // than this exact file.
                rtnVersion = Assembly.LoadFrom(FileName).GetName().Version;
            }
            catch
            {
            }

            return rtnVersion;
        }

        public Version GetFileVersion(String FileName)
        {
            Version rtnVersion = null;
            try
            {
                // LoadFile loads the exact file at this path.
                rtnVersion = Assembly.LoadFile(FileName).GetName().Version;
            }
            catch
            {
            }

            return rtnVersion;
        }
    }
}
