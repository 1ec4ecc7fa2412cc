using System;
using System.Collections.Generic;
using System.IO;

namespace Braroro.Elvovia.Libs.IO
{
    /// <summary>
    /// UseIO registers one shared instance, so a single implementation serves all callers at once.
    /// </summary>
    public interface IFileHelper
    {
        /// <summary>
        /// Creates a file in the specified path, and return a stream to write on this file.
        /// </summary>
        Stream CreateFile(string path);
        FileInfo GetFileInfo(string fileName);
        /// <summary>
        /// Gets the full path file names with the specific extension.
        /// Extension can be null and also can be a partial name... for the files with specif path
        /// </summary>
        IEnumerable<string> GetFilesByExtension(string path, string extension);
        /// <summary>
        /// Gets the full path file names with the specific extension.
        /// Extension can be null and also can be a partial name... for the files with specif path
        /// </summary>
        IEnumerable<string> GetFilesByExtension(string path, string extension, SearchOption searchOption);
        /// <summary>
        /// Gets the file names with the specific extensions
        /// </summary>
        IEnumerable<string> GetFilesByExtensions(string path, string[] extensions);
        /// <summary>
        /// Gets the file names with the specific extensions
        /// </summary>
        IEnumerable<string> GetFilesByExtensions(string path, string[] extensions, SearchOption searchOption);
        /// <summary>
        /// Gets the file names with the specific pattern
        /// </summary>
        IEnumerable<string> GetFilesByPattern(string path, string pattern);
        /// <summary>
        /// Gets the file names with the specific pattern
        /// </summary>
        IEnumerable<string> GetFilesByPattern(string path, string pattern, SearchOption searchOption);

        bool FileExists(string path);

        /// <summary>
        /// FileInfo.Length throws FileNotFoundException when the file does not exist.
        /// </summary>
        long GetFileLength(string fileName);

        void SetAttributes(string path, FileAttributes attributes);

        /// <summary>
        /// Copy the specified files to destination
        /// </summary>
        void CopyFiles(IEnumerable<string> filesToCopy, string destination);

        /// <summary>
        /// Copy a specific file to destination
        /// </summary>        
        void CopyFile(string source, string destination);
        /// <summary>
        /// destFileName is a full file path. MoveFileTodirectory instead takes a folder and keeps
        /// the source file name.
        /// </summary>
        void MoveFile(string sourceFileName, string destFileName);
        void MoveFileTodirectory(string fileToMove, string destination);
        void MoveFiles(IEnumerable<string> filesToMove, string destination);

        void DeleteFile(string fileLocation);
        void DeleteFiles(IEnumerable<string> filesLocations);

        /// <summary>
        /// Stoires the file and return the fromated name
        /// </summary>
        /// <returns>The stored file's full path</returns>
        string StoreFile(string fileLocation);

        /// <summary>
        /// Loads a file
        /// </summary>
        /// <param name="type">type of the returned object</param>
        /// <param name="path"></param>
        /// <returns>the file representation in the specified <paramref name="type"/></returns>
        object LoadFile(Type type, string path);

        /// <summary>
        /// Every WriteToFile overload creates missing parent folders first. The string and byte
        /// overloads replace any existing file.
        /// </summary>
        void WriteToFile(string path, string contents);
        void WriteToFile(string path, WriteMode mode, IEnumerable<string> contents);
        void WriteToFile(string path, byte[] contents);

        void MoveDirectory(string sourceDirectoryName, string destinationDirectoryName);
        /// <summary>
        /// Gets the directories full paths with the specified pattern.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pattern"></param>
        /// <returns>list of full path directories</returns>
        IEnumerable<string> GetDirectoriesByPattern(string path, string pattern);
        string GetDirectoryName(string path);
        DirectoryInfo CreateDirectory(string directoryLocation);
        /// <summary>
        /// Deletes the folder together with all its contents.
        /// </summary>
        void Deletedirectory(string directoryLocation);
        bool DirectoryExist(string directoryLocation);
        /// <summary>
        /// Returns false when the folder does not exist. Otherwise it removes the files and
        /// subfolders but keeps the folder.
        /// </summary>
        bool ClearDirectory(string directoryLocalition);

        string GetFileName(string path);
        string GetExtension(string path);
        string Combine(string path1, string path2);

        /// <summary>
        /// Returns fullPath if no file has it. Otherwise it returns the first free name with a
        /// four-digit counter, such as "log_0000.txt".
        /// </summary>
        string GetFreeFileName(string fullPath);
    }
}
