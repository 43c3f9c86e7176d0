// Stand-in for the app store (billing) behind the game's purchase manager (IAPManager). The store is always reachable;
// every purchase is answered with Paid, which is false unless a test's own call sets it.
using System;

namespace Store
{
    public static class AppStore
    {
        /// <summary>The answer to every purchase; false unless a test's own call sets it.</summary>
        public static bool Paid;

        public static void Initialize(Action<bool> onInitialized)
        {
            onInitialized(true);
        }

        public static void Purchase(string sku, Action<string, bool> onResult)
        {
            onResult(sku, Paid);
        }
    }
}
