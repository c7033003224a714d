/*
 * Kinds of scheduler job. No member has an explicit value, so ZugansTest is 0 and each later
 * member counts up by one; for example, SvMessageSender is 4.
 */
namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler.Enums
{
    public enum SchedulerJobTypes
    {
        ZugansTest = 0,
        TsenitMessageReader,
        GenericMessageReader,
        SvRueckMessageGetter,
        SvMessageSender,
        LstBRueckMessageGetter,
        LstBMessageSender,
        CleanAkteLmqDirectory,
        PortalApiMessageReader,
        WebCenterDataPoller,
        KomCenteInfoAktuell,
        NotificationMsgProcessJob,
        EauReader,
        HpDataSynchronization,
        SchedulerJobMonitoring,
        EDocumentsQuery,
        WebCenterEau,
        AbsencesDataDirMonitoring,
        EauDataDirMonitoring,
        ExSeDataDirMonitoring,
        BewaLordDataDirMonitoring,
        DSNotificationsMonitoring,
        Cpm2FullSync,
        /// <summary>
        /// Last member, with value 23. Inserting a member above it would renumber every member that
        /// follows.
        /// </summary>
        ModuleskonfigurationCallingProcess
    }
}
