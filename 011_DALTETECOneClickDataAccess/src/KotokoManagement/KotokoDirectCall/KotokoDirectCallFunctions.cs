/*
 * Gives one static entry point for each procedure, and each one follows the same order. It builds
 * the procedure from the caller's LegacyKotoko, runs StartProcedur, and then calls
 * SetKotokoErrorReturnValue so the error state reflects the finished run. Last, it assigns Ktk
 * back through ref so the caller sees the value the procedure ended with.
 */
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall;
using DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall.CreateELMAEK;

namespace DALTETEC.OneClick.DataAccess.KotokoManagement.KotokoDirectCall
{
    public class KotokoDirectCallFunctions
    {
        public static void Do_CreateA1Xml(ref LegacyKotoko ktk)
        {
            var createA1 = new CreateA1Xml(ktk);
            createA1.StartProcedur();
            createA1.SetKotokoErrorReturnValue();
            // Without this assignment, changes the procedure made by replacing Ktk would not reach
            // the caller.
            ktk = createA1.Ktk;
        }

        public static void Do_DlsFillIndexXml(ref LegacyKotoko ktk)
        {
            var createSBO = new DLSFillIndexXml(ktk);
            createSBO.StartProcedur();
            createSBO.SetKotokoErrorReturnValue();
            ktk = createSBO.Ktk;
        }

        public static void Do_DlsImportPreparation(ref LegacyKotoko ktk)
        {
            var dlsImportPreparation = new DlsImportPreparation(ktk);
            dlsImportPreparation.StartProcedur();
            dlsImportPreparation.SetKotokoErrorReturnValue();
            ktk = dlsImportPreparation.Ktk;
        }
        public static void Do_CreateRvbeaXml(ref LegacyKotoko ktk)
        {
            var createRvbea = new CreateRvbeaXml(ktk);
            createRvbea.StartProcedur();
            createRvbea.SetKotokoErrorReturnValue();
            ktk = createRvbea.Ktk;
        }

        public static void Do_CreateELMAEKXml(ref LegacyKotoko ktk)
        {
            var createELMAEK = new CreateELMAEK.CreateELMAEKXml(ktk);
            createELMAEK.StartProcedur();
            createELMAEK.SetKotokoErrorReturnValue();
            ktk = createELMAEK.Ktk;
        }
    }
}
