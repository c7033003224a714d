/*
 * Gives generic message handlers a shared base with two helpers that write received zip bytes to a
 * target file. Both helpers report failure as a returned message string instead of throwing. Each
 * builds a randomly named temporary .zip beside the target and passes it, the bytes and the target
 * path to ZipHelper. One overload also logs the directory, the temporary name and any exception
 * into the given data directory. HandleMessage is overridden to return true without doing any
 * work.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public abstract class GenericMessageHandlerBase : LmgMessageHandlerBase
    {
        /// <summary>
        /// Stays empty unless a subclass sets it, because the constructor hands the path only to
        /// the base class.
        /// </summary>
        protected string DataPath = string.Empty;

        protected GenericMessageHandlerBase(string dataPath) : base(dataPath)
        {
        }

        protected string TrySaveBytesToDirectory(FileInfo fullFilepath, byte[] content)
        {
            // An empty string means success; on any exception the result is the exception message,
            // so callers test it with string.IsNullOrEmpty.
            string result = "";
            try
            {
                var directoryName = fullFilepath.DirectoryName;
                var dirName = Path.GetDirectoryName(fullFilepath.FullName);
                // A new Guid in N format (32 hex digits, no dashes) gives a temporary name that
                // will not collide with files already in the target directory.
                var tempFileName = Path.Combine(directoryName, $"{Guid.NewGuid():N}.zip");

                ZipHelper.ConvertZipArchiveToSharpZipLibArchiv(tempFileName, content, fullFilepath.FullName);
                return result;
            }
            catch (Exception exception)
            {
                result = exception.Message;
            }
            return result;
        }

        protected string TrySaveBytesToDirectory(FileInfo fullFilepath, byte[] content, string lohnDataDir)
        {
            // Same contract as the overload above: an empty string on success, otherwise the
            // exception message, which is also logged with its stack trace.
            string result = "";
            try
            {
                var directoryName = fullFilepath.DirectoryName;
                LmgHandlerHelper.LogMessage("Directory: " + fullFilepath.DirectoryName, lohnDataDir);
                var tempFileName = Path.Combine(directoryName, $"{Guid.NewGuid():N}.zip");
                LmgHandlerHelper.LogMessage("tempFileNMame: " + tempFileName, lohnDataDir);

                ZipHelper.ConvertZipArchiveToSharpZipLibArchiv(tempFileName, content, fullFilepath.FullName);

                return result;
            }
            catch (Exception e)
            {
                result = e.Message;
                LmgHandlerHelper.LogMessage("e.Message: " + e.Message, lohnDataDir);
                LmgHandlerHelper.LogMessage("StackTrace: " + e.StackTrace, lohnDataDir);

            }
            return result;
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            return true;
        }



    }

}
