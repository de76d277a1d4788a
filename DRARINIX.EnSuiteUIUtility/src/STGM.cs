using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Storage access modes (the ole32 STGM_* values).
    /// </summary>
    [Flags]
    public enum STGM : uint
    {
        READ = 0x00000000,
        WRITE = 0x00000001,
        READWRITE = 0x00000002,
        SHARE_DENY_NONE = 0x00000040,
        SHARE_DENY_READ = 0x00000030,
        SHARE_DENY_WRITE = 0x00000020,
        SHARE_EXCLUSIVE = 0x00000010,
        CREATE = 0x00001000
    }
}
