/*
 * Builds and prepares file and folder paths under the user's roaming application-data folder, and
 * in one method the local one. Most paths come from a product and sub-product folder pair whose
 * resource defaults can be replaced through ConfigAppDomain keys. Path methods create any missing
 * folder level by level, then apply a FileExistsAction when the target file already exists: they
 * leave it, delete it or pick a numbered free name. The XML helpers resolve a path through these
 * methods and hand it to Serializer. The class keeps no state of its own. The only things it
 * changes are the file system and the host's library-path dictionary, which it reads, edits and
 * writes back.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using PelviVan.ProgressBar;
using PelviVan.Utilities.Properties;
using System.Collections.Generic;
using PelviVan.Utilities.SerializationUtils;
using Autodesk.Revit.UI;
using PelviVan.Utilities.Regression;
using PelviVan.Utilities.XMLUtils;
using PelviVan.Utilities.FileUtils;

namespace PelviVan.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the path methods do when the resolved file already exists. None keeps the
        /// file and returns its path. Delete removes it through InputOutputUtilities.DeleteFile.
        /// DeleteOrAddIndex tries File.Delete and looks for a numbered free name only if that
        /// throws. AddIndex never deletes and always moves to a numbered name. Numbering starts at
        /// 1 and goes before the extension, so a.xml becomes a1.xml, then a2.xml and so on.
        /// GetFileNameInUserLocal acts only on Delete.
        /// </summary>
        public enum FileExistsAction
        {
            None, // don't delete
            Delete,
            DeleteOrAddIndex,
            AddIndex,
        }

        /// <summary>
        /// True maps to Delete and false to None, so with false an existing file is left in place
        /// and its path is returned.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Uses the same bool mapping as GetFileName, but the file goes under the product folder
        /// alone, with no sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Resolves the roaming product\sub-product folder, where each resource default can be
        /// replaced by its config key. Nothing is created here. The static-folder key that
        /// GetFileName checks is not consulted, so the two methods can point to different folders.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductG74;
            string subProduct = Resources.ApplicationData_SubProductG74;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG74TRMF", product);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG74TRMF", subProduct);

            // The _HACK key is read with the value chosen just above as its default, so it
            // overrides only when set; when it is absent the sub-product folder stays unchanged.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG74TRMF_HACK", subProductFolder);

            string folderName = Path.Combine(productFolder, subProductFolder);
            applicationFolder = Path.Combine(applicationFolder, folderName);

            return applicationFolder;
        }

        /// <summary>
        /// Appends folderName to the product\sub-product folder and, by default, creates it when
        /// missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string applicationFolder = GetApplicationDataAndToolFolder();

            applicationFolder = Path.Combine(applicationFolder, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(applicationFolder))
            {
                InputOutputUtilities.CreateDirectory(applicationFolder);
            }

            return applicationFolder;
        }

        /// <summary>
        /// Places toolName directly under the product folder, skipping the sub-product level;
        /// unlike the method above, creation is off by default.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductG74;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG74TRMF", product);

            string folderName = Path.Combine(productFolder, toolName);
            applicationFolder = Path.Combine(applicationFolder, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(applicationFolder))
            {
                InputOutputUtilities.CreateDirectory(applicationFolder);
            }

            return applicationFolder;
        }

        /// <summary>
        /// A plain path join with no resources, config lookups or folder creation; the caller
        /// supplies both levels.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                t4rName,
                                toolWithVersionName);
        }

        /// <summary>
        /// Returns the product folder only, with the same config override; nothing is created.
        /// </summary>
        public static string GetApplicationData()
        {
            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductG74;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG74TRMF", product);

            applicationFolder = Path.Combine(applicationFolder, productFolder);

            return applicationFolder;
        }

        /// <summary>
        /// Central resolver behind the bool overloads, the two-argument XML helpers, DeleteFile,
        /// RenameFile and CopyFile2IsolatedStorage. It builds product\sub-product\FileName, creates
        /// the missing folders, then applies fileExistsAction. Only the two indexing actions can
        /// return a name that differs from the requested one.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // FileName is reassigned with the prepared value, so every later step, including the
            // numbered names, uses it.
            FileName = StringUtils.PrepareFileName(FileName);

            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductG74;
            string subProduct = Resources.ApplicationData_SubProductG74;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG74TRMF", product);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG74TRMF", subProduct);

            //special case for wood framing CLT or smart documentation
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                // This lookup replaces the earlier config value and falls back to the resource,
                // not to the ApplicationData_SubProductG74TRMF value.
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG74TRMFStaticFolder", subProduct);
            }

            // Applied last, so when set it wins over both the regular choice and the static-folder
            // choice.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG74TRMF_HACK", subProductFolder);

            string folderName = Path.Combine(productFolder, subProductFolder);
            string fullFileName = Path.Combine(folderName, FileName);


            // Any directory part of FileName moves into folderName here. For example, product P,
            // sub-product S and FileName Cfg\a.xml give fileName a.xml and folderName P\S\Cfg, so
            // Cfg is created as well.
            string fileName = Path.GetFileName(fullFileName);
            folderName = Path.GetDirectoryName(fullFileName);

            string folder = Path.Combine(applicationFolder, folderName);

            if (!Directory.Exists(folder))
            {
                // The relative folder is split on backslashes, and each level is created in order
                // starting from the roaming root.
                string[] folders = folderName.Split('\\');
                string localFolder = applicationFolder;

                foreach (string f in folders)
                {
                    localFolder = Path.Combine(localFolder, f);
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                }
            }

            // The path is built by concatenation with a backslash, so it always uses Windows
            // separators.
            string fullPath = folder + @"\" + fileName;
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        // Numbering is triggered only when File.Delete throws, for example because
                        // the file is in use; when the delete succeeds, the original name is
                        // returned.
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (System.Exception)
                        {
                            int localIndex = 1;
                            do
                            {
                                // The base name and extension come from FileName, but any
                                // subfolder of FileName is already part of folder, so the numbered
                                // file sits beside the original. The loop stops at the first name
                                // not on disk; the file itself is not created here.
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + localIndex + Path.GetExtension(FileName);
                                fullPath = Path.Combine(folder, newFileName);
                                localIndex++;
                            } while (File.Exists(fullPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        // With a.xml and a1.xml present, index 1 gives a1.xml, which exists, so
                        // index 2 gives a2.xml, which is returned.
                        int index = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + index + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, newFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                }
            }
            return fullPath;
        }

        /// <summary>
        /// Works under the local, non-roaming application-data folder with a caller-given relative
        /// Folder and no product folder. Only Delete is acted on; any other action returns the
        /// existing file's path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string folder = Path.Combine(applicationFolder, Folder);

            if (!Directory.Exists(folder))
            {
                string[] folders = Folder.Split('\\');
                string localFolder = applicationFolder;

                for (int i = 0; i < folders.Length; i++)
                {
                    // Each level is appended with a backslash and created if missing, so Folder
                    // must use backslashes to be split into levels.
                    localFolder = localFolder + @"\" + folders[i];
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                }
            }

            string fullPath = Path.Combine(folder, FileName);
            if (File.Exists(fullPath) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(fullPath);
            }
            return fullPath;
        }

        /// <summary>
        /// Uses Folder as given instead of application data. FileName may carry a relative
        /// subfolder, which is created under Folder, and the indexing actions keep that subfolder
        /// in the numbered path.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Folder;

            // When FileName has no directory part, the check falls on Folder itself. If Folder is
            // missing, the split yields one empty segment and the loop creates Folder from Folder
            // plus a trailing backslash.
            if (!Directory.Exists(Path.Combine(folder, Path.GetDirectoryName(FileName) ?? string.Empty)))
            {
                string[] folders = (Path.GetDirectoryName(FileName) ?? string.Empty).Split('\\');
                string localFolder = Folder;

                for (int i = 0; i < folders.Length; i++)
                {
                    localFolder = localFolder + @"\" + folders[i];
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                }
            }

            string fullPath = folder + @"\" + FileName;
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (System.Exception)
                        {
                            int localIndex = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + localIndex + Path.GetExtension(FileName);
                                // Path.Combine keeps FileName's subfolder, so sub\a.xml under
                                // DeleteOrAddIndex becomes Folder\sub\a1.xml instead of landing
                                // directly in Folder.
                                fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                localIndex++;
                            } while (File.Exists(fullPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int index = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + index + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                }
            }
            return fullPath;
        }



        /// <summary>
        /// Returns just the product folder name with the config override applied, not a full path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string product = Resources.ApplicationData_ProductG74;
            return ConfigAppDomain.GetValue("ApplicationData_ProductG74TRMF", product);
        }

        /// <summary>
        /// Creates each backslash-separated level of FolderName under Folder and returns Folder
        /// joined with FolderName.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(folder))
            {
                string[] folders = FolderName.Split('\\');
                string localFolder = Folder;

                for (int i = 0; i < folders.Length; i++)
                {
                    localFolder = localFolder + @"\" + folders[i];
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                }
            }

            return folder;
        }

        /// <summary>
        /// Resolves FileName directly under the product folder, with no sub-product level and no
        /// static-folder case. FileName is not prepared, and only the product folder levels are
        /// created. The indexing actions still keep FileName's own subfolder in the numbered path.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductG74;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG74TRMF", product);

            string folder = Path.Combine(applicationFolder, productFolder);

            if (!Directory.Exists(folder))
            {
                // The product folder value is split so that a nested override such as A\B gets
                // each of its levels created.
                string[] folders = productFolder.Split('\\');
                string localFolder = applicationFolder;

                for (int i = 0; i < folders.Length; i++)
                {
                    localFolder = localFolder + @"\" + folders[i];
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                }
            }

            string fullPath = folder + @"\" + FileName;
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (System.Exception)
                        {
                            int localIndex = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + localIndex + Path.GetExtension(FileName);
                                fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                localIndex++;
                            } while (File.Exists(fullPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int index = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + index + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                }
            }
            return fullPath;
        }




        /// <summary>
        /// Resolves with Delete, so any earlier file is removed before Serializer writes the new
        /// one; the folders are created during resolution.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string fileName = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fileName);
        }

        /// <summary>
        /// Takes the product and sub-product folders from the caller, skipping resources and
        /// config. It creates them under roaming application data, then deletes an existing file
        /// through GetFullPath before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string folderName = Path.Combine(productFolder, subProductFolder);

            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string folder = Path.Combine(applicationFolder, folderName);

            if (!Directory.Exists(folder))
            {
                string[] folders = folderName.Split('\\');
                string localFolder = applicationFolder;

                for (int i = 0; i < folders.Length; i++)
                {
                    localFolder = localFolder + @"\" + folders[i];
                    if (!Directory.Exists(localFolder))
                    {
                        Directory.CreateDirectory(localFolder);
                    }
                }
            }
            string fullPath = GetFullPath(folder, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Resolving with Delete already removes an existing file; the resolved path is then passed
        /// on to InputOutputUtilities.DeleteFile.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Returns null when the file is missing, though resolution with None still creates the
        /// folders. Exceptions from Serializer reach the caller, unlike in the overload that takes
        /// a bool.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string fileName = GetFileName(sFileName, false);

            if (File.Exists(fileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
            }
            return null;
        }

        /// <summary>
        /// Uses the caller's folders with no config lookups and no folder creation, and returns
        /// null when the file is absent.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string folderName = Path.Combine(productFolder, subProductFolder);
            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folderName), sFileName, FileExistsAction.None);

            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }
            return null;
        }

        /// <summary>
        /// Returns the would-be path for the given folders without creating anything or touching an
        /// existing file.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string folderName = Path.Combine(productFolder, subProductFolder);
            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folderName),
                sFileName, FileExistsAction.None);

            return fullPath;
        }

        /// <summary>
        /// Applies the shared existence handling to a folder the caller has built. For example,
        /// folder C:\X, FileName sub\a.xml and AddIndex, with a.xml and a1.xml present in C:\X\sub:
        /// index 1 finds a1.xml taken, and index 2 returns C:\X\sub\a2.xml.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string fullPath = folder + @"\" + FileName;
            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(fullPath);
                        }
                        catch (System.Exception)
                        {
                            int localIndex = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + localIndex + Path.GetExtension(FileName);
                                fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                localIndex++;
                            } while (File.Exists(fullPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int index = 1;
                        do
                        {
                            string newFileName = Path.GetFileNameWithoutExtension(FileName) + index + Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                            index++;
                        } while (File.Exists(fullPath));
                        break;
                }
            }
            return fullPath;
        }

        /// <summary>
        /// Tests write access by creating, writing and deleting test_Permissions.txt. The folder
        /// names come straight from resources, ignoring config overrides. If the sub-product folder
        /// exists it is tested; otherwise the roaming root is. Any exception, including a failed
        /// delete, returns false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string applicationFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string folderName = Path.Combine(Resources.ApplicationData_ProductG74, Resources.ApplicationData_SubProductG74);
            string folder = Path.Combine(applicationFolder, folderName);
            string fullPath = folder + @"\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    // FileMode.Create overwrites a test file left over from an earlier run instead
                    // of failing on it.
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }
                    File.Delete(fullPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                fullPath = applicationFolder + @"\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("sometext");
                        }
                    }
                    File.Delete(fullPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Tests the given folder the same way, but a missing folder returns true without any write
        /// attempt.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string fullPath = folder + @"\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(fullPath, FileMode.Create))
                    {
                        using (TextWriter w = new StreamWriter(fs))
                        {
                            w.WriteLine("some text");
                        }
                    }
                    File.Delete(fullPath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Works like the two-argument overload, but any exception from resolution, folder creation
        /// or deserialization yields null, which the caller cannot tell apart from a missing file.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string fileName = GetFileName(sFileName, false);

                if (File.Exists(fileName))
                {
                    return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses fullPath as given, with no resolution or folder creation; useCanDeserializeToCheck
        /// is passed on as Serializer's fourth argument.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            return null;
        }

        /// <summary>
        /// Same as GetFileName with None: the folders are created and an existing file is kept.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names resolve into the same application-data folder. The copy with overwrite runs
        /// before the delete, so a failure between them leaves both files in place. Every exception
        /// is swallowed, so the caller never learns of a failure.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string oldFilePath = ApplicationData.GetFileName(pathOld, false);
                string newFilePath = ApplicationData.GetFileName(pathNew, false);
                File.Copy(oldFilePath, newFilePath, true);
                File.Delete(oldFilePath);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes to fullPath exactly as given, with no resolution or existence handling.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try //reservar as informações originais no ficheiro de modo a verificar se fui eu a gerar a alteração ou se este foi alterado por alguem
                {
                    string fullPathTemp = FileNameUtils.GetFileTempName(fullPath);

                    // The timestamps are read before anything is written, since writing would
                    // change them. They are set on the temporary file, which is then copied over
                    // fullPath and deleted.
                    DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, fullPathTemp);

                    FileInfoUtils.SetCreationTime(fullPathTemp, creationTime);
                    FileInfoUtils.SetLastWriteTime(fullPathTemp, lastWriteTime);

                    InputOutputUtilities.CopyFile(fullPathTemp, fullPath);
                    InputOutputUtilities.DeleteFile(fullPathTemp);
                }
                catch
                {
                    // Any failure on the temporary-file path falls back to writing fullPath
                    // directly, so the object is still saved, but without the timestamp steps.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                // A new file has no earlier times to keep, so it is written directly.
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Returns the path only; nothing is created.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folderName = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folderName);
        }

        /// <summary>
        /// Every exception is swallowed, so a missing or locked file gives no signal.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The destination resolves with Delete, so an earlier copy is removed first and File.Copy
        /// without overwrite can then succeed. Returns the destination path, or an empty string
        /// when the copy throws.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string dest = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, dest);
                return dest;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath under "T4B " plus displayName. RemoveFromLibraryPath first clears
        /// the plain, T4B and T4R entries and writes back on its own. The dictionary is then read
        /// again from the host, so the edit starts from the current state.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> existedLibraryPaths = application.ControlledApplication.GetLibraryPaths();
            // The prefix is added only after the removal call, which applies its own prefixes to
            // the bare name.
            displayName = "T4B " + displayName;
            foreach (KeyValuePair<string, string> path in existedLibraryPaths)
            {
                // If the prefixed key survived removal, which can happen because
                // RemoveFromLibraryPath swallows exceptions, it is replaced only when the path
                // differs. The dictionary is changed inside the foreach, but the return right
                // after keeps the enumerator from moving on.
                if (path.Key.Equals(displayName))
                {
                    if (!path.Value.Equals(libraryPath))
                    {
                        existedLibraryPaths.Remove(path);
                        existedLibraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(existedLibraryPaths);
                    }
                    return;
                }
            }

            // Reached only when no key matched in the loop, so Add cannot meet a duplicate key.
            existedLibraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(existedLibraryPaths);

        }

        /// <summary>
        /// Removes the display name's entry (plain, "T4B " or "T4R ") that holds libraryPath and
        /// writes back to the host only when something was removed.
        /// </summary>
        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
            // Edits to this dictionary reach the host only through the SetLibraryPaths call below.
            IDictionary<string, string> existedLibraryPaths = application.ControlledApplication.GetLibraryPaths();

            bool changed = false;
            // Loops over a fresh array of names instead of the dictionary, so removing keys inside
            // the loop is allowed. An entry is removed only when its value equals libraryPath
            // exactly, with an ordinal, case-sensitive comparison, so an entry pointing elsewhere
            // is kept.
            foreach (string name in new[] { displayName, "T4B " + displayName, "T4R " + displayName })
            {
                if (existedLibraryPaths.TryGetValue(name, out string path) && path.Equals(libraryPath))
                {
                    existedLibraryPaths.Remove(name);
                    changed = true;
                }
            }

            if (changed)
            {
                application.ControlledApplication.SetLibraryPaths(existedLibraryPaths);
            }
        }

        /// <summary>
        /// Unlike RemoveLibraryPath, removes the plain, T4B and T4R entries whatever path they
        /// hold. The host is written to only when at least one key was removed, and any exception
        /// from reading or writing is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> existedLibraryPaths = application.ControlledApplication.GetLibraryPaths();

                string prefixedName = "T4B " + displayName;

                bool changed = false;
                if (existedLibraryPaths.ContainsKey(displayName))
                {
                    existedLibraryPaths.Remove(displayName);
                    changed = true;
                }

                if (existedLibraryPaths.ContainsKey(prefixedName))
                {
                    existedLibraryPaths.Remove(prefixedName);
                    changed = true;
                }

                prefixedName = "T4R " + displayName;

                if (existedLibraryPaths.ContainsKey(prefixedName))
                {
                    existedLibraryPaths.Remove(prefixedName);
                    changed = true;
                }

                if (changed)
                {
                    application.ControlledApplication.SetLibraryPaths(existedLibraryPaths);
                }
            }
            catch
            {
            }
        }
    }
}
