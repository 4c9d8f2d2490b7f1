/*
 * Desk states as long, numbered 0–7; values 5 to 7 are the three Block variants.
 */
namespace SybeTo.Models.SYS
{
    public enum DeskStatus : long
    {
        Default = 0
        , Active = 1
        , ActivationWait = 2
        , PaymentWait = 3
        , UpdateRequire = 4
        , Block = 5
        , BlockAPILoginPay = 6
        , BlockAPILogin = 7
    }
}
