/*
 * Enumerations whose integer values travel as text: the platform field of the network string, and
 * resolution-file keys.
 */
namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 异步系统连接的管理平台
    /// </summary>
    public enum ManagerPlat
    {
        PlutoManager = 0,
        NebulaManager = 1
    }

    /// <summary>
    /// 异步系统(Pluto终端)的产品型号
    /// </summary>
    public enum ProductType
    {
        DH4K100 = 0,
        X3 = 1,
        PS010 = 2
    }
}
