using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IP_Installer.Common
{
    public class FwFileManager
    {
        private static FwFileManager _instance = null;
        /// <summary>
        /// FtpManager writes this file through UpdateFwInfoFile and finds it through
        /// UpdateFwInfoFilePath.
        /// </summary>
        private string _txtFilePath = Path.Combine(Application.StartupPath + @"\Update_FW_Info.txt");

        private FwFileManager()
        {
        }

        public static FwFileManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FwFileManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns true when &lt;path&gt;\&lt;series&gt;\&lt;fileName&gt; holds a file whose full
        /// path contains both the extension and the version with lowercase v removed. For example,
        /// "v1.2" matches any file path containing "1.2". Otherwise a leftover
        /// &lt;path&gt;\&lt;series&gt;\&lt;fileName&gt;.zip is deleted if present, and the result
        /// is false.
        /// </summary>
        public bool IsExistFile(String path, String series, String fileName, String extension, String version)
        {
            String newPath = "";

            // True when the path ends with a backslash: "C:\FW\" has length 6 and its last
            // backslash at index 5. An empty path gives 0 == -1 + 1, so it also gets no added
            // separator.
            if (path.Length.Equals(path.LastIndexOf("\\")+1))
            {
                newPath = path;
            }
            else
            {
                newPath = path + @"\";
            }

            newPath += series;

            String fullFilePath = newPath + @"\" + fileName + @"\" + fileName + "." + extension;
            
            if (Directory.Exists(newPath + @"\" + fileName))
            {
                var files = Directory.GetFiles(newPath + @"\" + fileName);

                for(int i=0; i < files.Length; i++)
                {
                    if(files[i].Contains(extension) && files[i].Contains(version.Replace("v", "")))
                    {
                        return true;
                    }
                }

            }

            String zipFilePath = fullFilePath = newPath + @"\" + fileName + @".zip";
            if(Directory.Exists(newPath))
            {
                // This is an exact string comparison against the paths GetFiles returns, which are
                // built on newPath as given.
                if(Directory.GetFiles(newPath).Contains(zipFilePath))
                {
                    try
                    {
                        File.Delete(zipFilePath);
                    }
                    catch(Exception ex)
                    {
                        Console.WriteLine("[EXCEPTION#1]" + ex);
                        SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
                    }

                    return false;
                }
            }

            return false;
        }

        public String MakeSeriesDir(String path, String series)
        {
            String seriesDirName = "";
            if (path.Length.Equals(path.LastIndexOf("\\") + 1))
            {
                seriesDirName = path + series;
            }
            else
            {
                seriesDirName = path + @"\" + series;
            }

            return seriesDirName;
        }

        /// <summary>
        /// Creates &lt;path&gt;\&lt;series&gt;, then a subfolder named after name minus its last
        /// four characters, so "Cam_1.00.zip" becomes "Cam_1.00". A name shorter than four
        /// characters throws.
        /// </summary>
        public String MakeOutputDir(String path, String series, String name)
        {
            String targetDirName = "";
            if (path.Length.Equals(path.LastIndexOf("\\") + 1))
            {
                targetDirName = path + series;
            }
            else
            {
                targetDirName = path + @"\" + series;
            }

            if (!Directory.Exists(targetDirName))
            {
                Directory.CreateDirectory(targetDirName);
            }
            
            String target2DirName = name.Remove(name.Length-4);
                
            targetDirName = targetDirName + @"\" + target2DirName;

            if (!Directory.Exists(targetDirName))
            {
                Directory.CreateDirectory(targetDirName);
            }

            return targetDirName;
        }

        /// <summary>
        /// Deletes every file and subfolder in the series folder except an entry whose path exactly
        /// equals &lt;path&gt;\&lt;series&gt;\&lt;name up to its last dot&gt;. That keeps only the
        /// current firmware's folder, and the comparison is case-sensitive.
        /// </summary>
        public void DeletePreviousFW(String path, String series, String name)
        {
            String seriesDirName = MakeSeriesDir(path, series);            
            String currentDirName = MakeOutputDirPath(path, series, name);

            if (Directory.Exists(seriesDirName))
            {
                var files = Directory.GetFiles(seriesDirName);

                for (int i = 0; i < files.Length; i++)
                {
                    if (!files[i].Equals(currentDirName))
                    {
                        File.Delete(files[i]);
                    }
                }

                var directories = Directory.GetDirectories(seriesDirName);
                for (int i = 0; i < directories.Length; i++)
                {
                    if (!directories[i].Equals(currentDirName))
                    {
                        Directory.Delete(directories[i], true);
                    }
                }
            }

        }

        /// <summary>
        /// Drops everything from the last dot of the built path onward.
        /// </summary>
        private String MakeOutputDirPath(String path, String series, String name)
        {
            String zipFilePath = MakeZipFilePath(path, series, name);
            return zipFilePath.Substring(0, zipFilePath.LastIndexOf("."));
        }

        public String MakeZipFilePath(String path, String series, String name)
        {
            String outputPath = "";

            if (path.Length.Equals(path.LastIndexOf("\\") + 1))
            {
                outputPath = path;
            }
            else
            {
                outputPath = path + @"\";
            }

            outputPath = outputPath + series + @"\" + name;

            return outputPath;
        }

        /// <summary>
        /// The folder name is name up to its last dot, so name must contain a dot. The result is
        /// empty unless a matching file actually exists.
        /// </summary>
        public String MakeFullFilePath(String path, String series, String name, String extension)
        {
            String outputPath = "";

            if (path.Length.Equals(path.LastIndexOf("\\") + 1))
            {
                outputPath = path;
            }
            else
            {
                outputPath = path + @"\";
            }

            var patchName = name.Substring(0, name.LastIndexOf("."));
            outputPath = outputPath + series + @"\" + patchName;

            outputPath = GetFullFileName(outputPath, patchName, extension);

            if(File.Exists(outputPath))
            {
                return outputPath;
            }

            return "";
        }

        /// <summary>
        /// Returns the first file in path whose full path contains fileName and ".extension". When
        /// nothing matches, it returns the bare fileName, which the File.Exists check in
        /// MakeFullFilePath then resolves against the current directory.
        /// </summary>
        private String GetFullFileName(String path, String fileName, String extension)
        {
            if (Directory.Exists(path))
            {
                var files = Directory.GetFiles(path);

                foreach(var file in files)
                {
                    if(file.Contains(fileName) && file.Contains("."+extension))
                    {
                        return file;
                    }
                }
            }

            return fileName;
        }

        /// <summary>
        /// Unpacks the archive into dir, or into the current directory when dir is empty,
        /// overwriting existing files. The archive is deleted only after a successful extraction.
        /// Failures are written to the console and not rethrown, so the caller's next steps run as
        /// usual.
        /// </summary>
        public void Extract(String dir, String fileName)
        {
            var path = dir;            

            try
            {
                // Entry names are decoded with code page 949.
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(fileName, Encoding.GetEncoding(949)))
                {
                    String basePath = Path.GetFullPath(String.IsNullOrEmpty(path) ? Directory.GetCurrentDirectory() : path);
                    // The trailing separator keeps the prefix check from accepting a sibling
                    // folder, such as "C:\FW2" for the base "C:\FW".
                    if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        basePath += Path.DirectorySeparatorChar;
                    }

                    // Every entry is checked before anything is written. An entry whose resolved
                    // path leaves basePath, such as "..\x.bin", aborts the whole extraction.
                    foreach (Ionic.Zip.ZipEntry entry in zip)
                    {
                        String entryPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                        if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new InvalidDataException("Zip entry is outside the target directory: " + entry.FileName);
                        }
                    }

                    zip.ExtractAll(path, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);                    
                }

                File.Delete(fileName);
            }
            catch(Exception ex)
            {
                Console.WriteLine("[EXCEPTION#3]" + ex);
            }

            
        }

        /// <summary>
        /// Moves fileName into dir, keeping the part from its last backslash. Exceptions are not
        /// caught here, so they reach the caller's handler.
        /// </summary>
        public void MoveFile(String dir, String fileName)
        {
            var name = fileName.Substring(fileName.LastIndexOf(@"\"));

            File.Move(fileName, dir + @"\" + name);
        }

        /// <summary>
        /// Recursively removes dir if it exists. Failures are logged through SystemExceptionHandler
        /// instead of being thrown.
        /// </summary>
        public void DeleteFile(String dir)
        {
            try
            {
                if(Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }                
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the whole cache file with the given text.
        /// </summary>
        public void UpdateFwInfoFile(String msg)
        {
            File.WriteAllText(this._txtFilePath, msg);
        }

        public String UpdateFwInfoFilePath()
        {
            return this._txtFilePath;
        }
    }
}
