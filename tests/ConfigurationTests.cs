/*
 * Checks that Configuration saves its settings to Configuration.xml in a config folder beside the
 * working folder and reads them back, with folders stored relative to the root folder. Each test
 * builds a fresh random folder tree under the temporary folder and makes its work subfolder the
 * current directory. Dispose restores the old directory and then deletes the tree.
 */
using System;
using System.IO;
using System.Xml.Linq;
using KnowledgeBaseConfiguration;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings file lies in ..\config beside the working folder.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        private readonly string _Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _PreviousFolder = Environment.CurrentDirectory;

        public ConfigurationTests()
        {
            Directory.CreateDirectory(Path.Combine(_Root, "work"));
            Directory.CreateDirectory(Path.Combine(_Root, "config"));
            // With work as the current directory, ..\config resolves to the config folder made
            // above.
            Environment.CurrentDirectory = Path.Combine(_Root, "work");
        }

        public void Dispose()
        {
            // Restored first, because Windows will not delete a folder that is the process's
            // current directory.
            Environment.CurrentDirectory = _PreviousFolder;
            Directory.Delete(_Root, true);
        }

        [Fact]
        public void SaveThenLoadGivesTheValuesBackWithFoldersStoredRelativeToRoot()
        {
            Configuration.SetupFolder = @"C:\Setup";
            Configuration.RootFolder = @"C:\KB";
            Configuration.BinFolder = @"C:\KB\bin";
            Configuration.DataFolder = @"C:\KB\data";
            Configuration.HelpFile = @"C:\KB\Knowledge\KB.chm";
            Configuration.XPos = 10;
            Configuration.YPos = 20;
            Configuration.Width = 300;
            Configuration.Height = 400;
            Configuration.Save();

            var file = XDocument.Load(Path.Combine(_Root, "config", "Configuration.xml")).Root;
            // With RootFolder set to C:\KB, the folder C:\KB\bin is written as \bin.
            Assert.Equal(@"\bin", file.Element("BinFolder").Value);
            Assert.Equal(@"\data", file.Element("DataFolder").Value);

            // These are cleared so the asserts below can pass only if Load sets each value again.
            Configuration.BinFolder = Configuration.DataFolder = Configuration.HelpFile = null;
            Configuration.XPos = Configuration.Width = 0;
            Assert.True(Configuration.Load());
            Assert.Equal(@"C:\KB\bin", Configuration.BinFolder);
            Assert.Equal(@"C:\KB\data", Configuration.DataFolder);
            Assert.Equal(@"C:\KB\Knowledge\KB.chm", Configuration.HelpFile);
            Assert.Equal(@"C:\Setup", Configuration.SetupFolder);
            Assert.Equal((10, 20, 300, 400), (Configuration.XPos, Configuration.YPos, Configuration.Width, Configuration.Height));

            // Even with RootFolder cleared before saving, a save and a load must still give the
            // full bin path.
            Configuration.RootFolder = null;
            Configuration.Save();
            Assert.True(Configuration.Load());
            Assert.Equal(@"C:\KB\bin", Configuration.BinFolder);
        }

        [Fact]
        public void LoadOfMissingOrMalformedFileReturnsFalse()
        {
            Assert.False(Configuration.Load());
            // A file that parses as XML but holds a non-numeric XPos must also make Load return
            // false.
            File.WriteAllText(Path.Combine(_Root, "config", "Configuration.xml"), "<Configuration><XPos>left</XPos></Configuration>");
            Assert.False(Configuration.Load());
        }
    }
}
