/*
 * Exception carrying only a message, thrown by CDelphiCBack.DefaultGet when the host reports an
 * error.
 */
using System;

namespace DALTETEC.OneClick.Contracts.Tor
{
    public class EDelphiException : Exception
    {
        public EDelphiException(string message):base(message){}
    }
}
