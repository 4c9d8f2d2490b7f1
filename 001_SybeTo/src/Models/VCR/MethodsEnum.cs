/*
 * Method ids 0–19 without gaps, named by prefix Sys, Receipt, ZReport, Payment and Acquiring;
 * Receipt ids are spread over 2–4, 9 and 15–17, so a new id must not reuse one of them.
 */
namespace SybeTo.Models.VCR
{
    public enum MethodsEnum
    {
        Default = 0
        , Sys_GetInfo = 1
        , Receipt_Sale = 2
        , Receipt_Refund = 3
        , Receipt_Duplicate = 4

        , ZReport_GetInfo = 5
        , ZReport_GetCount = 6
        , ZReport_Open = 7
        , ZReport_Close = 8

        , Receipt_Getinfo = 9

        , Sys_GetOverflowinfo = 10

        , Sys_Initialize = 11
        
        , Payment_Create = 12
        , Payment_Cancel = 13
        , Payment_Get = 14

        , Receipt_CheckQRcodeUrl = 15
        , Receipt_ValidateSale = 16
        , Receipt_ValidateRefund = 17
        , Acquiring_Balance = 18
        , Acquiring_Totals = 19
    }
}
