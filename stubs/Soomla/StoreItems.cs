// Stand-in for Soomla Store's catalogue types: IStoreAssets, the virtual items the catalogue builds, PurchaseWithMarket and MarketItem.
namespace Soomla.Store
{
    public interface IStoreAssets
    {
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        LifetimeVG[] GetNonConsumableItems();
    }

    public abstract class VirtualItem
    {
        protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public string ItemId { get; private set; }
        public string ID { get { return ItemId; } }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId) { PurchaseType = purchaseType; }
        public PurchaseType PurchaseType { get; private set; }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class LifetimeVG : VirtualGood
    {
        public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class EquippableVG : LifetimeVG
    {
        public EquippableVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class UpgradeVG : LifetimeVG
    {
        public UpgradeVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public VirtualCurrencyPack(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>
    /// Empty here; Soomla's VirtualCategory holds a name and its goods' item ids.
    /// </summary>
    public class VirtualCategory { }

    public abstract class PurchaseType { }

    public class PurchaseWithMarket : PurchaseType
    {
        public PurchaseWithMarket(string productId, double price) { MarketItem = new MarketItem(productId, price); }
        public MarketItem MarketItem { get; private set; }
    }

    /// <summary>A product of the market. No market ever answers here, so its market title and description stay empty.</summary>
    public class MarketItem
    {
        public MarketItem(string productId, double price) { ProductId = productId; Price = price; MarketTitle = ""; MarketDescription = ""; }
        public string ProductId { get; private set; }
        public double Price { get; private set; }
        public string MarketTitle { get; private set; }
        public string MarketDescription { get; private set; }
    }
}
