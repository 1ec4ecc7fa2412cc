using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Braroro.Elvovia.Libs.IO
{
    public static class IFileHelperExtensions
    {
        public static T LoadFile<T>(this IFileHelper helper, string path)
        {
            // The loader is chosen by typeof(T), so the cast matches whenever T is supported.
            return (T)helper.LoadFile(typeof(T), path);
        }

        public static void WriteToFile(this IFileHelper helper, string path, IEnumerable<string> contents)
        {
            helper.WriteToFile(path, WriteMode.Override, contents);
        }

        public static void WriteToFile(this IFileHelper helper, string path, WriteMode mode, string contents)
        {
            helper.WriteToFile(path, mode, new[] { contents });
        }

        public static void WriteToFile(this IFileHelper helper, string path, WriteMode mode, IEnumerable<string> contents, Func<IEnumerable<string>> newFileAction)
        {
            // newFileAction runs only when the file is missing, so its lines are written once.
            // A new file gets the header lines first, then contents with repeats kept: header ["id"]
            // with contents ["a","a"] writes "id","a","a".
            helper.WriteToFile(path, mode, helper.FileExists(path) ? contents : newFileAction().Concat(contents));
        }

        public static bool TryWriteToFile(this IFileHelper helper, string path, WriteMode mode, IEnumerable<string> contents, Func<IEnumerable<string>> newFileAction, out Exception exception)
        {
            try
            {
                WriteToFile(helper, path, mode, contents, newFileAction);

                exception = null;

                return true;
            }
            catch (Exception ex)
            {
                exception = ex;

                return false;
            }
        }

        /// <summary>
        /// The text comes before the path here, the reverse of WriteToFile.
        /// </summary>
        public static bool TryWriteToFile(this IFileHelper helper, string textToWrite, string filePath, out Exception exception)
        {
            try
            {
                helper.WriteToFile(filePath, textToWrite);

                exception = null;

                return true;
            }
            catch (Exception ex)
            {
                exception = ex;

                return false;
            }
        }

        /// <summary>
        /// Tries to clear a directory
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="directoryLocalition"></param>
        /// <param name="createIfDontExist"></param>
        /// <returns>true if directoty is found, otherwise false</returns>
        public static bool ClearDirectory(this IFileHelper helper, string directoryLocalition, bool createIfDontExist)
        {
            var directoryFoundAndCleared = helper.ClearDirectory(directoryLocalition);

            // A missing folder is created empty, but the result stays false so callers can tell it
            // was not found.
            if (!directoryFoundAndCleared & createIfDontExist)
            {
                helper.CreateDirectory(directoryLocalition);
            }

            return directoryFoundAndCleared;
        }
    }
}
