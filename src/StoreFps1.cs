/*
 * Drives the store and mission-select screens: one click handler routes every button by its
 * GameObject name, and a group of Show methods switch between the weapon, shop, rank, setting and
 * level tabs. Each Show method checks GameR.gameState before changing it, so it can fade out the
 * tab that was open and hide the rest, and then fill its own widgets from GameR's weapon, map and
 * mode managers and PlayerRManager. Starting a mission either opens LevelInfoFps1 or loads the map
 * scene in the background. OnGUI then follows the load progress and lets the scene activate once
 * loading is nearly done.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using KGFUtils.Settings;

/// <summary>
/// Each tab has an AlphaTween panel, and switching tabs plays that panel forward, plays the
/// previous tab's panel back and hides the others. Tab indices for ShowSelectedTab are 0 level, 1
/// weapon, 2 shop, 3 rank and 4 setting.
/// </summary>
public class StoreFps1 : MonoBehaviour
{

    #region Constant & Variables

    /// <summary>
    /// Set in Awake to the live instance so other scripts, and the PlayBtn case, can reach this
    /// component without a lookup.
    /// </summary>
    public static StoreFps1 storeScript;

    /// <summary>
    /// Outer store frame. The weapon, shop, rank and setting tabs fade it in, while the level tab
    /// and HideAll fade it out.
    /// </summary>
    public AlphaTween storeFps1;

    public AlphaTween wpFps1;
    public AlphaTween shopFps1;
    public AlphaTween setFps1;
    public AlphaTween mapFps1;
    public AlphaTween rankFps1;

    public Transform wpBtn;
    public Transform shopBtn;
    public Transform setBtn;
    public Transform mapBtn;
    public Transform rankBtn;
    /// <summary>
    /// Highlight markers, one per tab index; ShowSelectedTab turns on only the marker at the given
    /// index.
    /// </summary>
    public Transform[] selectedTab;

    public UILabel coins;

    /// <summary>
    /// One entry per map, in the same order as GetMapByIndex, so maps[i] belongs to map number i +
    /// 1. Each entry's parent must hold a "lock COIN" child with a "Result" label.
    /// </summary>
    public Transform[] maps;
    /// <summary>
    /// Mode panels indexed by ShowMode: 0 for the competitive and zombie modes, 1 for level mode, 2
    /// for the bomb and hostage modes.
    /// </summary>
    public Transform[] selectModes;
    public Transform[] modes;

    public UISprite mapSprite;

    public UILabel wpName;
    public UISprite weapon;
    public UILabel power;
    public UILabel frate;
    public UILabel price;
    public GameObject buyBtn;
    public GameObject buyClipBtn;
    public UILabel clipPrice;
    public GameObject equipBtn;
    public GameObject equip;
    public UILabel clips;
    /// <summary>
    /// Weapon list rows, where row i shows weapon i. Each row needs "Name", "Price" (with a nested
    /// "Price" label), "Sprite" and "lock" children.
    /// </summary>
    public Transform[] wpList;
    /// <summary>
    /// Ratio of the weapon widget's on-screen size to the pixel size of the AK47 atlas sprite,
    /// worked out once in Awake.
    /// </summary>
    float wpScaleX, wpScaleY;

    public UISlider smoothSpeedSlider;
    public UILabel smoothSpeedLabel;
    public UISlider sensitivity;
    public UILabel sensitivityValue;
    public UILabel defense;
    public UILabel input;

    /// <summary>
    /// ShowRank writes indices 0 to 3 of these three arrays, so each needs at least four labels.
    /// </summary>
    public UILabel[] levelModes;
    public UILabel[] customModes;
    public UILabel[] hostageModes;

    public GameObject m4a1Obj;
    public GameObject m249Obj;
    public GameObject allGunsObj;

    public UISprite map;
    /// <summary>
    /// Zero-based index of the weapon shown on the weapon tab. It is set from a "WeaponWn" button
    /// name minus one, so "WeaponW3" gives 2.
    /// </summary>
    int curWp;
    /// <summary>
    /// Tab that was open before the level screen. ExitBtn reads it to go back there.
    /// </summary>
    GameState preState;
    public Transform level;
    public Transform lr;

    public Transform gangsterAndAiSet;

    public UILabel modeDesc;

    /// <summary>
    /// Zero-based page of the level grid. Page p shows levels p * 16 + 1 through p * 16 + 16.
    /// </summary>
    int curPage;
    int levelCount = 16;
    /// <summary>
    /// Level drawn with the yellow highlight. ShowMapsInfo either takes it from the mode manager or
    /// resets it to the highest unlocked level.
    /// </summary>
    int curSelectLevel = 1;

    void Awake()
    {
        // Each ratio divides the widget's local size by the AK47 sprite size. For example, a
        // 200-wide widget on a 100-pixel sprite gives 2.
        wpScaleX = weapon.localSize.x / weapon.atlas.GetSprite("AK47").width;
        wpScaleY = weapon.localSize.y / weapon.atlas.GetSprite("AK47").height;
        storeScript = this;

        // Sliders store sensitivity as value * 0.5 - 0.1, the inverse of SensitivityChange. A
        // stored 1.0 places the slider at 0.4.
        sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
        smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
    }

    // Update is called once per frame
    void Update()
    {
    }

    #endregion

    #region internal function



    /// <summary>
    /// Refreshes only the coin label from the player's current balance.
    /// </summary>
    public void updateStoreFps1()
    {
        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// Name of the scene to load. It starts as "map" and loadScene replaces it with "map" plus the
    /// current map index before loading.
    /// </summary>
    public static string LScene = "map";

    /// <summary>
    /// Bomb and hostage missions open the level info panel from LevelInfoFps1 instead of loading at
    /// once. Every other mode starts the delayed scene load and shows the loading overlay.
    /// </summary>
    void StartGameDeleay()
    {
        switch (GameR.modeManager.curMode)
        {
            case GameMode.BreakBomb:
                LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
                break;
            case GameMode.HostageRescue:
                LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
                break;
            default:
                StartCoroutine(loadScene());
                ShowProgressUI();
                break;
        }

    }

    #endregion

    #region click Delegate
    /// <summary>
    /// Shared handler for every button on these screens. It switches on UIButton.current's
    /// GameObject name, and only the click sound runs after the switch.
    /// </summary>
    public void OnClick()
    {
        Debug.Log(UIButton.current.gameObject.name);

        // Clicks are ignored while a scene is loading, on the main menu, or while exiting. An
        // early return anywhere in this method also skips the click sound.
        if (GameR.gameState == GameState.PROGRESS || GameR.gameState == GameState.MENU
            || GameR.gameState == GameState.EXIT
            )
        {
            return;
        }

        // Cases that play their own sound, or none, clear this so the generic click sound is not
        // added at the end.
        var isClickSound = true;
        switch (UIButton.current.gameObject.name)
        {

            case "GetFreeCoinsBtn":
                UnityAds.unityads.ShowRewordAds();
                break;
            case "Task":
                U3dCallAndroid.showQuests (PlayerRManager.player.allKillCount);
                break;
            case "Game1":
				                    U3dCallAndroid.OpenDownload ("com.calvizo.cs");
				
                break;
            case "ACBtn":
                // Reports the highest progress figure across the first five maps. That figure is
                // the largest of 30% of CWin (truncated to an int) and the four mode levels for
                // each map. For example, a CWin of 10 read after a getCTJ call gives 3, and a mode
                // level of 7 on any map then raises the result to 7.
                int totalUnlockMission = 0;
                for (int j = 0; j < 5; j++)
                {
					// CWin is read straight after this call for map number j + 1, so the call has
					// to come before the comparison below.
					PlayerRManager.player.getCTJ(j+1);
                    if (totalUnlockMission < PlayerRManager.player.CWin * 0.3f)
                    {
                        totalUnlockMission = (int)(PlayerRManager.player.CWin * 0.3f);
                    }
                    int tempMissionCount = GameR.modeManager.getBombBreakModeLevel(j);
                    if (totalUnlockMission < tempMissionCount)
                    {
                        totalUnlockMission = tempMissionCount;
                    }
                    tempMissionCount = GameR.modeManager.getHostageRescueModeLevel(j);
                    if (totalUnlockMission < tempMissionCount)
                    {
                        totalUnlockMission = tempMissionCount;
                    }
                    tempMissionCount = GameR.modeManager.getLevelModeLevel(j);
                    if (totalUnlockMission < tempMissionCount)
                    {
                        totalUnlockMission = tempMissionCount;
                    }
                    tempMissionCount = GameR.modeManager.getZombieModeLevel(j);
                    if (totalUnlockMission < tempMissionCount)
                    {
                        totalUnlockMission = tempMissionCount;
                    }
                }
                U3dCallAndroid.ShowAchievementsRequested(totalUnlockMission);
                break;
            case "DHModeBtn":
                break;

            case "ExitBtn":
                // Outside the level screen, Exit closes every panel and returns to the main menu.
                // On the level screen it goes back to the tab saved in preState, and falls back to
                // the weapon tab.
                if (GameR.gameState != GameState.LEVEL)
                {
                    HideAll();
                    MenuFps1.menuScript.ShowMenu(true);
                }
                else
                {
                    switch (preState)
                    {
                        case GameState.WEAPON:
                            ShowWp();
                            break;
                        case GameState.RANK:
                            ShowRank();
                            break;
                        case GameState.SETTING:
                            ShowSetting();
                            break;
                        case GameState.SHOP2:
                            ShowShop();
                            break;
                        default:
                            ShowWp();
                            break;
                    }
                }
                break;
            case "weaponBtn":
                ShowWp();
                break;
            case "ShopBtn":
                ShowShop();
                break;
            case "LevelBtn":
                ShowLevel(false);
                break;
            case "SettingBtn":
                ShowSetting();
                break;
            case "rankBtn":
                ShowRank();
                break;
            case "CoinsBtn":
                ShowShop();
                break;
            case "FreeCoinsBtn":
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    // Editor-only shortcut: the Windows editor adds ten million coins and returns,
                    // so no offer is shown and no click sound plays.
                    PlayerRManager.player.setCoins(PlayerRManager.player.coins + 10000000);
                    return;
                }
                TapjoyAds.tapJoyAds.ShowOffer();
                break;
            case "WatchVideoCoinsBtn":
                UnityAds.unityads.ShowRewordAds();
                break;
            case "PlayBtn":
                isClickSound = false;
                // Plays the click sound itself after opening the level screen, which is why
                // isClickSound was cleared.
                storeScript.ShowLevel(false);
                GameSoundResR.gameSoundRes.ButtonClick();
                break;
            case "PlayBtn1":
                {
                    // Fades out the level panel before the start sequence, then shows either the
                    // full ad set or only the AdMob interstitial, depending on whether a game has
                    // been played.
                    mapFps1.PlayBack();
                    StartGameDeleay();
                    if (Ads.HasPlayedGame)
                    {
                        Ads.ads.showAllAds ();
                    }
                    else
                    {
                        Ads.ads.showAdMobInterstitialOnly();
                    }
                }
                break;
            case "mission01":
                {
                    // Maps 1 and 2 are selected without any unlock check or purchase.
                    GameR.mapManager.SetCurMapIndex( 1 );
                    ShowLevel(false);
                }
                break;

            case "mission02":
				{
					GameR.mapManager.SetCurMapIndex( 2 );
					ShowLevel(false);
				}
                break;

            case "mission03":
                {
                    // GetMapByIndex is zero-based while SetCurMapIndex is one-based, so map number
                    // 3 is entry 2. A locked map is marked active only when Shop.Buy returns more
                    // than zero; otherwise nothing changes and the screen stays as it is.
                    MapR g = GameR.mapManager.GetMapByIndex(2);
                    if (g.active)
                    {
                        GameR.mapManager.SetCurMapIndex(3);
                        ShowLevel(false);
                    }
                    else
                    {
                        if (Shop.Buy(1, g.price) > 0)
                        {
                            GameR.mapManager.SetCurMapIndex(3);
                            g.setActive(true);
                            ShowLevel(false);
                        }
                    }
                }
                break;
            case "mission04":
                {
                    MapR g = GameR.mapManager.GetMapByIndex(3);
                    if (g.active)
                    {
                        GameR.mapManager.SetCurMapIndex(4);
                        ShowLevel(false);
                    }
                    else
                    {
                        if (Shop.Buy(1, g.price) > 0)
                        {
                            GameR.mapManager.SetCurMapIndex(4);
                            g.setActive(true);
                            ShowLevel(false);
                        }

                    }
                }
                break;
            case "mission05":
                {
                    MapR g = GameR.mapManager.GetMapByIndex(4);
                    if (g.active)
                    {
                        GameR.mapManager.SetCurMapIndex(5);
                        ShowLevel(false);
                    }
                    else
                    {
                        if (Shop.Buy(1, g.price) > 0)
                        {
                            GameR.mapManager.SetCurMapIndex(5);
                            g.setActive(true);
                            ShowLevel(false);
                        }
                    }
                }
                break;
            case "mission06":
                {
                    MapR g = GameR.mapManager.GetMapByIndex(5);
                    if (g.active)
                    {
                        GameR.mapManager.SetCurMapIndex(6);
                        ShowLevel(false);
                    }
                    else
                    {
                        if (Shop.Buy(1, g.price) > 0)
                        {
                            GameR.mapManager.SetCurMapIndex(6);
                            g.setActive(true);
                            ShowLevel(false);
                        }
                    }
                }
                break;

            case "PreBtn":
                // Paging back stops at page 0. The early return also skips the click sound.
                if (curPage <= 0)
                {
                    return;
                }
                curPage--;
                ShowLevel(false);
                break;
            case "NextBtn":
                curPage++;
                ShowLevel(false);
                break;

            case "BuyBtn":
                isClickSound = false;
                GameSoundResR.gameSoundRes.PlayBuyBullet();
                // A purchase that returns more than zero unlocks the weapon, equips it and redraws
                // the weapon tab. The buy sound plays before the outcome is known.
                WeaponR g1 = GameR.weaponManager.GetWeapon(curWp);
                if (Shop.Buy(1, g1.price) > 0)
                {
                    g1.setActive(true);
                    GameR.weaponManager.EquipeGun(curWp);
                    ShowWp();
                }

                break;
            case "BuyClipBtn":
                WeaponR g2 = GameR.weaponManager.GetWeapon(curWp);
                // Clips can only be bought for an owned weapon; otherwise a message is shown and
                // the method returns without the click sound.
                if (!g2.active)
                {
                    //pop message
                    ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
                    return;
                }
                // This local int hides the clipPrice label field for the rest of the switch block.
                // Clips are bought in fives, which matches the 5 * clipPrice that ShowWp shows on
                // the button.
                int clipPrice = g2.getClipPrice();
                // The value Shop.Buy returns is the number of clips added. Zero means nothing was
                // bought and nothing is redrawn.
                int boughtClips = Shop.Buy(5, clipPrice);
                if (boughtClips > 0)
                {
                    g2.setClips(g2.clips + boughtClips);
                    ShowWp();
                    GameR.gameSoundRes.PlayBuyBullet();
                }
                break;
            case "EquipBtn":
                isClickSound = false;
                GameSoundResR.gameSoundRes.PlayEquip();
                GameR.weaponManager.EquipeGun(curWp);
                ShowWp();
                break;
            case "Upgrade":
                int num;
                // A failed parse leaves num at 0, so text that is not a number, or a value that is
                // zero or negative, buys nothing. Each unit of defense is bought at a price of 1,
                // and the amount Shop.Buy returns is added to defense.
                int.TryParse(input.text, out num);
                if (num > 0)
                {
                    int boughtDefense = Shop.Buy(num, 1);
                    if (boughtDefense > 0)
                    {
                    
                        PlayerRManager.player.setDefense(PlayerRManager.player.defense + boughtDefense);
                        ShowSetting();
                    }
                }
                break;
            case "02BreakBombBtn":
                // Each of these mode buttons sets the mode given here and rebuilds the level
                // screen for it.
                GameR.modeManager.setCurMode(GameMode.LevelMode);
                ShowLevel(false);
                break;

            case "03RescueHostageBtn":
                GameR.modeManager.setCurMode(GameMode.BreakBomb);
                ShowLevel(false);
                break;	
            case "01CompetitiveBtn":
                GameR.modeManager.setCurMode(GameMode.ZombieMode);
                ShowLevel(false);
                break;	
            case "Add":
                GangsterQModeManager.eCount++;
                eCount.text = "" + GangsterQModeManager.eCount;
                break;
            case "Reduce":
                // The count used by GangsterQModeManager cannot be lowered below 2 with this
                // button.
                if (GangsterQModeManager.eCount <= 2)
                {
                    return;
                }
                GangsterQModeManager.eCount--;
                eCount.text = "" + GangsterQModeManager.eCount;
                break;
            case "Map1Mode1":

                // The map number comes from the parent's name with "Map" removed, so "Map2" gives
                // 2. Mode levels use the zero-based map index, and the leaderboard number is
                // shifted by 0, 6 or 12 per mode. For map 2, zombie mode uses leaderboard 8 and
                // bomb mode uses 14.
                int levelMap = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
                U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getLevelModeLevel(levelMap - 1), levelMap);
                break;
            case "Map1Mode2":

                int ZombieModeMap = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
                U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getZombieModeLevel(ZombieModeMap - 1), ZombieModeMap + 6);

                break;
            case "Map1Mode3":
                int BombBreakModeMap = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
                U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(BombBreakModeMap - 1), BombBreakModeMap + 12);
                break;

            default:
                if (UIButton.current.gameObject.name.StartsWith("Level"))
                {
                    // The grid button's number is local to the page, so "Level3" on page 1 means
                    // level 3 + 16 = 19. This local int hides the level Transform field inside
                    // this block.
                    int level = int.Parse(UIButton.current.gameObject.name.Replace("Level", "")) + levelCount * curPage;
                    Debug.Log("level:" + level);
                    // Competitive mode keeps the default of 1 here, because none of its cases read
                    // a stored level.
                    int unlockLevel=1;
                    switch (GameR.modeManager.curMode)
                    {
                        case GameMode.LevelMode:
                            unlockLevel = GameR.modeManager.getLevelModeLevel(GameR.mapManager.curMapIndex - 1);
                            break;
                        case GameMode.BreakBomb:
                            unlockLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                            break;
                        case GameMode.HostageRescue:
                            unlockLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                            break;
                        case GameMode.CompetitiveMode:
                            break;
                        case GameMode.ZombieMode:
                            unlockLevel = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex - 1);
                            break;
                    }

                    // Only a level at or below the highest unlocked one becomes the mode manager's
                    // selection. ShowLevel(true) then redraws the grid and keeps that selection
                    // instead of resetting it.
                    if (level <= unlockLevel)
                    {
                        switch (GameR.modeManager.curMode)
                        {
                            case GameMode.LevelMode:
                                LevelModeManager.curSelectLevel = level;
                                break;
                            case GameMode.BreakBomb:
                                BreakBombModeManager.curSelectLevel = level;
                                break;
                            case GameMode.HostageRescue:
                                HostageRescueModeManager.curSelectLevel = level;
                                break;
                            case GameMode.CompetitiveMode:
                                break;
                            case GameMode.ZombieMode:
                                ZombieQModeManager.curSelectLevel = level;
                                break;
                        }
                        ShowLevel(true);
                    }

					StartGameDeleay();
					
                    // The ad shown depends on Ads.HasPlayedGame: the full set after a game has
                    // been played, otherwise only the AdMob interstitial.
                    if (Ads.HasPlayedGame)
                    {
                        Ads.ads.showAllAds();
                    }
                    else
                    {
                        Ads.ads.showAdMobInterstitialOnly();
                        //admob interstitial only
                    }
                }
                else if (UIButton.current.gameObject.name.StartsWith("WeaponW"))
                {
                    // Weapon list buttons are numbered from 1, while weapon indices start at 0.
                    curWp = int.Parse(UIButton.current.gameObject.name.Replace("WeaponW", "")) - 1;
                    ShowWp();
                }
                break;
        }
        if (isClickSound)
        {
            GameSoundResR.gameSoundRes.ButtonClick();
        }

    }
    #endregion

    #region normal function

    /// <summary>
    /// Shows only the highlight at tabIndex. An index outside the array leaves every highlight off.
    /// </summary>
    public void ShowSelectedTab(int tabIndex)
    {
        for (int i = 0; i < selectedTab.Length; i++)
        {
            if (i == tabIndex)
            {
                selectedTab[i].gameObject.SetActive(true);
            }
            else
            {
                selectedTab[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Switches to the weapon tab and fills in the selected weapon's name, sprite, power, fire rate
    /// and clip count. An owned weapon shows the clip purchase and its equip state; an unowned one
    /// shows only its price and buy button. The list rows are redrawn too. The panel fades run only
    /// when arriving from another tab, so a redraw while already on this tab just refreshes the
    /// widgets.
    /// </summary>
    public void ShowWp()
    {
        if (GameR.gameState != GameState.WEAPON)
        {
            // The panel of the tab being left plays back, and every other tab panel is hidden
            // without animation.
            storeFps1.PlayForward();
            wpFps1.PlayForward();
            if (GameR.gameState == GameState.SHOP2)
            {
                shopFps1.PlayBack();
            }
            else
            {
                shopFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SETTING)
            {
                setFps1.PlayBack();
            }
            else
            {
                setFps1.PlayHide();
            }
            if (GameR.gameState == GameState.LEVEL)
            {
                mapFps1.PlayBack();
            }
            else
            {
                mapFps1.PlayHide();
            }
            if (GameR.gameState == GameState.RANK)
            {
                rankFps1.PlayBack();
            }
            else
            {
                rankFps1.PlayHide();
            }
        }
       
        // The state is set after the fades, because each fade branch above compares against the
        // tab being left.
        GameR.gameState = GameState.WEAPON;
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(1);

        WeaponR g = GameR.weaponManager.GetWeapon(curWp);

        wpName.text = "" + g.name;
        weapon.spriteName = g.spriteName;
        power.text = "" + g.attackPower;
        frate.text = "" + g.FRATES;

        clips.text = "" + g.clips;
        // Equip is shown only for an owned weapon. The equipped label and the equip button exclude
        // each other based on CheckCurGunEquiped.
        if (g.active)
        {
            buyBtn.gameObject.SetActive(false);
            price.gameObject.SetActive(false);
            buyClipBtn.SetActive(true);
            clipPrice.text = "" + (5 * g.clipPrice);

            if (GameR.weaponManager.CheckCurGunEquiped(curWp))
            {
                equip.SetActive(true);
                equipBtn.SetActive(false);
            }
            else
            {
                equip.SetActive(false);
                equipBtn.SetActive(true);
            }
        }
        else
        {
            buyClipBtn.SetActive(false);
            buyBtn.SetActive(true);
            price.text = "" + (g.price);
            price.gameObject.SetActive(true);
            equip.SetActive(false);
            equipBtn.SetActive(false);
        }

        for (int i = 0; i < wpList.Length; i++)
        {
            g = GameR.weaponManager.GetWeapon(i);
            UILabel name = wpList[i].FindChild("Name").GetComponent<UILabel>();
            name.text = g.name;

            // This local Transform hides the price label field inside the loop body. The row's
            // price tag shows only while the weapon is not owned.
            Transform price = wpList[i].FindChild("Price");
            UILabel priceStr = price.FindChild("Price").GetComponent<UILabel>();
            if (g.active)
            {
                price.gameObject.SetActive(false);
            }
            else
            {
                priceStr.text = "" + g.price;
                price.gameObject.SetActive(true);
            }

            UISprite spriteBG = wpList[i].FindChild("Sprite").GetComponent<UISprite>();
            Transform lockBtn = wpList[i].FindChild("lock");
            // The row's "lock" child is shown only on the row of the selected weapon.
            if (curWp == i)
            {
                lockBtn.gameObject.SetActive(true);
            }
            else
            {
                lockBtn.gameObject.SetActive(false);
            }
        }
        coins.text = "" + PlayerRManager.player.coins;

        // Entering a tab clears GameR's state-changed flag.
        if (GameR.gameStateChanged)
        {
            GameR.gameStateChanged = false;
        }
    }

    /// <summary>
    /// Switches to the rank tab and shows, for maps 0 to 3, the level reached in level mode, bomb
    /// mode and zombie mode.
    /// </summary>
    public void ShowRank()
    {
        if (GameR.gameState != GameState.RANK)
        {
            storeFps1.PlayForward();
            rankFps1.PlayForward();
            if (GameR.gameState == GameState.WEAPON)
            {
                wpFps1.PlayBack();
            }
            else
            {
                wpFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SHOP2)
            {
                shopFps1.PlayBack();
            }
            else
            {
                shopFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SETTING)
            {
                setFps1.PlayBack();
            }
            else
            {
                setFps1.PlayHide();
            }
            if (GameR.gameState == GameState.LEVEL)
            {
                mapFps1.PlayBack();
            }
            else
            {
                mapFps1.PlayHide();
            }
        }


        GameR.gameState = GameState.RANK;
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(3);

        for (int i = 0; i < 4; i++)
        {
            levelModes[i].text = "" + GameR.modeManager.getLevelModeLevel(i);
            hostageModes[i].text = "" + GameR.modeManager.getBombBreakModeLevel(i);
            customModes[i].text = "" + GameR.modeManager.getZombieModeLevel(i);
        }

        if (GameR.gameStateChanged)
        {
            GameR.gameStateChanged = false;
        }
    }

    /// <summary>
    /// Switches to the shop tab; the only data it fills in is the coin balance.
    /// </summary>
    public void ShowShop()
    {
        if (GameR.gameState != GameState.SHOP2)
        {
            storeFps1.PlayForward();
            shopFps1.PlayForward();
            if (GameR.gameState == GameState.WEAPON)
            {
                wpFps1.PlayBack();
            }
            else
            {
                wpFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SETTING)
            {
                setFps1.PlayBack();
            }
            else
            {
                setFps1.PlayHide();
            }
            if (GameR.gameState == GameState.LEVEL)
            {
                mapFps1.PlayBack();
            }
            else
            {
                mapFps1.PlayHide();
            }
            if (GameR.gameState == GameState.RANK)
            {
                rankFps1.PlayBack();
            }
            else
            {
                rankFps1.PlayHide();
            }
        }

        GameR.gameState = GameState.SHOP2;
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(2);
        coins.text = "" + PlayerRManager.player.coins;

        if (GameR.gameStateChanged)
        {
            GameR.gameStateChanged = false;
        }
    }

    /// <summary>
    /// Works like ShowSelectedTab for the mode panels: only the panel at modeIndex is enabled.
    /// </summary>
    void ShowSelectedMode(int modeIndex)
    {
        for (int i = 0; i < selectModes.Length; i++)
        {
            if (i == modeIndex)
            {
                selectModes[i].gameObject.SetActive(true);
            }
            else
            {
                selectModes[i].gameObject.SetActive(false);
            }
        }
    }
	

    /// <summary>
    /// Chooses the mode panel and the heading text for the current mode. Competitive mode asks for
    /// count and AI settings, and every other mode asks for a mission.
    /// </summary>
    public void ShowMode()
    {
        switch (GameR.modeManager.curMode)
        {
            case GameMode.LevelMode:
                ShowSelectedMode(1);
                modeDesc.text = "CHOOSE MISSION";
                break;

            case GameMode.BreakBomb:

                ShowSelectedMode(2);
                modeDesc.text = "CHOOSE MISSION";
                break;
            case GameMode.HostageRescue:
                modeDesc.text = "CHOOSE MISSION";
                ShowSelectedMode(2);
                break;
            case GameMode.CompetitiveMode:
                modeDesc.text = "SET COUNT AND AI";
                ShowSelectedMode(0);
                break;
            case GameMode.ZombieMode:
                modeDesc.text = "CHOOSE MISSION";
                ShowSelectedMode(0);
                break;
        }
    }

    /// <summary>
    /// Fades in the bare store frame with no tab panel visible. Unlike the tab methods, it leaves
    /// gameState unchanged.
    /// </summary>
    public void ShowStoreOnly()
    {
        storeFps1.PlayForward();
        wpFps1.PlayHide();
        shopFps1.PlayHide();
        setFps1.PlayHide();
        mapFps1.PlayHide();
        rankFps1.PlayHide();
    }

    /// <summary>
    /// preState is saved before gameState changes so that ExitBtn can return to the previous tab;
    /// a call from the level screen itself (paging, picking a mission) keeps it.
    /// Unlike the other tabs, the store panel fades back here because the map screen replaces it.
    /// </summary>
    public void ShowLevel(bool bSelectedLevel)
    {
        if (GameR.gameState != GameState.LEVEL)
        {
            // The branches below all compare against the state being left, so the new state is
            // written only after them.
            preState = GameR.gameState;
        }
        ShowMode();
        if (GameR.gameState != GameState.LEVEL)
        {
            storeFps1.PlayBack();
            mapFps1.PlayForward();
            if (GameR.gameState == GameState.WEAPON)
            {
                wpFps1.PlayBack();
            }
            else
            {
                wpFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SHOP2)
            {
                shopFps1.PlayBack();
            }
            else
            {
                shopFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SETTING)
            {
                setFps1.PlayBack();
            }
            else
            {
                setFps1.PlayHide();
            }
            if (GameR.gameState == GameState.RANK)
            {
                rankFps1.PlayBack();
            }
            else
            {
                rankFps1.PlayHide();
            }
        }

        GameR.gameState = GameState.LEVEL;
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(0);
        // Only the current map's entry is enabled, because curMapIndex is one-based and compared
        // with i + 1. Locked maps show their coin lock with the price.
        for (int i = 0; i < maps.Length; i++)
        {
            if (GameR.mapManager.curMapIndex == i + 1)
            {
                maps[i].gameObject.SetActive(true);
            }
            else
            {
                maps[i].gameObject.SetActive(false);
            }

            MapR g = GameR.mapManager.GetMapByIndex(i);
            Transform nLock = maps[i].parent.FindChild("lock COIN");
            if (g.active)
            {
                nLock.gameObject.SetActive(false);
            }
            else
            {
                nLock.gameObject.SetActive(true);
                nLock.FindChild("Result").GetComponent<UILabel>().text = "" + g.price;
            }
        }

        // Mission modes show the level grid and page arrows and fill them in. Competitive mode
        // replaces them with the enemy count and AI settings.
        switch (GameR.modeManager.curMode)
        {
            case GameMode.ZombieMode:
            case GameMode.HostageRescue:
            case GameMode.BreakBomb:
            case GameMode.LevelMode:
                gangsterAndAiSet.gameObject.SetActive(false);
                lr.gameObject.SetActive(true);
                level.gameObject.SetActive(true);
                ShowMapsInfo(bSelectedLevel);
                break;
            case GameMode.CompetitiveMode:
                gangsterAndAiSet.gameObject.SetActive(true);
                level.gameObject.SetActive(false);
                lr.gameObject.SetActive(false);		
                ShowAiAndECount();
                break;	
        }

        coins.text = "" + PlayerRManager.player.coins;
        if (GameR.gameStateChanged)
        {
            GameR.gameStateChanged = false;
        }
    }

    /// <summary>
    /// Fills the 16 grid cells for the current page, with each cell's "LevelN" child giving its
    /// number, stars and background colour. Unlocked levels turn green with 0 to 3 stars and locked
    /// ones turn white. The selected level turns yellow. For example, with unlock 5 on page 0,
    /// levels 1 to 5 are green; when bSelectedLevel is false, level 5 also becomes the selection
    /// and is shown yellow.
    /// </summary>
    void ShowMapsInfo(bool bSelectedLevel)
    {
        for (int i = 0; i < levelCount; i++)
        {
            int level = curPage * levelCount + i + 1;
            // this.level is needed here because the local int level hides the Transform field.
            UILabel levelLabel = this.level.FindChild("Level" + (i + 1)).FindChild("Num1").GetComponent<UILabel>();
            levelLabel.text = "" + level;
            UISprite bg = this.level.FindChild("Level" + (i + 1)).FindChild("Background").GetComponent<UISprite>();
            Transform star1 = this.level.FindChild("Level" + (i + 1)).FindChild("Stars1");
            Transform star2 = this.level.FindChild("Level" + (i + 1)).FindChild("Stars2");
            Transform star3 = this.level.FindChild("Level" + (i + 1)).FindChild("Stars3");

            // The unlocked level depends only on the mode and map, so each cell gets the same
            // value. Competitive mode leaves it at 1.
            int unlock = 1;
            switch (GameR.modeManager.curMode)
            {
                case GameMode.LevelMode:
                    unlock = GameR.modeManager.getLevelModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.BreakBomb:
                    unlock = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.HostageRescue:
                    unlock = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.CompetitiveMode:
                    break;
                case GameMode.ZombieMode:
                    unlock = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
            }
            Debug.Log("modelevelmodelevelmodelevelmodelevelmodelevel:" + unlock);
            if (unlock >= level)
            {
                levelLabel.gameObject.SetActive(true);
                bg.color = Color.green;
                int stars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, level);
                // A star count outside 0 to 3 changes none of the three star objects.
                switch (stars)
                {
                    case 0:
                        star1.gameObject.SetActive(false);
                        star2.gameObject.SetActive(false);
                        star3.gameObject.SetActive(false);
                        break;
                    case 1:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(false);
                        star3.gameObject.SetActive(false);
                        break;
                    case 2:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(true);
                        star3.gameObject.SetActive(false);
                        break;
                    case 3:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(true);
                        star3.gameObject.SetActive(true);
                        break;
                }
            }
            else
            {
                levelLabel.gameObject.SetActive(true);
                bg.color = Color.white;
                star1.gameObject.SetActive(false);
                star2.gameObject.SetActive(false);
                star3.gameObject.SetActive(false);
                Debug.Log("LevelLock");
            }

            // When bSelectedLevel is false, the selection is reset to the highest unlocked level
            // and pushed to the current mode's manager. When it is true, the manager's own
            // selection is read back, so a level picked in OnClick stays highlighted.
            if (!bSelectedLevel)
            {
                curSelectLevel = unlock;

                switch (GameR.modeManager.curMode)
                {
                    case GameMode.LevelMode:
                        LevelModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.BreakBomb:
                        BreakBombModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.HostageRescue:
                        HostageRescueModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;
                    case GameMode.ZombieMode:
                        ZombieQModeManager.curSelectLevel = curSelectLevel;
                        break;
                }
            }
            else
            {
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.LevelMode:
                        curSelectLevel = LevelModeManager.curSelectLevel;
                        break;
                    case GameMode.BreakBomb:
                        curSelectLevel = BreakBombModeManager.curSelectLevel;
                        break;
                    case GameMode.HostageRescue:
                        curSelectLevel = HostageRescueModeManager.curSelectLevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;
                    case GameMode.ZombieMode:
                        curSelectLevel = ZombieQModeManager.curSelectLevel;
                        break;
                }
            }
            Debug.Log("curSelectLevelcurSelectLevelcurSelectLevelcurSelectLevel:" + curSelectLevel);
            // The yellow highlight runs last, so it replaces the green or white chosen above.
            if (curSelectLevel == level)
            {
                bg.color = Color.yellow;
            }
        }
    }

    /// <summary>
    /// Switches to the setting tab. It sets both sliders from the stored values with the same value
    /// * 0.5 - 0.1 mapping used in Awake, and shows the player's defense.
    /// </summary>
    public void ShowSetting()
    {
        
        if (GameR.gameState != GameState.SETTING)
        {
            storeFps1.PlayForward();
            setFps1.PlayForward();
            if (GameR.gameState == GameState.WEAPON)
            {
                wpFps1.PlayBack();
            }
            else
            {
                wpFps1.PlayHide();
            }
            if (GameR.gameState == GameState.SHOP2)
            {
                shopFps1.PlayBack();
            }
            else
            {
                shopFps1.PlayHide();
            }
            if (GameR.gameState == GameState.LEVEL)
            {
                mapFps1.PlayBack();
            }
            else
            {
                mapFps1.PlayHide();
            }
            if (GameR.gameState == GameState.RANK)
            {
                rankFps1.PlayBack();
            }
            else
            {
                rankFps1.PlayHide();
            }
        }

        GameR.gameState = GameState.SETTING;
        MapFps1.mapScript.HideMap();
        sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
        sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue;
        defense.text = "Defense:" + PlayerRManager.player.defense;

        smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
        smoothSpeedLabel.text = "Smooth Speed:" + GameR.smoothSpeed;

        ShowSelectedTab(4);

        if (GameR.gameStateChanged)
        {
            GameR.gameStateChanged = false;
        }
    }

    public void SensitivityChange()
    {
        // Inverse of the slider mapping: value = (slider + 0.1) * 2. A slider range of 0 to 1
        // gives 0.2 to 2.2, and a slider at 0.4 gives 1.00.
        GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2.0f;
        sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue.ToString("0.00");
    }
    public void SmoothSpeedChange()
    {
        GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2.0f;
        smoothSpeedLabel.text = "Smooth Speed:" + GameR.smoothSpeed.ToString("0.00");
    }

    /// <summary>
    /// Used when leaving for the main menu: the store frame fades out and every tab panel is
    /// hidden.
    /// </summary>
    void HideAll()
    {
        storeFps1.PlayBack();
        wpFps1.PlayHide();
        shopFps1.PlayHide();
        setFps1.PlayHide();
        mapFps1.PlayHide();
        rankFps1.PlayHide();
    }
    /// <summary>
    /// After a two-second wait, starts loading the scene for the current map, so map 3 loads
    /// "map3". Scene activation is held back and the state becomes PROGRESS. OnGUI then polls
    /// GameR.async, and CompleteSlider releases activation.
    /// </summary>
    IEnumerator loadScene()
    {
        yield return new WaitForSeconds(2);
        LScene = "map" + GameR.mapManager.curMapIndex;
        Debug.Log(LScene);
        GameR.async = Application.LoadLevelAsync(LScene);
        // With activation held, Unity's reported progress stops at 0.9 until allowSceneActivation
        // is set again, which is why OnGUI tests for 0.9.
        GameR.async.allowSceneActivation = false;
        GameR.SetGameState(GameState.PROGRESS);
        yield return GameR.async;
    }

    public UILabel eCount;

    /// <summary>
    /// The AI level is stored as 0 to 100 and the slider runs from 0 to 1, so a stored 45 places it
    /// at 0.45.
    /// </summary>
    public void ShowAiAndECount()
    {
        eCount.text = "" + GangsterQModeManager.eCount;
        eAiSlider.value = (GangsterQModeManager.ai) / 100f;
    }

    public UISlider eAiSlider;
    public void AiSliderChange()
    {
        // Truncates to an int, so a slider at 0.457 stores 45.
        GangsterQModeManager.ai = (int)(eAiSlider.value * 100);
    }

    void OnGUI()
    {
        // Runs only during a load. When progress reaches 0.9 or the load finishes, the bar is
        // forced full and CompleteSlider is queued 0.1 seconds later.
        if (GameR.gameState == GameState.PROGRESS)
        {
            slider.value = GameR.async.progress;
            if (GameR.async.progress >= 0.9f || GameR.async.isDone)
            {
                Invoke("CompleteSlider", 0.1f);
                slider.value = 1;
            }
        }

    }

    public void CompleteSlider()
    {
        // Lets the held scene finish loading and replace the current one.
        GameR.async.allowSceneActivation = true;

    }

    public UISlider slider;

    public AlphaTween loadToPlay;

    /// <summary>
    /// Pushes the current sensitivity and smooth speed through GameR's setters before the scene
    /// changes. It then sets the loading picture to the map's sprite, for example "map3", and fades
    /// in the loading overlay.
    /// </summary>
    public void ShowProgressUI()
    {
        GameR.SetSensitivityValue(GameR.sensitivityValue);
        GameR.SetSmoothSpeed(GameR.smoothSpeed);
        map.spriteName = "map" + GameR.mapManager.curMapIndex;
        loadToPlay.PlayForward();
    }

    #endregion
}
