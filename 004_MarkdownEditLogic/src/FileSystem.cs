/*
 * Static file and folder helpers: recursive copy and delete, UTF-8 reading and writing, type
 * checks by extension, and finding names that are still free. The methods stand alone, except that
 * CleanFolder uses DeleteDirectory, and GetNextAvailableFolderName builds names with
 * CreateNumberedFilename and GetParentDirectory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace MarkdownEditLogic
{
    public class FileSystem
    {
        /// <summary>
        /// Copies the tree under Src into Dst, creating Dst and overwriting files of the same name.
        /// A trailing separator is added so names can be joined by concatenation; an empty Dst
        /// throws on the index.
        /// </summary>
        public static void CopyDirectory(string Src, string Dst)
        {
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
            {
                Dst += Path.DirectorySeparatorChar;
            }

            if (!Directory.Exists(Dst))
            {
                Directory.CreateDirectory(Dst);
            }
            foreach (string file in Directory.GetFileSystemEntries(Src))
            {
                if (Directory.Exists(file))
                {
                    CopyDirectory(file, Dst + Path.GetFileName(file));
                }
                else
                {
                    File.Copy(file, Dst + Path.GetFileName(file), true);
                }
            }
        }

        public static string GetApplicationPath()
        {
            // Takes the folder part of the assembly's CodeBase URI, then converts it to a local
            // file path.
            return new Uri(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase)).LocalPath;
        }

        /// <summary>
        /// Deletes the tree bottom-up. Files go first, with attributes reset to Normal because
        /// deleting a read-only file fails. Each subfolder is then deleted recursively, and the
        /// now-empty folder last with a non-recursive delete.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(target_dir, false);
        }

        public static string GetTempFolder()
        {
            return Path.GetTempPath();
        }

        public static bool CheckValidFileName(string fileName)
        {
            // Checks only for characters that are invalid in file names, so an empty string
            // passes.
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return true;
        }

        public static void SaveFileUTF8(string fileName, string content)
        {
            // Passing false omits the byte order mark, so the file starts directly with the text.
            UTF8Encoding utf8WithoutBom = new UTF8Encoding(false);
            File.WriteAllText(fileName, content, utf8WithoutBom);
        }

        public static string ReadFileUTF8(string fileName)
        {
            // ReadAllText still follows a byte order mark in the file and uses UTF-8 when there is
            // none.
            return File.ReadAllText(fileName, Encoding.UTF8);
        }

        public static string ReadFile(string fileName, Encoding enc)
        {
            return File.ReadAllText(fileName, enc);
        }

        public static string GetNewFileNameIfFileExists(string dstFile)
        {
            string ext = Path.GetExtension(dstFile);
            string filename = Path.GetFileNameWithoutExtension(dstFile);
            string path = Path.GetDirectoryName(dstFile);
            string tmpFile = dstFile;

            // If dstFile is free it is returned unchanged. If img.png exists, img1.png is tried,
            // then img2.png, and the first free name is returned.
            int cnt = 1;
            // Make sure that the image file doesn't exist
            while (File.Exists(tmpFile))
            {
                tmpFile = path + Path.DirectorySeparatorChar + filename + cnt + ext;
                cnt++;
            }

            return tmpFile;
        }

        public static bool IsImage(string fileName)
        {
            bool rc = false;
            // Only all-lowercase or all-uppercase extensions match, so photo.Jpg is not an image;
            // IsAudio and IsVideo follow the same rule.
            if (fileName.EndsWith(".jpg")) { rc = true; }
            if (fileName.EndsWith(".png")) { rc = true; }
            if (fileName.EndsWith(".jpeg")) { rc = true; }
            if (fileName.EndsWith(".gif")) { rc = true; }

            if (fileName.EndsWith(".JPG")) { rc = true; }
            if (fileName.EndsWith(".PNG")) { rc = true; }
            if (fileName.EndsWith(".JPEG")) { rc = true; }
            if (fileName.EndsWith(".GIF")) { rc = true; }

            return rc;
        }

        public static bool IsAudio(string fileName)
        {
            bool rc = false;
            if (fileName.EndsWith(".mp3")) { rc = true; }
            if (fileName.EndsWith(".wav")) { rc = true; }
            if (fileName.EndsWith(".ogg")) { rc = true; }

            if (fileName.EndsWith(".MP3")) { rc = true; }
            if (fileName.EndsWith(".WAV")) { rc = true; }
            if (fileName.EndsWith(".OGG")) { rc = true; }

            return rc;
        }

        public static bool IsVideo(string fileName)
        {
            bool rc = false;
            if (fileName.EndsWith(".mp4")) { rc = true; }
            if (fileName.EndsWith(".webm")) { rc = true; }
            if (fileName.EndsWith(".ogv")) { rc = true; }

            if (fileName.EndsWith(".MP4")) { rc = true; }
            if (fileName.EndsWith(".WEBM")) { rc = true; }
            if (fileName.EndsWith(".OGV")) { rc = true; }

            return rc;
        }

        /// <summary>
        /// Returns folder itself when it does not exist. Otherwise numbering starts at 2 in the
        /// same parent, so Docs gives Docs2, then Docs3.
        /// </summary>
        public static string GetNextAvailableFolderName(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return folder;
            }

            string nextFolder;
            string parentDirectory = GetParentDirectory(folder);

            int folderNr = 1;

            do
            {
                folderNr += 1;
                nextFolder = CreateNumberedFilename(folder, folderNr);
                nextFolder = Path.Combine(parentDirectory, nextFolder);
            }
            while (Directory.Exists(nextFolder));

            return nextFolder;
        }

        /// <summary>
        /// Puts the number before the extension, so report.txt with 3 gives report3.txt. The
        /// directory part is dropped, and the caller adds it back.
        /// </summary>
        private static string CreateNumberedFilename(string filename, int number)
        {
            string fileWithoutExtension = Path.GetFileNameWithoutExtension(filename);
            string extension = Path.GetExtension(filename);
            return string.Format("{0}{1}{2}", fileWithoutExtension, number, extension);
        }

        public static string GetParentDirectory(string path)
        {
            return Directory.GetParent(path).FullName;
        }

        /// <summary>
        /// True only when the folder holds neither files nor subfolders.
        /// </summary>
        public static bool IsDirectoryEmpty(string dirPath)
        {
            if (Directory.GetFiles(dirPath).Length == 0 &&
                Directory.GetDirectories(dirPath).Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the names of direct subfolders only, case-sensitively with ==.
        /// </summary>
        public static bool CheckIfDirectoryExistsInDirectory(string folder, string name)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);

            // Check for all directories in the tab
            foreach (DirectoryInfo fileDir in dir.GetDirectories())
            {
                // Check if the directory doesn't exist in the filesystem
                if (fileDir.Name == name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removes every subfolder of folder but keeps its files. A missing folder is ignored, and
        /// a subfolder that fails to delete is skipped so the others are still tried.
        /// </summary>
        internal static void CleanFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }

            DirectoryInfo dir = new DirectoryInfo(folder);

            // Check for all directories in the tab
            foreach (DirectoryInfo fileDir in dir.GetDirectories())
            {
                try
                {
                    FileSystem.DeleteDirectory(fileDir.FullName);
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes every file and subfolder inside targetDir, recursively, while targetDir itself
        /// stays.
        /// </summary>
        public static void DeleteAllFilesAndFolder(string targetDir)
        {
            DirectoryInfo directory = new DirectoryInfo(targetDir);

            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }

            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                subDirectory.Delete(true);
            }
        }
    }
}
