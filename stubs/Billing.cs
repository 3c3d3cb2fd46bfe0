// Stand-in for the pay store's billing service (not rebuilt): every purchase is answered unpaid.
using System;

namespace Billing
{
    public static class Store
    {
        private static bool s_PaidForTest;

        public static void Purchase(string productId, Action<bool> onResult)
        {
            onResult(s_PaidForTest);
        }

        /// <summary>Only a test's own call makes the store answer paid.</summary>
        public static void AnswerPaidForTest(bool paid)
        {
            s_PaidForTest = paid;
        }
    }
}
