/*
 * Exposes a native library's open, write and close functions through public static methods, each
 * picking the 32-bit or 64-bit DLL import to match the running process. The native return codes
 * are passed back unchanged, and only the open call validates its arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace LfsNet
{
    public static class Lfs
    {
        /// <summary>
        /// Both DLLs are declared, but P/Invoke loads a library only on the first call to one of
        /// its imports, so only the DLL matching the process bitness has to be present.
        /// </summary>
        private const string LfsPath32 = @"lfs_10_x86.dll";
        private const string LfsPath64 = "lfs_10_x64.dll";

        #region Nativi

        [DllImport(LfsPath32, EntryPoint = "LFS_OpenFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 DllLFS_OpenFile32(Char NomeProcesso, String NomeFile);

        [DllImport(LfsPath32, EntryPoint = "LFS_WriteToFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 DllLFS_WriteToFile32(Int32 IndMat, Byte[] Buffer, Int32 Lungh);

        [DllImport(LfsPath32, EntryPoint = "LFS_CloseFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 DllLFS_LFS_CloseFile32(Char nomeProcesso);

        [DllImport(LfsPath64, EntryPoint = "LFS_OpenFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 DllLFS_OpenFile64(Char NomeProcesso, String NomeFile);

        [DllImport(LfsPath64, EntryPoint = "LFS_WriteToFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 DllLFS_WriteToFile64(Int32 IndMat, Byte[] Buffer, Int32 Lungh);

        [DllImport(LfsPath64, EntryPoint = "LFS_CloseFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 DllLFS_LFS_CloseFile64(Char nomeProcesso);
        #endregion

        #region

        public static Int32 LFS_OpenFile(Char nomeProcesso, String nomeFile)
        {
            // Empty and whitespace-only names are rejected too, even though they surface as
            // ArgumentNullException.
            if (String.IsNullOrWhiteSpace(nomeFile))
            {
                throw new ArgumentNullException(nameof(nomeFile));
            }
            // A 32-bit process on 64-bit Windows still reports false here, so it correctly takes
            // the x86 DLL.
            if (!Environment.Is64BitProcess)
            {
                return DllLFS_OpenFile32(nomeProcesso, nomeFile);
            }
            return DllLFS_OpenFile64(nomeProcesso, nomeFile);
        }

        public static Int32 LFS_WriteToFile(Int32 indMat, Byte[] buffer)
        {
            if (!Environment.Is64BitProcess)
            {
                // The length always covers the whole array; a null buffer throws
                // NullReferenceException before any native call.
                return DllLFS_WriteToFile32(indMat, buffer, buffer.Length);
            }
            return DllLFS_WriteToFile64(indMat, buffer, buffer.Length);
        }

        public static Int32 LFS_CloseFile(Char nomeProcesso)
        {
            if (!Environment.Is64BitProcess)
            {
                return DllLFS_LFS_CloseFile32(nomeProcesso);
            }
            return DllLFS_LFS_CloseFile64(nomeProcesso);
        }
        #endregion
    }
}
