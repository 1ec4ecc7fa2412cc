/*
 * Exposes static File, Directory and Path calls as IFileHelper instance methods. Listing methods
 * pass glob patterns to Directory.GetFiles, and the multi-extension variants list every file and
 * then filter by suffix. Write methods create the parent directory before writing. StoreFile
 * combines GetFreeFileName with MoveFile to rename a file to an unused numbered name. LoadFile
 * checks that the file exists, then picks a reader from a static table keyed by the requested
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Braroro.Elvovia.Libs.IO
{
    public class FileHelper : IFileHelper
    {
        private const string Wildcard = "*";

        /// <summary>
        /// Readers are keyed by exact Type, so typeof(FileStream) finds no entry even though a
        /// Stream would fit. The Stream reader returns an open stream that the caller must dispose.
        /// </summary>
        private static readonly IDictionary<Type, Func<string, object>> supportedFileLoaders
        = new Dictionary<Type, Func<string, object>>
        {
            { typeof(string), path =>
                {
                    // FileShare.ReadWrite lets the text be read while another process still has
                    // the file open for writing, which File.ReadAllText would refuse.
                    using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var streamReader = new StreamReader(stream))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            },
            { typeof(string[]), path => File.ReadAllLines(path) },
            { typeof(byte[]), path => File.ReadAllBytes(path) },
            { typeof(Stream), path => File.OpenRead(path) },
            { typeof(XDocument), path => XDocument.Load(path) }
        };

        public Stream CreateFile(string path)
        {
            return File.Create(path);
        }

        public FileInfo GetFileInfo(string fileName)
        {
            return new FileInfo(fileName);
        }

        public IEnumerable<string> GetFilesByExtension(string path, string extension)
        {
            // A null extension becomes the pattern "*.*", which lists every file, and "txt"
            // becomes "*.txt".
            return Directory.GetFiles(path, "*." + (extension ?? Wildcard), SearchOption.TopDirectoryOnly);
        }

        public IEnumerable<string> GetFilesByExtension(string path, string extension, SearchOption searchOption)
        {
            return Directory.GetFiles(path, "*." + (extension ?? Wildcard), searchOption);
        }

        public IEnumerable<string> GetFilesByExtensions(string path, string[] extensions)
        {
            // Lists every top-level file, then keeps names ending with a dot plus one of the
            // extensions, compared case-sensitively. With ["txt","csv"], "a.txt" is kept and
            // "b.TXT" is dropped, and an empty array keeps nothing.
            return GetFilesByExtension(path, null).Where(s => extensions.Any(e => (s ?? string.Empty).EndsWith("." + e)));
        }

        public IEnumerable<string> GetFilesByExtensions(string path, string[] extensions, SearchOption searchOption)
        {
            return GetFilesByExtension(path, null, searchOption).Where(s => extensions.Any(e => (s ?? string.Empty).EndsWith("." + e)));
        }

        public IEnumerable<string> GetFilesByPattern(string path, string pattern)
        {
            return Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly);
        }

        public IEnumerable<string> GetFilesByPattern(string path, string pattern, SearchOption searchOption)
        {
            return Directory.GetFiles(path, pattern, searchOption);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public long GetFileLength(string fileName)
        {
            var fileInfo = new FileInfo(fileName);

            return fileInfo.Length;
        }

        /// <summary>
        /// Returns the path unchanged when no file is there. Otherwise it tries numbered names in
        /// the same directory until one is missing: for an existing "d/report.txt" it tries
        /// "d/report_0000.txt", then "d/report_0001.txt", and so on.
        /// </summary>
        public string GetFreeFileName(string fullPath)
        {
            if (!File.Exists(fullPath))
            {
                return fullPath;
            }

            string newFullPath;

            // Path.GetDirectoryName can return null, which Path.Combine rejects, so the empty
            // fallback keeps the candidates relative instead.
            var directoryPath = Path.GetDirectoryName(fullPath) ?? string.Empty;
            var i = 0;
            do
            {
                // The 0000 format pads the counter to four digits, and past 9999 it grows wider,
                // giving for example _10000.
                newFullPath = Path.Combine(directoryPath, $"{Path.GetFileNameWithoutExtension(fullPath)}_{i++:0000}{Path.GetExtension(fullPath)}");
            }
            while (File.Exists(newFullPath));

            return newFullPath;
        }

        public void SetAttributes(string path, FileAttributes attributes)
        {
            File.SetAttributes(path, attributes);
        }

        public void CopyFiles(IEnumerable<string> filesToCopy, string destination)
        {
            // ToList reads the whole sequence first. A failing copy stops the loop and leaves the
            // earlier copies in place.
            filesToCopy.ToList().ForEach(f => this.CopyFile(f, destination));
        }

        public void CopyFile(string source, string destination)
        {
            // Destination is a directory. The file keeps its own name there and overwrites any
            // existing file with that name.
            File.Copy(source, Path.Combine(destination, Path.GetFileName(source)), true);
        }

        public void MoveFile(string sourceFileName, string destFileName)
        {
            File.Move(sourceFileName, destFileName);
        }

        public void MoveFileTodirectory(string fileToMove, string destination)
        {
            // Unlike CopyFile this does not overwrite, so File.Move throws if the destination
            // already holds that name.
            File.Move(fileToMove, Path.Combine(destination, Path.GetFileName(fileToMove)));
        }

        public void MoveFiles(IEnumerable<string> filesToMove, string destination)
        {
            filesToMove.ToList().ForEach(f => this.MoveFileTodirectory(f, destination));
        }

        public void DeleteFile(string fileLocation)
        {
            File.Delete(fileLocation);
        }

        public void DeleteFiles(IEnumerable<string> filesLocations)
        {
            filesLocations.ToList().ForEach(this.DeleteFile);
        }

        /// <summary>
        /// Stoires the file and return the fromated name
        /// </summary>
        /// <returns>The stored file's full path</returns>
        public string StoreFile(string fileLocation)
        {
            // An existing file always gets a numbered name, so "in/x.csv" becomes "in/x_0000.csv".
            // A missing file comes back unchanged, and the move below then throws.
            var freeFileName = this.GetFreeFileName(fileLocation);

            this.MoveFile(fileLocation, freeFileName);

            return freeFileName;
        }

        public object LoadFile(Type type, string path)
        {
            if (!FileExists(path))
            {
                throw new FileNotFoundException(path);
            }

            // This runs after the existence test, so a missing file reports FileNotFoundException
            // even when the type is unsupported.
            if (!supportedFileLoaders.TryGetValue(type, out var loader))
            {
                throw new ArgumentException($"{nameof(FileHelper)}::{nameof(LoadFile)}::The type {type} is not supported");
            }

            return loader.Invoke(path);
        }

        public void WriteToFile(string path, string contents)
        {
            // Creates missing parent folders before the write. A bare file name has no directory
            // part and is written to the current directory.
            var directoryPath = Path.GetDirectoryName(path);
            if (!string.IsNullOrWhiteSpace(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            File.WriteAllText(path, contents);
        }

        public void WriteToFile(string path, WriteMode mode, IEnumerable<string> contents)
        {
            var directoryPath = Path.GetDirectoryName(path);
            if (!string.IsNullOrWhiteSpace(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            // Append creates the file if it is absent, while any other mode value replaces the
            // whole file.
            if (mode == WriteMode.Append)
            {
                File.AppendAllLines(path, contents);
            }
            else
            {
                File.WriteAllLines(path, contents);
            }
        }

        public void WriteToFile(string path, byte[] contents)
        {
            var directoryPath = Path.GetDirectoryName(path);
            if (!string.IsNullOrWhiteSpace(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            File.WriteAllBytes(path, contents);
        }

        public void MoveDirectory(string sourceDirectoryName, string destinationDirectoryName)
        {
            Directory.Move(sourceDirectoryName, destinationDirectoryName);
        }

        public string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public DirectoryInfo CreateDirectory(string directoryLocation)
        {
            return Directory.CreateDirectory(directoryLocation);
        }

        public void Deletedirectory(string directoryLocation)
        {
            // The recursive flag removes the folder together with all of its contents.
            Directory.Delete(directoryLocation, true);
        }

        public bool DirectoryExist(string directoryLocation)
        {
            return Directory.Exists(directoryLocation);
        }

        public IEnumerable<string> GetDirectoriesByPattern(string path, string pattern)
        {
            return Directory.GetDirectories(path, pattern, SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Returns false and creates nothing when the directory is missing. Otherwise it deletes
        /// the top-level files and each subdirectory with its contents, leaving the emptied
        /// directory in place.
        /// </summary>
        public bool ClearDirectory(string directoryLocalition)
        {
            if (!Directory.Exists(directoryLocalition))
            {
                return false;
            }

            var directory = new DirectoryInfo(directoryLocalition);

            foreach (var file in directory.GetFiles())
            {
                file.Delete();
            }

            foreach (var subDirectory in directory.GetDirectories())
            {
                subDirectory.Delete(true);
            }

            return true;
        }

        public string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        public string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }
}
