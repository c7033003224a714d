/*
 * Generic holders that pair a uint DelphiSubjekt with one or three typed payloads, CallA to CallC,
 * all set through the constructor and left as public mutable members.
 */
using DALTETEC.OneClick.Contracts.Tor.Contracts;

namespace DALTETEC.OneClick.Contracts.Tor
{
    public class CDelphiCallback<A>
    {
        public A CallA;
        public CDelphiCallback(uint DelphiSubjekt_, A CallA_)
        {
            DelphiSubjekt = DelphiSubjekt_;
            CallA = CallA_;
        }
        public uint DelphiSubjekt { get; set; }
    }


    /// <summary>
    /// Same pattern with three payloads; the three type arguments need not differ.
    /// </summary>
    public class CDelphiCallback<A, B, C>
    {
        public A CallA;
        public B CallB;
        public C CallC;
        public CDelphiCallback(uint DelphiSubjekt_, A CallA_, B CallB_, C CallC_)
        {
            DelphiSubjekt = DelphiSubjekt_;
            CallA = CallA_;
            CallB = CallB_;
            CallC = CallC_;
        }
        public uint DelphiSubjekt { get; set; }
    }
}
