/*
 * Listens to Soomla store events for the game's purchases. The constructor attaches one public
 * method to each event, and nothing in this class detaches them, so every new instance adds
 * another full set of handlers. Only the unexpected-error handler does any work, logging the error
 * code; the purchase, refund, balance, restore and service handlers are empty and give no reaction
 * to those events.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

namespace Soomla.Store.CrimsonWarden
{
	public class MMDEIAPEventHandler
	{
		
		/// <summary>
		/// Creating the object is what subscribes it, so construct it once, before the store starts
		/// raising events.
		/// </summary>
		public MMDEIAPEventHandler()
		{			
			//Register for the MarketPurchase event.
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			
			//Register for the MarketRefund event.
			StoreEvents.OnMarketRefund += onMarketRefund;
			
			//Register for the ItemPurchased event.
			StoreEvents.OnItemPurchased += onItemPurchased;
			
			//Register for the GoodEquipped event.
			StoreEvents.OnGoodEquipped += onGoodEquipped;
			
			//Register for the GoodUnEquipped event.
			StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
			
			//Register for the GoodUpgrade event.
			StoreEvents.OnGoodUpgrade += onGoodUpgrade;
			
			//Register for the BillingSupported event.
			StoreEvents.OnBillingSupported += onBillingSupported;

			//Register for the BillingNotSupported event.
			StoreEvents.OnBillingNotSupported += onBillingNotSupported;

			//Register for the MarketPurchaseStarted event.
			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;

			//Register for the ItemPurchaseStarted event.
			StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;

			// Balance events report the new total along with the change, so a handler can update
			// the UI without querying storage.
			StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
			StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;

			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnMarketPurchaseDeferred += onMarketPurchaseDeferred;

			StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;

			StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;

			StoreEvents.OnVerificationStarted += onVerificationStarted;

			StoreEvents.OnIabServiceStarted += onIabServiceStarted;
			StoreEvents.OnIabServiceStopped += onIabServiceStopped;
		}

		public void onUnexpectedStoreError(int errorCode)
		{
			// Logs under this class name as the tag, for example "error with code: 3".
			SoomlaUtils.LogError("MMDEIAPEventHandler", "error with code: " + errorCode);
		}
		
		/// <summary>
		/// Market purchases trigger no action here; the items bought still reach the player's
		/// balance through the store itself.
		/// </summary>
		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra){
		}
		
		public void onMarketRefund(PurchasableVirtualItem pvi){
		}
		
		public void onItemPurchased(PurchasableVirtualItem pvi, string payload){
		}
		
		public void onGoodEquipped(EquippableVG good){
		}
		
		public void onGoodUnequipped(EquippableVG good){
		}
		
		public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade){
		}
		
		public void onBillingSupported() {
		}
		
		public void onBillingNotSupported() {
		}
		
		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {
		}
		
		public void onItemPurchaseStarted(PurchasableVirtualItem pvi) {
		}

		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
		}

		public void onMarketPurchaseDeferred(PurchasableVirtualItem pvi, string payload) {
		}

		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {
		}
		
		public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
		}

		public void onRestoreTransactionsStarted() {
		}
		
		/// <summary>
		/// Called with false when restoring earlier purchases fails.
		/// </summary>
		public void onRestoreTransactionsFinished(bool success) {
		}

		public void onVerificationStarted(PurchasableVirtualItem pvi) {
		}

		public void onSoomlaStoreInitialized() {
		}

		public void onIabServiceStarted() {
		}

		public void onIabServiceStopped() {
		}
	}
}
