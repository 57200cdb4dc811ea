using System;
using System.IO;
using System.Resources;
using FenbeNor.ResourceManager;
using Xunit;

namespace FenbeNor.Tests
{
    public class ResourceManagerTests
    {
        [Fact]
        public void Manager_reads_a_string_from_a_file_based_resources_folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "res" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            using (ResourceWriter writer = new ResourceWriter(folder + "English.resources"))
            {
                writer.AddResource("UNINSTALLTITLE", "Remove");
            }

            Manager manager = new Manager();
            manager.ResourceManager(ResourceTypes.GloballyDefined, "English", "en-US", folder);

            Assert.Equal("Remove", manager.GetString("UNINSTALLTITLE"));
            Assert.Null(manager.GetString("NOSUCHKEY"));

            // Loaded again from the same folder, as a language change in the settings reloads it.
            manager.ResourceManager(ResourceTypes.Languages, "English", "en-US", folder);
            Assert.Equal("Remove", manager.GetString("UNINSTALLTITLE"));
        }
    }
}
