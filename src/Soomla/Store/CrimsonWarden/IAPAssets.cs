/*
 * Defines the store catalogue for the Soomla store: ten single-use goods, each bought through the
 * platform market, with every product ID also serving as the item ID. GetGoods hands these goods
 * to the store, while the currency, currency pack, category and non-consumable lists are all
 * empty. GetItem looks up a good by its product ID after the store has loaded the catalogue and
 * copies the market's title, description and price into an ItemData for display. When the lookup
 * finds nothing, the caller gets an ItemData whose fields are all empty strings.
 */
using UnityEngine;
using Soomla.Store;

namespace Soomla.Store.CrimsonWarden
{	
	public class MMDEIAPAssets : IStoreAssets
	{
		/** static final virtual items **/
		public const string SIFA25_PRODUCT_ID = "sifa25";
		public const string MANA25_PRODUCT_ID = "mana25";
		public const string ALTIN2000_PRODUCT_ID = "altin2000";
		public const string SIFA50_PRODUCT_ID = "sifa50";
		public const string MANA50_PRODUCT_ID = "mana50";
		public const string ALTIN5000_PRODUCT_ID = "altin5000";
		public const string ALTIN20000_PRODUCT_ID = "altin20000";
		public const string ALTIN100000_PRODUCT_ID = "altin100000";
		public const string SIFA60_MANA60_ALTIN3000_PRODUCT_ID = "sifa60_mana60_altin3000";
		public const string SIFA150_MANA150_ALTIN10000_PRODUCT_ID = "sifa150_mana150_altin10000";
		
		/// <summary>
		/// Single-use goods can be bought repeatedly; the second PurchaseWithMarket argument is the
		/// default price, for example 1 here and 58.99 for 100,000 gold.
		/// </summary>
		public static VirtualGood SIFA25 = new SingleUseVG("25 Şifa İksiri", "Karaktere 25 tane şifa iksiri verir - Her biri karakterin sağlık puanını 30 iyileştirir.", SIFA25_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(SIFA25_PRODUCT_ID, 1));
		
		public static VirtualGood MANA25 = new SingleUseVG("25 Mana iksiri", "Karaktere 25 tane mana iksiri verir - Her biri karakterin mana puanını 30 iyileştirir.", MANA25_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(MANA25_PRODUCT_ID, 1));
		
		public static VirtualGood ALTIN2000 = new SingleUseVG("2.000 Altın", "Karakterin kesesine 2.000 altın ekler", ALTIN2000_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(ALTIN2000_PRODUCT_ID, 2));
		
		public static VirtualGood SIFA50 = new SingleUseVG("50 Şifa İksiri", "Karaktere 50 tane şifa iksiri verir - Her biri karakterin sağlık puanını 30 iyileştirir.", SIFA50_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(SIFA50_PRODUCT_ID, 1.5));
		
		public static VirtualGood MANA50 = new SingleUseVG("50 Mana iksiri", "Karaktere 50 tane mana iksiri verir - Her biri karakterin mana puanını 30 iyileştirir.", MANA50_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(MANA50_PRODUCT_ID, 1.5));
		
		public static VirtualGood ALTIN5000 = new SingleUseVG("5.000 Altın", "Karakterin kesesine 5.000 altın ekler", ALTIN5000_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(ALTIN5000_PRODUCT_ID, 4.25));
		
		public static VirtualGood ALTIN20000 = new SingleUseVG("20.000 Altın", "Karakterin kesesine 20.000 altın ekler", ALTIN20000_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(ALTIN20000_PRODUCT_ID, 14.99));
		
		public static VirtualGood ALTIN100000 = new SingleUseVG("100.000 Altın", "Karakterin kesesine 100.000 altın ekler", ALTIN100000_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(ALTIN100000_PRODUCT_ID, 58.99));
		
		public static VirtualGood SIFA60_MANA60_ALTIN3000 = new SingleUseVG("60 Şifa iksiri + 60 Mana İksiri + 3.000 Altın", "60 Şifa iksiri + 60 Mana İksiri + 3.000 Altın", SIFA60_MANA60_ALTIN3000_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(SIFA60_MANA60_ALTIN3000_PRODUCT_ID, 5.49));
		
		public static VirtualGood SIFA150_MANA150_ALTIN10000 = new SingleUseVG("150 Şifa iksiri + 150 Mana İksiri + 10.000 Altın", "150 Şifa iksiri + 150 Mana İksiri + 10.000 Altın", SIFA150_MANA150_ALTIN10000_PRODUCT_ID, 
		                                                              new PurchaseWithMarket(SIFA150_MANA150_ALTIN10000_PRODUCT_ID, 10.49));
		
		public int GetVersion() {
			return 0;
		}
		
		/// <summary>
		/// No virtual currency is defined; gold is granted as a good, not as a Soomla currency.
		/// </summary>
		public VirtualCurrency[] GetCurrencies()
		{			
			return new VirtualCurrency[]{};
		}
		
		/// <summary>
		/// Only goods listed here become part of the catalogue; a new good needs its own field and
		/// an entry in this array.
		/// </summary>
		public VirtualGood[] GetGoods()
		{
			return new VirtualGood[]{SIFA25, MANA25, ALTIN2000, SIFA50, MANA50, ALTIN5000, ALTIN20000, ALTIN100000, SIFA60_MANA60_ALTIN3000, SIFA150_MANA150_ALTIN10000};
		}
		
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			
			return new VirtualCurrencyPack[] {};
		}
		
		public VirtualCategory[] GetCategories() {
			
			return new VirtualCategory[] {};
		}
		
		public LifetimeVG[] GetNonConsumableItems()
		{			
			return new LifetimeVG[]{};
		}
		
		/// <summary>
		/// The argument is matched as a product ID; because product and item IDs are identical
		/// here, either can be passed.
		/// </summary>
		public static ItemData GetItem(string ItemId)
		{
			ItemData data = new ItemData();

			PurchasableVirtualItem pvi = StoreInfo.GetPurchasableItemWithProductId(ItemId);

			if(pvi != null)
			{
				// The cast holds for every good in this catalogue, since each is bought with
				// PurchaseWithMarket.
				MarketItem item = ((PurchaseWithMarket)pvi.PurchaseType).MarketItem;
				data.Id = ItemId;
				data.Title = item.MarketTitle;
				data.Description = item.MarketDescription;
				// The price becomes text with ToString, so its formatting follows the type's
				// default string conversion.
				data.Price = item.Price.ToString();
			}

			return data;
		}
	}
	
	/// <summary>
	/// Plain holder for the market text of one item; the constructor sets every field to an empty
	/// string so an unfound item never produces null values.
	/// </summary>
	public class ItemData
	{
		public ItemData() {
			Id = string.Empty;
			Title = string.Empty;
			Description = string.Empty;
			Price = string.Empty;
		}
		
		public string Id { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Price { get; set; }
	}
	
}
