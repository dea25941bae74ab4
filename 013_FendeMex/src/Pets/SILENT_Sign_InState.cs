/*
 * Silent sign-in progress; None is 0 and so is the default.
 */
namespace FendeMex.Pets
{
    enum SILENT_Sign_InState
    {
        None, WaitingForGPGS_GC, GPGS_GC_Cancelled, GPGSSuccess_SelvanexAlreadyExists, SigningInToSelvanex, SelvanexSuccess, SelvanexFail,UnknownTimeOut
    }
}
