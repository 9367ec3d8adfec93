// Stand-in for Soomla Store's SoomlaStore, StoreInfo and StoreInventory: keeps the catalogue; billing answers unpaid, so a purchase starts and never completes.
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class SoomlaStore
    {
        /// <summary>Registers the catalogue (its items become findable by item id and product id) and raises OnSoomlaStoreInitialized.</summary>
        public static void Initialize(IStoreAssets assets)
        {
            StoreInfo.Kaydet(assets);
            SoomlaUtils.LogDebug("SoomlaStore", "initialized with " + StoreInfo.Sayi + " purchasable items (billing answers unpaid)");
            StoreEvents.RaiseSoomlaStoreInitialized();
        }

        public static void StartIabServiceInBg()
        {
            SoomlaUtils.LogDebug("SoomlaStore", "StartIabServiceInBg");
            StoreEvents.RaiseIabServiceStarted();
        }

        public static void StopIabServiceInBg()
        {
            SoomlaUtils.LogDebug("SoomlaStore", "StopIabServiceInBg");
            StoreEvents.RaiseIabServiceStopped();
        }
    }

    public static class StoreInfo
    {
        static readonly Dictionary<string, PurchasableVirtualItem> esyalar = new Dictionary<string, PurchasableVirtualItem>();

        internal static int Sayi { get { return esyalar.Count; } }

        internal static void Kaydet(IStoreAssets assets)
        {
            esyalar.Clear();
            var hepsi = new List<PurchasableVirtualItem>();
            hepsi.AddRange(assets.GetGoods() ?? new VirtualGood[0]);
            hepsi.AddRange(assets.GetCurrencyPacks() ?? new VirtualCurrencyPack[0]);
            hepsi.AddRange(assets.GetNonConsumableItems() ?? new LifetimeVG[0]);
            foreach (var e in hepsi) if (e != null) esyalar[e.ItemId] = e;
        }

        internal static PurchasableVirtualItem ItemIdIle(string itemId)
        {
            PurchasableVirtualItem e;
            return itemId != null && esyalar.TryGetValue(itemId, out e) ? e : null;
        }

        /// <summary>The registered item sold under that market product id, or null.</summary>
        public static PurchasableVirtualItem GetPurchasableItemWithProductId(string productId)
        {
            foreach (var e in esyalar.Values)
            {
                var pwm = e.PurchaseType as PurchaseWithMarket;
                if (pwm != null && pwm.MarketItem.ProductId == productId) return e;
            }
            return null;
        }
    }

    public static class StoreInventory
    {
        /// <summary>Starts the purchase (OnItemPurchaseStarted, then OnMarketPurchaseStarted for a market item); the market never answers, so it never completes.
        /// An item id not in the catalogue is logged as an error and starts nothing.</summary>
        public static void BuyItem(string itemId)
        {
            var e = StoreInfo.ItemIdIle(itemId);
            if (e == null)
            {
                SoomlaUtils.LogError("StoreInventory", "BuyItem: no item with id " + itemId + " in the catalogue");
                return;
            }
            SoomlaUtils.LogDebug("StoreInventory", "BuyItem " + itemId + ": purchase started, billing answers unpaid");
            StoreEvents.RaiseItemPurchaseStarted(e);
            if (e.PurchaseType is PurchaseWithMarket) StoreEvents.RaiseMarketPurchaseStarted(e);
        }
    }
}
