/*
 * Declares a single AliPay call that takes the order as a string.
 */
using System;

namespace NORTAVEL.FormsLibrary
{
    public interface IAliPay
    {
        void AliPay(String orderString);
    }
}
