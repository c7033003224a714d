/*
 * Process-wide singleton that bridges to a Delphi host through callbacks the host registers: a
 * general callback taking a handle, a key and a ref object, and a thread synchronizer. Outgoing
 * messages, Connect and DefaultGet all go through the general callback, so
 * SetFuncDefaultCallbackGet must run first. Until then the instance field may be null. Incoming
 * messages arrive at AppMsgDelphi2CSharp as dotted keys and are routed by their first segment.
 */
using System;
using System.Linq;
using System.Threading;
using DALTETEC.OneClick.Contracts.ConnectionTestEntities;
using DALTETEC.OneClick.Contracts.Tor.Contracts;
namespace DALTETEC.OneClick.Contracts.Tor
{
    public class CDelphiCBack
    {
        public const string KeyConnect = "@";
        static CDelphiCBack instance;
        /// <summary>
        /// Creates the instance on first access. The static setters go through here, so registering
        /// a callback is what creates it.
        /// </summary>
        static public CDelphiCBack Construct
        {
            get
            {
                if(instance==null)
                {
                    instance=new CDelphiCBack();
                }
                return instance;
            }
        }
        DefaultCallbackGet _cBackDefault;
        ThreadSynchronizationCallback _cThreadSyncBackShell;
        /// <summary>
        /// Host session handle stored together with the default callback. The AppMsgCSharp2Delphi
        /// overload without a handle uses it.
        /// </summary>
        uint _oDelphiApp;
        static public void SetFuncDefaultCallbackGet(uint oDelphiSess, DefaultCallbackGet AFunc)
        {
            Construct._oDelphiApp = oDelphiSess;
            Construct._cBackDefault=AFunc;
        }
        static public void SetThreadSynchronizerCallback(ThreadSynchronizationCallback AFunc)
        {
            Construct._cThreadSyncBackShell=AFunc;
        }
        internal static bool HasThreadSynchronizer => instance?._cThreadSyncBackShell != null;
        /// <summary>
        /// Managed thread id 1 is taken as the main thread. Calls from there run directly; calls
        /// from any other thread are handed to the registered synchronizer, which must be set
        /// before that happens.
        /// </summary>
        static public void ThreadSynchronization(CSharpMethodT0ExecuteInMainThread originalCall)
        {
            if(Thread.CurrentThread.ManagedThreadId!=1)
            {
                instance._cThreadSyncBackShell(originalCall);
            }
            else
            {
                originalCall();
            } 
        }

        /// <summary>
        /// Connection test. For Keys ["INT","X"] and data 4, it sends 1, 2 and 3 back under the key
        /// INT.X, one call each. Data below 2 sends nothing. The method always returns false.
        /// </summary>
        static public bool TestCallback(string[] Keys, ref object data)
        {
            object messageData=null;
            // Benutzung für Verbindungstest
            if(Keys[0]=="INT")
            {
                int end=Convert.ToInt32(data);
                for (int i=1; i<end; i++)
                {
                    messageData=i;
                    AppMsgCSharp2Delphi(String.Join(".", Keys), ref messageData);
                }
            }
            
            return false;
        }
        static public bool AppMsgDelphi2CSharp(string Key, ref object data)//CSapi_Callback
        {
            // The key is upper-cased and split on dots with empty parts dropped, so
            // "csharptest..int" becomes CSHARPTEST and INT. Only CSHARPTEST is routed; any other
            // first segment returns false.
            string[] Keys = Key.ToUpper().Split(new string[]{@"."}, StringSplitOptions.RemoveEmptyEntries);
            if(Keys.Length==0)
            {
                return false;
            }
            switch(Keys[0])
            {
                case "CSHARPTEST":
                    return TestCallback(Keys.Skip(1).ToArray(), ref data);
            }
            return false;
        }
        static public void AppMsgCSharp2Delphi(string Key, ref Object data)//CSapi_App2Back
        {
            // Uses the session handle stored at registration; the overload below takes an explicit
            // handle instead.
            instance._cBackDefault(instance._oDelphiApp, Key, ref data);
        }
        static public void AppMsgCSharp2Delphi(uint oDelphi, string Key, ref Object data)//CSapi_App2Back
        {
            instance._cBackDefault(oDelphi, Key, ref data);
        }
        static public bool DefaultGet<T>(uint oDelphi, string cmd, out T wert)
        {
            wert= default(T);
            bool result=false;
            if(instance==null)
            {
                return false;
            }
            try
            {
                // The placeholder shows whether the callback replaced answer. If answer is
                // untouched, wert stays default and the callback's flag is returned as is.
                var placeholder=new object();
                object answer=placeholder;
                result=instance._cBackDefault(oDelphi, cmd, ref answer);
                
                // An error container whose result is Error is logged and thrown. The catch below
                // wraps that in an Exception naming cmd, as it does any conversion failure. Other
                // containers are logged at debug level and return true with wert left at default.
                var funcResult = answer as IErrocContainerIntern;
                if(funcResult!=null)
                {
                    var strError= "Wert "+Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().SerializerToSting(funcResult.GetError())+" für Key: "+cmd+" ist nicht erwarteter Wert!!";
                    if(funcResult.GetError().Result==VerifingResult.Error)
                    {
                        Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().Error(strError);
                        if((funcResult.GetError().Result==VerifingResult.Error))
                        {
                            throw new EDelphiException(strError);
                        }
                    }
                    Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger.GetLog4NetLogger().Debug(strError);
                    return true;
                    
                }
                else
                {
                    // A replaced non-null answer is converted to T with Convert.ChangeType. A null
                    // answer counts as failure unless T is object.
                    if(result && answer!=placeholder)
                    {
                        if(answer!=null)
                        {
                            wert=(T)System.Convert.ChangeType(answer,typeof(T));
                        }
                        if(answer==null)
                        {
                            if(typeof(T)!=typeof(object))
                            {
                                result=false;
                            }
                        } 
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception(cmd+" konnte nicht bestimmt werden.",ex);
            }
            return result;
        }
        /// <summary>
        /// Discards the success flag, so a failure and a genuine default value look the same.
        /// Exceptions still propagate.
        /// </summary>
        static public T DefaultGet<T>(uint oDelphi, string cmd)
        {
            T wert;
            DefaultGet<T>(oDelphi, cmd, out wert);
            return wert;
        }
        /// <summary>
        /// Sends the C# object to the host under the reserved key @ for the given handle and
        /// returns the host's flag.
        /// </summary>
        static public bool Connect(uint oDelphi, object oCSharp)
        {
            return instance._cBackDefault(oDelphi, KeyConnect ,ref oCSharp);
        }
    }
}
