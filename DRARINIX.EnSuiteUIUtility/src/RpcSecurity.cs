/*
 * RPC authentication levels numbered 0 through 6 and impersonation levels numbered 0 through 4,
 * both in declaration order.
 */
using System;

namespace DRARINIX.EnSuiteUIUtility
{
    [Flags]
    public enum RpcAuthnLevel
    {
        Default = 0,
        None,
        Connect,
        Call,
        Pkt,
        PktIntegrity,
        PktPrivacy
    }

    public enum RpcImpLevel
    {
        Default = 0,
        Anonymous,
        Identify,
        Impersonate,
        Delegate
    }
}
