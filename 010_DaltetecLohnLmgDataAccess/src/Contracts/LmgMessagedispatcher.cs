using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using System;

namespace Daltetec.Lohn.Lmg.DataAccess.Contracts
{
    /// <summary>
    /// Interface for result of a received message check
    /// </summary>
    public interface ILmgMessageHandleResult
    {
        /// <summary>
        /// Returns the result if alle checks are ok and the message can be deleted
        /// </summary>
        /// <returns>true if the messag can be deleted</returns>
        bool GetFinalResult();

        /// <summary>
        /// Returns the result of the message handling actions.
        /// Shows if the handler could understand the message
        /// </summary>
        /// <returns>true if the message could be handled</returns>
        bool GetHandleResult();

        /// <summary>
        /// Returns the error type.
        /// </summary>
        /// <returns>The error type.</returns>
        LmgMessageHandleErrorTypes GetErrorType();
    }

    /// <summary>
    /// Interface for message handling
    /// </summary>
    public interface ILmgMessageHandler : IDisposable
    {
        /// <summary>
        /// Handles a received LMG message
        /// </summary>
        /// <param name="lmgMessageContext">Received LMG message context.</param>
        /// <returns>true if the message is valid</returns>
        bool HandleMessage(LmgMessageContext lmgMessageContext);

        /// <summary>
        /// Gets the last error that occurred during message handling.
        /// </summary>
        /// <returns>last error or null if no error was occured</returns>
        ILmgMessageHandleResult GetLastError();

        /// <summary>
        /// Creates a notification.
        /// </summary>
        /// <param name="msg">Notification to create</param>
        /// <returns>true if the notification was created</returns>
        bool CreateNotification(NotificationDto msg);
    }

    /// <summary>
    /// Interface for received Message handling
    /// </summary>
    internal interface IGenericHandler : IDisposable
    {
        /// <summary>
        /// Handles message independently of type
        /// </summary>
        /// <typeparam name="T">Data Type</typeparam>
        /// <param name="description">Message Description</param>
        /// <param name="data">Message data to handle</param>
        /// <returns>true if the message handled successfully</returns>
        bool Handle<T>(Dorrinex.Service.MessageGateway.Contract.MessageDescription description, T data);
    }
}
