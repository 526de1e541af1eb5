/*
 * Exercises ApplicationData's file-path helpers and XML serialisation wrappers, plus its
 * library-path and environment helpers. File tests run inside a SessionFolder whose ProductFolder
 * is the root the helpers build paths under. FileExistsAction chooses what happens when the target
 * file already exists: keep it, add an index to the name, delete it, or delete it and otherwise
 * add an index.
 */
using System;
using System.IO;
using Autodesk.Revit.UI;
using PelviVan.Utilities.AppDomainUtils;
using PelviVan.Utilities.SerializationUtils;
using Xunit;
using static PelviVan.Utilities.AppDomainUtils.ApplicationData;

namespace PelviVan.Tests.Utilities
{
    /// <summary>
    /// A public type with settable properties and a default constructor, which XmlSerializer needs
    /// in order to round-trip it.
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }

    public class ApplicationDataTests
    {
        [Fact]
        public void FileNamesFollowTheSessionFoldersAndTheExistsAction()
        {
            using (var session = new SessionFolder())
            {
                // GetFileName puts files in a Tools subfolder of the product folder and creates
                // that folder if it is missing.
                string path = GetFileName("data.xml", FileExistsAction.None);
                Assert.Equal(Path.Combine(session.ProductFolder, "Tools", "data.xml"), Path.GetFullPath(path));
                Assert.True(Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))));

                File.WriteAllText(path, "x");
                // With None an existing file keeps its path and is not touched, AddIndex returns
                // data1.xml and leaves the original file in place, and DeleteOrAddIndex deletes
                // the file and returns the original path.
                Assert.Equal(path, GetFileName("data.xml", FileExistsAction.None));
                Assert.True(File.Exists(path));
                Assert.EndsWith("data1.xml", GetFileName("data.xml", FileExistsAction.AddIndex));
                Assert.Equal(path, GetFileName("data.xml", FileExistsAction.DeleteOrAddIndex));
                Assert.False(File.Exists(path));

                File.WriteAllText(path, "x");
                // The bool overload with true deletes an existing file in the same way.
                GetFileName("data.xml", true);
                Assert.False(File.Exists(path));

                // The ':' in the name, which is not allowed in file names, comes back as '_'.
                Assert.EndsWith("a_b.xml", GetFileName("a:b.xml", false));
            }
        }

        [Fact]
        public void OtherFoldersBuildTheirOwnPaths()
        {
            using (var session = new SessionFolder())
            {
                string tools = GetFileNameInToolsFolder("t.xml", FileExistsAction.None);
                // GetFileNameInToolsFolder puts the file directly in the product folder, without
                // the Tools subfolder.
                Assert.Equal(Path.Combine(session.ProductFolder, "t.xml"), Path.GetFullPath(tools));

                string folder = Path.Combine(session.ProductFolder, "Own");
                string inFolder = GetFileNameInFolder("f.xml", folder, FileExistsAction.None);
                File.WriteAllText(inFolder, "x");
                Assert.EndsWith("f1.xml", GetFileNameInFolder("f.xml", folder, FileExistsAction.AddIndex));
                // The write succeeds only if the helper creates the Sub folder named inside the
                // file name.
                File.WriteAllText(GetFileNameInFolder("Sub\\s.xml", folder, FileExistsAction.None), "x");

                // A fresh folder name is used for each run because this folder lives under the
                // user's local profile, outside the session, and it is deleted in finally.
                string local = "PelviVanTests" + Guid.NewGuid().ToString("N");
                string inLocal = GetFileNameInUserLocal(local, "l.xml", FileExistsAction.Delete);
                string localFolder = Path.GetDirectoryName(inLocal);
                try
                {
                    Assert.True(Directory.Exists(localFolder));
                    File.WriteAllText(inLocal, "x");
                    // AddIndex returns another name and keeps the existing file, while Delete
                    // removes it.
                    GetFileNameInUserLocal(local, "l.xml", FileExistsAction.AddIndex);
                    Assert.True(File.Exists(inLocal));
                    GetFileNameInUserLocal(local, "l.xml", FileExistsAction.Delete);
                    Assert.False(File.Exists(inLocal));
                }
                finally
                {
                    Directory.Delete(localFolder, true);
                }
            }
        }

        [Fact]
        public void XmlSettingsAreSavedAndLoaded()
        {
            using (new SessionFolder())
            {
                // A missing file gives null instead of an exception.
                Assert.Null(DeserializeXml(typeof(Settings), "missing.xml"));

                SerializeXml(new Settings { Name = "wall", Count = 3 }, "settings.xml");
                var loaded = (Settings)DeserializeXml(typeof(Settings), "settings.xml");
                Assert.Equal("wall", loaded.Name);
                Assert.Equal(3, loaded.Count);

                string path = GetFilePath("settings.xml");
                var written = new DateTime(2020, 5, 1, 10, 0, 0);
                File.SetLastWriteTime(path, written);
                // SerializeXmlWithPreservedDates rewrites the file but keeps its last-write time,
                // and it leaves no other file in the folder.
                SerializeXmlWithPreservedDates(new Settings { Name = "roof" }, path);
                Assert.Equal(written, File.GetLastWriteTime(path));
                Assert.Equal("roof", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
                Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path)));
            }
        }

        [Fact]
        public void UnreadableXmlGivesNullOnlyWhenAsked()
        {
            using (new SessionFolder())
            {
                string broken = GetFilePath("broken.xml");
                File.WriteAllText(broken, "<Settings><Count>x");
                // The third argument of Serializer.DeserializeXml decides whether a parse error
                // gives null or throws.
                Assert.Null(Serializer.DeserializeXml(typeof(Settings), broken, true, false));
                Assert.ThrowsAny<Exception>(() => Serializer.DeserializeXml(typeof(Settings), broken, false, false));
                // The ApplicationData wrapper gives null for the same broken file even with false
                // passed.
                Assert.Null(DeserializeXml(typeof(Settings), "broken.xml", false));

                string other = GetFilePath("other.xml");
                File.WriteAllText(other, "<Other />");
                // With the fourth argument true, a well-formed file whose root does not match the
                // type gives null.
                Assert.Null(Serializer.DeserializeXml(typeof(Settings), other, false, true));
            }
        }

        [Fact]
        public void LibraryPathsAreSetReplacedAndRemoved()
        {
            var application = new UIControlledApplication();
            var paths = application.ControlledApplication;

            // The path is stored under a key made from the name and a prefix; setting it again
            // replaces the value and drops the entry with the other prefix.
            SetLibraryPaths(application, "Families", "/lib/a");
            Assert.Equal("/lib/a", paths.GetLibraryPaths()["T4B Families"]);

            var withOld = paths.GetLibraryPaths();
            withOld.Add("T4R Families", "/lib/old");
            paths.SetLibraryPaths(withOld);
            SetLibraryPaths(application, "Families", "/lib/b");
            Assert.Equal("/lib/b", paths.GetLibraryPaths()["T4B Families"]);
            Assert.False(paths.GetLibraryPaths().ContainsKey("T4R Families"));

            // RemoveLibraryPath removes the entry only when the path matches, while
            // RemoveFromLibraryPath removes it whatever the path is.
            RemoveLibraryPath(application, "Families", "/lib/other");
            Assert.True(paths.GetLibraryPaths().ContainsKey("T4B Families"));
            RemoveLibraryPath(application, "Families", "/lib/b");
            Assert.Empty(paths.GetLibraryPaths());

            SetLibraryPaths(application, "Families", "/lib/c");
            RemoveFromLibraryPath(application, "Families");
            Assert.Empty(paths.GetLibraryPaths());
        }

        [Fact]
        public void EnvironmentVariablesAreCopied()
        {
            // Variables set in this process show up in the returned copy.
            Environment.SetEnvironmentVariable("PELVIVAN_TEST", "on");
            Assert.Equal("on", EnviromentVariables.GetEnvironmentVariables()["PELVIVAN_TEST"]);
        }
    }
}
