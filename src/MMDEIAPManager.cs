/*
 * Connects the in-game store buttons to the Soomla store and gives the purchased goods to the
 * player. A single persistent instance initializes the store with the MMDEIAPAssets catalog in
 * Start and subscribes the store event handlers. Update turns touch-button presses into BuyItem
 * calls. When the store later reports an item as purchased, the handler matches the item ID, adds
 * potions or gold to the player's OyuncuUI counters, saves the new totals through ObscuredPrefs
 * and logs an analytics event. Rewards therefore come only from the purchased event and never
 * directly from a button press.
 */
using Soomla.Store;
using Soomla.Store.CrimsonWarden;
using System.Collections.Generic;
using System;
using TouchControlsKit;
using UnityEngine;

public class MMDEIAPManager : MonoBehaviour
{
    /// <summary>
    /// Player object that holds the OyuncuUI counters. It can be set in the inspector; otherwise it
    /// is found by the Player tag on the first purchase and then cached.
    /// </summary>
    public GameObject Oyuncu;

    /// <summary>
    /// Holds the first manager whose Awake ran; any later copy removes its own component.
    /// </summary>
    private static MMDEIAPManager instance;

    private void Awake()
    {
        // Keeps the first manager and marks its GameObject to survive scene loads, so the store
        // subscriptions stay alive across scenes.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(base.gameObject);
        }
        else
        {
            // Destroy(this) removes only this component, so the duplicate's GameObject and its
            // other components stay in place.
            Destroy(this);
        }
    }

    private void Start()
    {
        // Initializes the store with the asset catalog that defines the item IDs bought in Update
        // and matched in the purchase handler below.
        SoomlaStore.Initialize(new MMDEIAPAssets());
        StoreEvents.OnItemPurchaseStarted += delegate(PurchasableVirtualItem item)
        {
        };
        StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
        StoreEvents.OnMarketPurchaseCancelled += delegate(PurchasableVirtualItem pvi)
        {
        };
        StoreEvents.OnMarketPurchase += delegate(PurchasableVirtualItem pvi, string str, Dictionary<string, string> dic)
        {
        };
        // Runs when the store reports an item as bought and is the only place rewards are granted.
        // An ID that matches no case grants nothing.
        StoreEvents.OnItemPurchased += delegate(PurchasableVirtualItem pvi, string payload)
        {
            // If nothing is tagged Player at this moment, Oyuncu stays null and the matched case
            // fails at its first GetComponent call.
            if (Oyuncu == null)
            {
                Oyuncu = GameObject.FindGameObjectWithTag("Player");
            }
            string id = pvi.ID;
            // Each case adds fixed amounts, writes every changed counter under its own
            // ObscuredPrefs key and logs one custom event. The amount comes from the case body and
            // can differ from the number in the ID: altin2000 adds 4000 to SkorInt, so 1500
            // becomes 5500.
            switch (id)
            {
                case "sifa25":
                    Oyuncu.GetComponent<OyuncuUI>().healPotMiktari = Oyuncu.GetComponent<OyuncuUI>().healPotMiktari + 10;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("HealPotMiktari", Oyuncu.GetComponent<OyuncuUI>().healPotMiktari);
                    Fabric.Answers.Answers.LogCustom("10 şifa iksiri alındı", null);
                    break;
                case "mana25":
                    Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari = Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari + 10;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ManaPotMiktari", Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari);
                    Fabric.Answers.Answers.LogCustom("10 mana iksiri alındı", null);
                    break;
                case "altin2000":
                    Oyuncu.GetComponent<OyuncuUI>().SkorInt = Oyuncu.GetComponent<OyuncuUI>().SkorInt + 4000;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                    Fabric.Answers.Answers.LogCustom("4.000 altın alındı", null);
                    break;
                case "sifa50":
                    Oyuncu.GetComponent<OyuncuUI>().healPotMiktari = Oyuncu.GetComponent<OyuncuUI>().healPotMiktari + 20;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("HealPotMiktari", Oyuncu.GetComponent<OyuncuUI>().healPotMiktari);
                    Fabric.Answers.Answers.LogCustom("20 şifa iksiri alındı", null);
                    break;
                case "mana50":
                    Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari = Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari + 20;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ManaPotMiktari", Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari);
                    Fabric.Answers.Answers.LogCustom("20 mana iksiri alındı", null);
                    break;
                case "altin5000":
                    Oyuncu.GetComponent<OyuncuUI>().SkorInt = Oyuncu.GetComponent<OyuncuUI>().SkorInt + 10000;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                    Fabric.Answers.Answers.LogCustom("10.000 altın alındı", null);
                    break;
                case "altin20000":
                    Oyuncu.GetComponent<OyuncuUI>().SkorInt = Oyuncu.GetComponent<OyuncuUI>().SkorInt + 40000;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                    Fabric.Answers.Answers.LogCustom("40.000 altın alındı", null);
                    break;
                case "altin100000":
                    Oyuncu.GetComponent<OyuncuUI>().SkorInt = Oyuncu.GetComponent<OyuncuUI>().SkorInt + 180000;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                    Fabric.Answers.Answers.LogCustom("180.000 altın alındı", null);
                    break;
                // In the bundle cases, all three counters are raised before any of them is saved,
                // so the three stored keys always reflect the whole bundle.
                case "sifa60_mana60_altin3000":
                    Oyuncu.GetComponent<OyuncuUI>().healPotMiktari = Oyuncu.GetComponent<OyuncuUI>().healPotMiktari + 24;
                    Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari = Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari + 24;
                    Oyuncu.GetComponent<OyuncuUI>().SkorInt = Oyuncu.GetComponent<OyuncuUI>().SkorInt + 6000;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("HealPotMiktari", Oyuncu.GetComponent<OyuncuUI>().healPotMiktari);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ManaPotMiktari", Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                    Fabric.Answers.Answers.LogCustom("24 Şifa İksiri + 24 Mana İksiri + 6.000 altın alındı", null);
                    break;
                case "sifa150_mana150_altin10000":
                    Oyuncu.GetComponent<OyuncuUI>().healPotMiktari = Oyuncu.GetComponent<OyuncuUI>().healPotMiktari + 60;
                    Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari = Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari + 60;
                    Oyuncu.GetComponent<OyuncuUI>().SkorInt = Oyuncu.GetComponent<OyuncuUI>().SkorInt + 20000;
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("HealPotMiktari", Oyuncu.GetComponent<OyuncuUI>().healPotMiktari);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ManaPotMiktari", Oyuncu.GetComponent<OyuncuUI>().manaPotMiktari);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SkorInt", Oyuncu.GetComponent<OyuncuUI>().SkorInt);
                    Fabric.Answers.Answers.LogCustom("60 Şifa İksiri + 60 Mana İksiri + 20.000 altın alındı", null);
                    break;
            }
        };
        StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
        StoreEvents.OnUnexpectedStoreError += delegate(int err)
        {
        };
    }

    public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi)
    {
    }

    public void OnMarketPurchase(PurchasableVirtualItem pvi, string purchaseToken, string payload, string str)
    {
    }

    public void OnItemPurchased(PurchasableVirtualItem pvi, string payload)
    {
    }

    public void OnSoomlaStoreInitialized()
    {
    }

    /// <summary>
    /// The touch buttons are checked in an else-if chain, so at most one of them is acted on per
    /// frame, and the first one in this order wins.
    /// </summary>
    private void Update()
    {
        if (InputManager.GetButtonDown("MagicStoreButon"))
        {
            // The billing service runs in the background from a MagicStoreButon press until a
            // BuyuluMarkettenGamePanele press stops it in the next branch.
            SoomlaStore.StartIabServiceInBg();
        }
        else if (InputManager.GetButtonDown("BuyuluMarkettenGamePanele"))
        {
            SoomlaStore.StopIabServiceInBg();
        }
        else if (InputManager.GetButtonDown("btnSatinAlHealPotu25"))
        {
            // Any exception from BuyItem is caught and dropped, so a purchase that cannot start
            // leaves no message; the same pattern repeats for every buy button below.
            try
            {
                // This call only starts the purchase; the goods are added later by the
                // item-purchased handler subscribed in Start.
                StoreInventory.BuyItem(MMDEIAPAssets.SIFA25.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlManaPotu25"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.MANA25.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlAltin2000"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.ALTIN2000.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlHealPotu50"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.SIFA50.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlManaPotu50"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.MANA50.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlAltin5000"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.ALTIN5000.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlAltin20000"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.ALTIN20000.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlAltin100000"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.ALTIN100000.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlHP60MP60Altin3000"))
        {
            try
            {
                StoreInventory.BuyItem(MMDEIAPAssets.SIFA60_MANA60_ALTIN3000.ItemId);
            }
            catch (Exception)
            {
            }
        }
        else if (InputManager.GetButtonDown("btnSatinAlHP150MP150Altin10000"))
        {
            try
            {
                // This is the last button in the chain. A new product needs a branch here, a
                // catalog entry, and a matching case in the purchase handler, or buying it grants
                // nothing.
                StoreInventory.BuyItem(MMDEIAPAssets.SIFA150_MANA150_ALTIN10000.ItemId);
            }
            catch (Exception)
            {
            }
        }
    }
}
