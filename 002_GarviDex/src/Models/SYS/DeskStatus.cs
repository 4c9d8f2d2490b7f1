/*
 * Serializable long-backed desk states: Default is 0, and Active through BlockAPILogin are
 * numbered 1 to 7 explicitly.
 */
using System;

namespace GarviDex.Models.SYS
{
    [Serializable]
    public enum DeskStatus : long
    {
        Default,
        Active = 1L,
        ActivationWait = 2L,
        PaymentWait = 3L,
        UpdateRequire = 4L,
        Block = 5L,
        BlockAPILoginPay = 6L,
        BlockAPILogin = 7L
    }
}
