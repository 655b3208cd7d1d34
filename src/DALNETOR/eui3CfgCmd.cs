namespace DALNETOR
{
    /// <summary>
    /// Command numbers of the disk engine (LoadMain.efbComOcx).
    /// </summary>
    public enum eui3CfgCmd
    {
        en3CfgCmdRefresh = 10,
        en3CfgCmdCloneJobs = 11,
        en3CfgCmdCloneJobsDel = 12,
        en3CfgCmdDiskDetailForClone = 13,
        en3CfgCmdNoticeUpdGui = 14,
        en3CfgCmdAddCloneTask = 15,
        en3CfgCmdRunCloneTask = 16,
        en3CfgCmdCloneProgress = 17,
        en3CfgCmdSetCloneFlags = 18
    }
}
