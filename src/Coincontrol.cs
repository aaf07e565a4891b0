/*
 * Keeps the coin balance in a static counter, shows it in a UI text and saves it to PlayerPrefs
 * every frame. Each Buy method checks the balance against a price, reads an ammo count from
 * PlayerPrefs, adds a fixed amount, saves it and then deducts the price. A balance below the price
 * leaves everything unchanged. LoadBugLink opens an external store page and grants a coin bonus
 * that shrinks with a saved click counter.
 */
using UnityEngine;

public class Coincontrol : MonoBehaviour
{
    public static int coinCount;
    public GameObject CoinCountText;
    public int Nukeammo;
    public int IRONammo ;
    public int TNTammo ;
    public int AAAammo ;
    public int SkyAammo ;
    public int SkyMammo ;
    public int SKYSammo ;
    public int Chemammo ;
    public int MOABammo ;
    public int ClickBug;
    bool BSP;
    // Start is called before the first frame update
    void Start()
    {
        BSP = true;
        // Trace: a starting balance of 888888888 meets both thresholds below, so both prefs are
        // set, and then 38 is added.
        coinCount = 888888888;
        if (coinCount >= 2000)
        {
            PlayerPrefs.SetInt("fuel", 10);

        }
        if (coinCount >= 11000)
        {
            PlayerPrefs.SetInt("LEVELOPEN", 10);
        }
        coinCount = coinCount + 38;
    }

    // Update is called once per frame
    void Update()
    {
        if (coinCount >= 3000)
        {
            PlayerPrefs.SetInt("fuel", 10);

        }
        // Saving every frame means the stored balance follows each purchase without a separate
        // save call.
        string disptext = string.Empty + coinCount;
        CoinCountText.GetComponent<UnityEngine.UI.Text>().text = disptext;
        PlayerPrefs.SetInt("CoinCount",coinCount);

    }
    //LOAD Bombs
    public void BuyNuke()
    {//draw the weapons from the PlayerPref as well as the coins
        
        // Example: with 2500 coins and CrackerAmmo at 5, CrackerAmmo becomes 20 and the balance
        // 500. With 1999 coins nothing changes.
        if (coinCount >= 2000)
        {
            Nukeammo = PlayerPrefs.GetInt("CrackerAmmo");
            Nukeammo += 15;
            PlayerPrefs.SetInt("CrackerAmmo", Nukeammo);
            coinCount -= 2000;
        }
    }
    public void BuyIRONcannon()
    {
        if (coinCount >= 1100)
        {
            IRONammo = PlayerPrefs.GetInt("IronCannon");
            IRONammo += 15;
            PlayerPrefs.SetInt("IronCannon", IRONammo);
            coinCount -= 1100;
        }
    }
    public void BuyTNTbomb()
    {
        if (coinCount >= 300)
        {
            TNTammo = PlayerPrefs.GetInt("BearTrapAmmo");
            TNTammo += 20;
            PlayerPrefs.SetInt("BearTrapAmmo", TNTammo);
            coinCount -= 300;
        }
    }
    public void BuyAAA()
    {
        if (coinCount >= 110)
        {
            AAAammo = PlayerPrefs.GetInt("AAAammo");
            AAAammo += 200;
            PlayerPrefs.SetInt("AAAammo", AAAammo);
            coinCount -= 110;
        }
    }
    public void BuySkyarmy()
    {
        if (coinCount >= 60)
        {
            // One price of 60 adds 3 to both MagAmmo and MagAmmo1; BuySkyMedic also adds to
            // MagAmmo1.
            SkyAammo = PlayerPrefs.GetInt("MagAmmo");
            SkyMammo = PlayerPrefs.GetInt("MagAmmo1");
            SkyAammo += 3;
            SkyMammo += 3;
            PlayerPrefs.SetInt("MagAmmo", SkyAammo);
            PlayerPrefs.SetInt("MagAmmo1", SkyMammo);
            coinCount -= 60;
        }
    }
    public void BuySkyMedic()
    {
        if (coinCount >= 60)
        {
            SkyMammo = PlayerPrefs.GetInt("MagAmmo1");
            SKYSammo = PlayerPrefs.GetInt("MagAmmo2");
            SkyMammo += 2;
            SKYSammo += 2;
            PlayerPrefs.SetInt("MagAmmo2", SKYSammo);
            PlayerPrefs.SetInt("MagAmmo1", SkyMammo);
            coinCount -= 60;
        }
    }
    public void BuySMOAB()
    {
        if (coinCount >= 800)
        {
            MOABammo = PlayerPrefs.GetInt("MOAB");
            MOABammo += 10;
            PlayerPrefs.SetInt("MOAB", MOABammo);
            coinCount -= 800;
        }
    }
    public void BuyChem()
    {
        if (coinCount >= 1000)
        {
            Chemammo = PlayerPrefs.GetInt("Barrelbombammo");
            Chemammo += 18;
            PlayerPrefs.SetInt("Barrelbombammo", Chemammo);
            coinCount -= 1000;
        }
    }
    public void  LoadBugLink()
    {
        ClickBug = PlayerPrefs.GetInt("ClickBug1");
        // ClickBug moves from 0 to 1 to 2 across calls: the first call grants 200 coins, the
        // second 100, and the third only opens the page. Clearing BSP first stops the next block
        // from matching the counter just incremented, and it allows only one grant per component
        // instance.
        if (BSP==true && ClickBug == 0)
        {
            BSP = false;
            ClickBug+=1;
            coinCount = coinCount + 200;
            PlayerPrefs.SetInt("ClickBug1", ClickBug);
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.partnergame&hl=en");
            
        }
        if (BSP == true && ClickBug == 1)
        {
            BSP = false;
            ClickBug += 1;
            coinCount = coinCount + 100;
            PlayerPrefs.SetInt("ClickBug1", ClickBug);
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.partnergame&hl=en");

        }
        // At 2 the page opens with no coins and the counter stays at 2. Values above 2 do nothing.
        if (BSP == true && ClickBug == 2)
        {
            BSP = false;
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.partnergame&hl=en");

        }
    }
}
