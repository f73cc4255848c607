namespace ZalvaVel.Epc.Main
{
    /// <summary>
    /// 用户角色 (CommonGlobal.UserRole, the role id given at login; 1 is the 超级管理员 role)
    /// </summary>
    public enum UserRole
    {
        Boss = 1,
        SubBoss = 2,
    }
}
