/*
 * Gives the generic-message handlers two helpers that write a byte payload to a target path
 * through ZipHelper.ConvertZipArchiveToSharpZipLibArchiv. Each helper puts a temporary archive
 * with a random name in the target's directory. Neither helper throws: each returns an empty
 * string on success or the caught exception's message, and callers test that with
 * string.IsNullOrEmpty. HandleMessage only returns true, so the handlers in this document do their
 * work in HandleGenericMessage.
 */
using System;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public abstract class GenericMessageHandlerBase : LmgMessageHandlerBase
    {
        /// <summary>
        /// Starts empty. Of the handlers shown, only PuZConfigChangeMessageHandler assigns it, in
        /// its constructor.
        /// </summary>
        protected string DataPath = string.Empty;

        protected GenericMessageHandlerBase(string dataPath) : base(dataPath)
        {
        }

        /// <summary>
        /// This overload does not log. The result is "" when the conversion finishes and the
        /// exception text when any step throws.
        /// </summary>
        protected string TrySaveBytesToDirectory(FileInfo fullFilepath, byte[] content)
        {
            string errorMessage = "";

            try
            {
                var directoryName = fullFilepath.DirectoryName;
                var tempFilName = Path.GetDirectoryName(fullFilepath.FullName);
                // The temporary name is a GUID in "N" format, which is 32 hex digits with no
                // hyphens, plus ".zip". The directory of the target file must already exist.
                ZipHelper.ConvertZipArchiveToSharpZipLibArchiv(Path.Combine(directoryName, $"{Guid.NewGuid().ToString("N")}.zip"), content, fullFilepath.FullName);
                return errorMessage;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
            }
            return errorMessage;
        }

        /// <summary>
        /// Works like the two-argument overload, but also writes the directory, the temporary file
        /// name and, on failure, the message and stack trace to the log under lohnDataDir.
        /// </summary>
        protected string TrySaveBytesToDirectory(FileInfo fullFilepath, byte[] content, string lohnDataDir)
        {
            string errorMessage = "";

            try
            {
              var directoryName = fullFilepath.DirectoryName;
              LmgHandlerHelper.LogMessage($"Directory: {fullFilepath.DirectoryName}", lohnDataDir);
              var tempFilName = Path.Combine(directoryName, $"{Guid.NewGuid().ToString("N")}.zip");
              LmgHandlerHelper.LogMessage($"tempFileNMame: {tempFilName}", lohnDataDir);

              ZipHelper.ConvertZipArchiveToSharpZipLibArchiv(tempFilName, content, fullFilepath.FullName);
                 
              return errorMessage;
            }
            catch (Exception e)
            {
              errorMessage = e.Message;

              LmgHandlerHelper.LogMessage($"e.Message: {e.Message}", lohnDataDir);
              LmgHandlerHelper.LogMessage($"StackTrace: {e.StackTrace}", lohnDataDir);
            }
            return errorMessage;
        }
        /// <summary>
        /// Answers true without reading the context.
        /// </summary>
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            return true;
        }
    }
}
