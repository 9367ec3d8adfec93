// Stand-in for Soomla Store's StoreEvents: the events the game subscribes to; the stand-in raises only start, service and purchase-started, and a completed purchase only by a test's call.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class StoreEvents
    {
        public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
        public static event Action<PurchasableVirtualItem> OnMarketRefund;
        public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
        public static event Action<EquippableVG> OnGoodEquipped;
        public static event Action<EquippableVG> OnGoodUnEquipped;
        public static event Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
        public static event Action OnBillingSupported;
        public static event Action OnBillingNotSupported;
        public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
        public static event Action<PurchasableVirtualItem> OnItemPurchaseStarted;
        public static event Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
        public static event Action<VirtualGood, int, int> OnGoodBalanceChanged;
        public static event Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
        public static event Action<PurchasableVirtualItem, string> OnMarketPurchaseDeferred;
        public static event Action OnRestoreTransactionsStarted;
        public static event Action<bool> OnRestoreTransactionsFinished;
        public static event Action OnSoomlaStoreInitialized;
        public static event Action<int> OnUnexpectedStoreError;
        public static event Action<PurchasableVirtualItem> OnVerificationStarted;
        public static event Action OnIabServiceStarted;
        public static event Action OnIabServiceStopped;
        /// <summary>A completed purchase: only a test calls this.</summary>
        public static void RaiseItemPurchased(PurchasableVirtualItem item, string payload) { OnItemPurchased?.Invoke(item, payload); }
        public static void RaiseMarketPurchaseStarted(PurchasableVirtualItem item) { OnMarketPurchaseStarted?.Invoke(item); }
        public static void RaiseItemPurchaseStarted(PurchasableVirtualItem item) { OnItemPurchaseStarted?.Invoke(item); }
        public static void RaiseSoomlaStoreInitialized() { OnSoomlaStoreInitialized?.Invoke(); }
        public static void RaiseIabServiceStarted() { OnIabServiceStarted?.Invoke(); }
        public static void RaiseIabServiceStopped() { OnIabServiceStopped?.Invoke(); }

        /// <summary>A fresh start of the program: no listeners.</summary>
        internal static void Sifirla()
        {
            OnMarketPurchase = null; OnMarketRefund = null; OnItemPurchased = null; OnGoodEquipped = null; OnGoodUnEquipped = null; OnGoodUpgrade = null;
            OnBillingSupported = null; OnBillingNotSupported = null; OnMarketPurchaseStarted = null; OnItemPurchaseStarted = null;
            OnCurrencyBalanceChanged = null; OnGoodBalanceChanged = null; OnMarketPurchaseCancelled = null; OnMarketPurchaseDeferred = null;
            OnRestoreTransactionsStarted = null; OnRestoreTransactionsFinished = null; OnSoomlaStoreInitialized = null; OnUnexpectedStoreError = null;
            OnVerificationStarted = null; OnIabServiceStarted = null; OnIabServiceStopped = null;
        }
    }
}
