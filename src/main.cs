/*
 * Runs a game's main menu, keeping settings, money and progress in PlayerPrefs and reacting to UI
 * buttons that call its public methods. Start grants first-run money and restores the saved
 * quality tier. Update then redraws from PlayerPrefs every frame: the sound and music covers, the
 * money label, the upgrade bars of the motor on show, two pulsing images, and the buy button for
 * an unowned motor. It also spins zemin's rigidbody. Button handlers mostly write PlayerPrefs or
 * toggle panels and leave the visible refresh to the next Update. The field deger holds the menu
 * mode, which decides what ileri, geri and Go act on, while motorSayi tracks the displayed motor
 * whose upgrade keys Update reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class main : MonoBehaviour
{

    /// <summary>
    /// Menu buttons that Single_player hides and Geri shows again.
    /// </summary>
    public Transform Garage_btn, Opti_Btn, Go_btn;
    /// <summary>
    /// Seskapa and SoundKapa are covers whose width Update animates from the "Ses" and "Muzik"
    /// keys.
    /// </summary>
    public Transform Garage, Options, Market, Seskapa, Ses, SoundKapa, Ses2;
    /// <summary>
    /// On/off indicator pairs; Low, Medium, Hight, Btn and Tilt keep one object of each pair active
    /// and the other inactive.
    /// </summary>
    public Transform Lowacik, Lowkapali, mediumacik, mediumkapali,
    hightacik, hightkapali, Btnacik, Btnkapali,tiltacik,tiltkapali;

    /// <summary>
    /// Index 0 to 2 of the motor on show, appended to keys such as "Motor_speed_" + motorSayi; it
    /// starts at 0, so it matches the scene only if motor[0] is the active one at load.
    /// </summary>
    int motorSayi;

    public GameObject Money, zemin, arka, arka1;
    /// <summary>
    /// Image whose alpha Update pulses up and down.
    /// </summary>
    public GameObject hediye;
    public GameObject market_arka;
    /// <summary>
    /// Bars whose width Update sets from the upgrade tier of the motor on show.
    /// </summary>
    public GameObject speed_bar, handling_bar, brake_bar;

    /// <summary>
    /// Direction of hediye's pulse: true fades toward alpha 220, false toward 0.
    /// </summary>
    bool renkk;
    /// <summary>
    /// Same direction flag for market_arka's pulse.
    /// </summary>
    bool renkk_market;

    /// <summary>
    /// Upgrade buttons; the Text on each first child shows the next price or FULL.
    /// </summary>
    public GameObject Speed_buton, handling_buton, fren_buton;

    public GameObject go_screen, sol, sag;
    public GameObject single_player,
          garage, arena;
    /// <summary>
    /// Menu mode: 0 switches motors, 1 is set by Single_player and switches levels, 2 is set by
    /// Multi_player and ileri does nothing in it.
    /// </summary>
    public int deger;

    public GameObject back;
    public GameObject adam;


    /// <summary>
    /// Exactly one of these is expected to be active; loops index 0 to 2, so the array needs at
    /// least three entries.
    /// </summary>
    public GameObject[] motor;
    /// <summary>
    /// Both arrays are indexed 0 to 3 by ileri and geri, so each needs at least four entries,
    /// paired by index.
    /// </summary>
    public GameObject[] level, level_yazi;

    /// <summary>
    /// satin_al's object name carries the index of the motor it would buy, written by Update and
    /// read by satin_al_fonk; panel_uyari is the warning shown when money falls short.
    /// </summary>
    public GameObject satin_al, panel_uyari;

    public GameObject sosyall,policy;
    public bool ses_Deger=true;


    // Use this for initialization
    void Start()
    {
        // Runs on every menu load, so jump and hayalet are reset to 1 each time whatever earlier
        // code stored.
        PlayerPrefs.SetInt("jump", 1);
        PlayerPrefs.SetInt("hayalet", 1);

        // GetInt returns 0 for a missing key, so ilk reads 0 only before its first write; the 500
        // starting money is given once.
        if (PlayerPrefs.GetInt("ilk") == 0)
        {
            PlayerPrefs.SetInt("Money", 500);
            PlayerPrefs.SetInt("ilk", 1);
        }


        // Stored tiers 0, 1 and 2 map to Unity quality levels 0, 2 and 4, and the matching method
        // also sets the indicators; a missing key reads 0 and picks Low, and any other value
        // matches no branch, leaving quality as it is.
        if (PlayerPrefs.GetInt("kalite") == 0)
        {
            QualitySettings.SetQualityLevel(0);
            Low();
        }

        if (PlayerPrefs.GetInt("kalite") == 1)
        {
            QualitySettings.SetQualityLevel(2);
            Medium();
        }

        if (PlayerPrefs.GetInt("kalite") == 2)
        {
            QualitySettings.SetQualityLevel(4);
            Hight();
        }

        // Marks motor 0 as owned, so Update never shows the buy button for it.
        PlayerPrefs.SetInt("Motor0alindi", 1);



    }

    /// <summary>
    /// Flips "Ses" between 0 and 1; any value other than 0 becomes 0, and Update animates the cover
    /// on the next frames.
    /// </summary>
    public void Scrll()
    {
        if (PlayerPrefs.GetInt("Ses") == 0)
        {
            PlayerPrefs.SetInt("Ses", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Ses", 0);
        }
    }

    /// <summary>
    /// Same toggle for "Muzik", driving the SoundKapa cover.
    /// </summary>
    public void Scrll2()
    {
        if (PlayerPrefs.GetInt("Muzik") == 0)
        {
            PlayerPrefs.SetInt("Muzik", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Muzik", 0);
        }
    }


    void Update()
    {

        //TOPLU IF LER

        if (PlayerPrefs.GetInt("Ses") == 0)
        {
            // Lerp moves the width a fraction 10 × deltaTime of the remaining distance each frame,
            // easing out; at 60 fps the fraction is about 0.167, so from 0 the width goes to 60,
            // then 110, and so on toward 360. Mathf.Lerp clamps the fraction at 1, so a frame
            // longer than 0.1 s snaps straight to the target.
            Seskapa.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Lerp(Seskapa.GetComponent<RectTransform>().sizeDelta.x, 360, 10 * Time.deltaTime), Seskapa.GetComponent<RectTransform>().sizeDelta.y);
        }
        else if (PlayerPrefs.GetInt("Ses") == 1)
        {
            Seskapa.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Lerp(Seskapa.GetComponent<RectTransform>().sizeDelta.x, 0, 10 * Time.deltaTime), Seskapa.GetComponent<RectTransform>().sizeDelta.y);
        }

            // Same easing for the music cover, driven by "Muzik".
            if (PlayerPrefs.GetInt("Muzik") == 0)
        {
            SoundKapa.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Lerp(SoundKapa.GetComponent<RectTransform>().sizeDelta.x, 360, 10 * Time.deltaTime), SoundKapa.GetComponent<RectTransform>().sizeDelta.y);
        }
        else if (PlayerPrefs.GetInt("Muzik") == 1)
        {
            SoundKapa.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.Lerp(SoundKapa.GetComponent<RectTransform>().sizeDelta.x, 0, 10 * Time.deltaTime), SoundKapa.GetComponent<RectTransform>().sizeDelta.y);
        }



        // Rewritten every frame, so spending or rewards from any handler show up without extra
        // calls.
        Money.GetComponent<Text>().text = PlayerPrefs.GetInt("Money").ToString();

        // Tier 0 to 3 of the shown motor's speed sets the label to the next upgrade's price,
        // matching what Speed charges, and widens the bar; e.g. tier 2 shows 400$ and width 272.9.
        // A tier outside 0 to 3 matches no branch and leaves both unchanged.
        if (PlayerPrefs.GetInt("Motor_speed_" + motorSayi) == 3)
        {
            Speed_buton.transform.GetChild(0).GetComponent<Text>().text = "FULL";
            speed_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(372.9f, speed_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_speed_" + motorSayi) == 2)
        {
            Speed_buton.transform.GetChild(0).GetComponent<Text>().text = "400$";
            speed_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(272.9f, speed_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_speed_" + motorSayi) == 1)
        {
            Speed_buton.transform.GetChild(0).GetComponent<Text>().text = "200$";
            speed_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(242.9f, speed_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_speed_" + motorSayi) == 0)
        {
            Speed_buton.transform.GetChild(0).GetComponent<Text>().text = "100$";
            speed_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(172.9f, speed_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        //handling

        if (PlayerPrefs.GetInt("Motor_handling_" + motorSayi) == 3)
        {
            // Handling and, below, brake use the same tier-to-price and tier-to-width table with
            // their own keys.
            handling_buton.transform.GetChild(0).GetComponent<Text>().text = "FULL";
            handling_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(372.9f, handling_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_handling_" + motorSayi) == 2)
        {
            handling_buton.transform.GetChild(0).GetComponent<Text>().text = "400$";
            handling_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(272.9f, handling_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_handling_" + motorSayi) == 1)
        {
            handling_buton.transform.GetChild(0).GetComponent<Text>().text = "200$";
            handling_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(242.9f, handling_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_handling_" + motorSayi) == 0)
        {
            handling_buton.transform.GetChild(0).GetComponent<Text>().text = "100$";
            handling_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(172.9f, handling_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        //fren


        if (PlayerPrefs.GetInt("Motor_fren_" + motorSayi) == 3)
        {
            fren_buton.transform.GetChild(0).GetComponent<Text>().text = "FULL";
            brake_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(372.9f, brake_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_fren_" + motorSayi) == 2)
        {
            fren_buton.transform.GetChild(0).GetComponent<Text>().text = "400$";
            brake_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(272.9f, brake_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        else if (PlayerPrefs.GetInt("Motor_fren_" + motorSayi) == 1)
        {
            fren_buton.transform.GetChild(0).GetComponent<Text>().text = "200$";
            brake_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(242.9f, brake_bar.GetComponent<RectTransform>().sizeDelta.y);
        }
        else if (PlayerPrefs.GetInt("Motor_fren_" + motorSayi) == 0)
        {
            fren_buton.transform.GetChild(0).GetComponent<Text>().text = "100$";
            brake_bar.GetComponent<RectTransform>().sizeDelta = new Vector2(172.9f, brake_bar.GetComponent<RectTransform>().sizeDelta.y);
        }

        // Lerp only approaches its target, so the flags flip at 210 and 10 rather than at 220 and
        // 0. The second check is a separate if, so on the frame the flag turns false the fade-out
        // step also runs.
        if (renkk)
        {
            hediye.GetComponent<Image>().color = Color.Lerp(hediye.GetComponent<Image>().color, new Color32(109, 179, 203, 220), 5 * Time.deltaTime);
            if (hediye.GetComponent<Image>().color.a * 255 >= 210)
            {
                renkk = false;
            }
        }

        if (renkk == false)
        {
            hediye.GetComponent<Image>().color = Color.Lerp(hediye.GetComponent<Image>().color, new Color32(109, 179, 203, 0), 5 * Time.deltaTime);
            if (hediye.GetComponent<Image>().color.a * 255 <= 10)
            {
                renkk = true;
            }
        }


        // Same pulse for market_arka, at the slower rate 2 × deltaTime.
        if (renkk_market)
        {
            market_arka.GetComponent<Image>().color = Color.Lerp(market_arka.GetComponent<Image>().color, new Color32(179, 222, 244, 220), 2 * Time.deltaTime);
            if (market_arka.GetComponent<Image>().color.a * 255 >= 210)
            {
                renkk_market = false;
            }
        }

        if (renkk_market == false)
        {
            market_arka.GetComponent<Image>().color = Color.Lerp(market_arka.GetComponent<Image>().color, new Color32(179, 222, 244, 0), 2 * Time.deltaTime);
            if (market_arka.GetComponent<Image>().color.a * 255 <= 10)
            {
                renkk_market = true;
            }
        }


        // Motor Ve kilitler
        zemin.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0.3f, 0);

        // Handles the active motor. If it is owned, it becomes the saved "Motor" choice every
        // frame. If not, the buy button shows with that motor's index as its name and its price as
        // its label.
        for (int a = 0; a < 3; a++)
        {
            if (motor[a].activeSelf)
            {
                if (PlayerPrefs.GetInt("Motor" + a + "alindi") == 1)
                {
                    PlayerPrefs.SetInt("Motor", a);
                    satin_al.SetActive(false);
                }
                else
                {
                    satin_al.SetActive(true);

                    // Motor 0 is marked owned in Start, so only indexes 1 and 2 need a price here.
                    if (a == 1)
                    {
                        satin_al.name = "1";
                        satin_al.transform.GetChild(0).GetComponent<Text>().text = "1000$";
                    }

                    if (a == 2)
                    {
                        satin_al.name = "2";
                        satin_al.transform.GetChild(0).GetComponent<Text>().text = "3000$";
                    }
                }
            }
        }




    }

    /// <summary>
    /// Stores "kontrol" 0 and swaps the indicators; Tilt stores 1.
    /// </summary>
    public void Btn() //Controler Yazısı -------------------------------------------------------------------------------
    {
        PlayerPrefs.SetInt("kontrol", 0);

        Btnacik.gameObject.SetActive(true);
        Btnkapali.gameObject.SetActive(false);

        tiltacik.gameObject.SetActive(false);
        tiltkapali.gameObject.SetActive(true);

    }


    public void Tilt()
    {
        PlayerPrefs.SetInt("kontrol", 1);

        Btnacik.gameObject.SetActive(false);
        Btnkapali.gameObject.SetActive(true);

        tiltacik.gameObject.SetActive(true);
        tiltkapali.gameObject.SetActive(false);

   }

    /// <summary>
    /// Low, Medium and Hight each turn on their own indicator and off the other two, apply quality
    /// level 0, 2 or 4, and store tier 0, 1 or 2, the values Start reads back.
    /// </summary>
    public void Low()
    {
        Lowacik.gameObject.SetActive(true);
        Lowkapali.gameObject.SetActive(false);

        mediumacik.gameObject.SetActive(false);
        mediumkapali.gameObject.SetActive(true);

        hightacik.gameObject.SetActive(false);
        hightkapali.gameObject.SetActive(true);

        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.SetInt("kalite", 0);


    }

    public void Medium()
    {
        Lowacik.gameObject.SetActive(false);
        Lowkapali.gameObject.SetActive(true);

        mediumacik.gameObject.SetActive(true);
        mediumkapali.gameObject.SetActive(false);

        hightacik.gameObject.SetActive(false);
        hightkapali.gameObject.SetActive(true);

        QualitySettings.SetQualityLevel(2);
        PlayerPrefs.SetInt("kalite", 1);
    }

    public void Hight()
    {
        Lowacik.gameObject.SetActive(false);
        Lowkapali.gameObject.SetActive(true);

        mediumacik.gameObject.SetActive(false);
        mediumkapali.gameObject.SetActive(true);

        hightacik.gameObject.SetActive(true);
        hightkapali.gameObject.SetActive(false);

        QualitySettings.SetQualityLevel(4);
        PlayerPrefs.SetInt("kalite", 2);
    }

    /// <summary>
    /// Closes the other panels; Garage opens only while satin_al is hidden, which Update arranges
    /// only when the shown motor is owned.
    /// </summary>
    public void Garage_void()
    {
        Options.gameObject.SetActive(false);
        Market.gameObject.SetActive(false);

        if (!satin_al.activeSelf)
        {
            Garage.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Closes every panel and restores the menu buttons hidden by Single_player; deger is left as
    /// it is, so ileri and geri keep their mode.
    /// </summary>
    public void Geri()
    {
        policy.SetActive(false);
        sosyall.gameObject.SetActive(false);

        Garage.gameObject.SetActive(false);
        Options.gameObject.SetActive(false);
        Market.gameObject.SetActive(false);

        Garage_btn.gameObject.SetActive(true);
        Opti_Btn.gameObject.SetActive(true);

    }

    public void Options_void()
    {
        Market.gameObject.SetActive(false);
        Garage.gameObject.SetActive(false);
        Options.gameObject.SetActive(true);
    }

    /// <summary>
    /// Closes the other panels, then toggles Market open or shut.
    /// </summary>
    public void Market_void()
    {
        Garage.gameObject.SetActive(false);
        Options.gameObject.SetActive(false);

        if (Market.gameObject.activeSelf)
        {
            Market.gameObject.SetActive(false);
        }
        else
        {
            Market.gameObject.SetActive(true);
        }
    }




    /// <summary>
    /// Nitro, Jump and immortal make the same call on the main camera's reklamads component, so
    /// nothing here tells which button was pressed; Camera.main must carry that component.
    /// </summary>
    public void Nitro()
    {
        Camera.main.GetComponent<reklamads>().ShowRewardBasedVideo();
    }

    public void Jump()
    {
        Camera.main.GetComponent<reklamads>().ShowRewardBasedVideo();
    }

    public void immortal()
    {
        Camera.main.GetComponent<reklamads>().ShowRewardBasedVideo();
    }

    /// <summary>
    /// Raises the active motor's speed one tier per call: 0 to 1 costs 100, 1 to 2 costs 200, 2 to
    /// 3 costs 400. The else-if chain stops after the first match, so a fresh upgrade cannot chain
    /// into the next tier. With too little money, only panel_uyari opens and nothing else changes.
    /// </summary>
    public void Speed()
    {
        for (int a = 0; a < 3; a++)
        {
            if (motor[a].activeSelf)
            {
                if (PlayerPrefs.GetInt("Motor_speed_" + a) == 0)
                {
                    // Uses >=, so an exact balance is enough; e.g. 250 money at tier 1 pays 200,
                    // leaving 50 and tier 2, and the next press, needing 400, opens the warning.
                    if (PlayerPrefs.GetInt("Money") >= 100)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 100);
                        PlayerPrefs.SetInt("Motor_speed_" + a, 1);
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }

                else if (PlayerPrefs.GetInt("Motor_speed_" + a) == 1)
                {
                    if (PlayerPrefs.GetInt("Money") >= 200)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 200);
                        PlayerPrefs.SetInt("Motor_speed_" + a, 2);
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }

                else if (PlayerPrefs.GetInt("Motor_speed_" + a) == 2)
                {
                    if (PlayerPrefs.GetInt("Money") >= 400)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 400);
                        PlayerPrefs.SetInt("Motor_speed_" + a, 3);
                        // Renames the button object; its label text is still set by Update from
                        // the tier.
                        Speed_buton.name = "FULL";
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }
                else if (PlayerPrefs.GetInt("Motor_speed_" + a) == 3)
                {
                    Speed_buton.transform.GetChild(0).GetComponent<Text>().text = "FULL";


                }
            }
        }
    }

    /// <summary>
    /// Same tiers and prices as Speed, stored under the "Motor_handling_" keys.
    /// </summary>
    public void Handling()
    {
        for (int a = 0; a < 3; a++)
        {
            if (motor[a].activeSelf)
            {
                if (PlayerPrefs.GetInt("Motor_handling_" + a) == 0)
                {
                    if (PlayerPrefs.GetInt("Money") >= 100)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 100);
                        PlayerPrefs.SetInt("Motor_handling_" + a, 1);
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }

                }
                else if (PlayerPrefs.GetInt("Motor_handling_" + a) == 1)
                {
                    if (PlayerPrefs.GetInt("Money") >= 200)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 200);
                        PlayerPrefs.SetInt("Motor_handling_" + a, 2);
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }
                else if (PlayerPrefs.GetInt("Motor_handling_" + a) == 2)
                {
                    if (PlayerPrefs.GetInt("Money") >= 400)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 400);
                        PlayerPrefs.SetInt("Motor_handling_" + a, 3);
                        handling_buton.name = "FULL";
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }
                else if (PlayerPrefs.GetInt("Motor_handling_" + a) == 3)
                {
                    handling_buton.transform.GetChild(0).GetComponent<Text>().text = "FULL";
                }
            }
        }
    }

    /// <summary>
    /// Same tiers and prices as Speed, stored under the "Motor_fren_" keys.
    /// </summary>
    public void Brake()
    {
        for (int a = 0; a < 3; a++)
        {
            if (motor[a].activeSelf)
            {
                if (PlayerPrefs.GetInt("Motor_fren_" + a) == 0)
                {
                    if (PlayerPrefs.GetInt("Money") >= 100)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 100);
                        PlayerPrefs.SetInt("Motor_fren_" + a, 1);
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }

                }
                else if (PlayerPrefs.GetInt("Motor_fren_" + a) == 1)
                {
                    if (PlayerPrefs.GetInt("Money") >= 200)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 200);
                        PlayerPrefs.SetInt("Motor_fren_" + a, 2);
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }
                else if (PlayerPrefs.GetInt("Motor_fren_" + a) == 2)
                {
                    if (PlayerPrefs.GetInt("Money") >= 400)
                    {
                        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 400);
                        PlayerPrefs.SetInt("Motor_fren_" + a, 3);
                        fren_buton.name = "FULL";
                    }
                    else
                    {
                        panel_uyari.SetActive(true);

                    }
                }
                else if (PlayerPrefs.GetInt("Motor_fren_" + a) == 3)
                {
                    fren_buton.transform.GetChild(0).GetComponent<Text>().text = "FULL";
                }
            }
        }
    }












    public void Go()
    {
        // In single-player mode this loads scene build index 2; any other mode shows the first
        // level and go_screen and hides the sol and sag arrows.
        if (deger == 1)
        {
            Application.LoadLevel(2);
        }
        else
        {
            level[0].SetActive(true);		//Bunlar antrenman kodları	
            go_screen.SetActive(true);
            sol.SetActive(false);
            sag.SetActive(false);


        }
    }

    /// <summary>
    /// Enters mode 1: shows the arrows and the arena and hides the garage, go_screen, the menu
    /// buttons, back and adam, so ileri and geri now step through levels and Go loads the scene.
    /// </summary>
    public void Single_player()
    {
        sol.SetActive(true);
        sag.SetActive(true);

        garage.SetActive(false);
        go_screen.SetActive(false);
        Garage_btn.gameObject.SetActive(false);
        Opti_Btn.gameObject.SetActive(false);

        arena.SetActive(true);

        back.SetActive(false);
        adam.SetActive(false);

        deger = 1;

    }

    /// <summary>
    /// Only sets mode 2: ileri's branch for it is empty, geri has none, and Go takes its
    /// non-single-player path.
    /// </summary>
    public void Multi_player()
    {
        deger = 2;



    }



    /// <summary>
    /// Steps forward through a ring, motors 0→1→2→0 in mode 0 or levels 0→1→2→3→0 in mode 1. The
    /// else-if chain is what keeps it to one step, since the newly activated object would satisfy a
    /// later check. If no object in the ring is active, nothing happens.
    /// </summary>
    public void ileri()
    {
        if (deger == 0)
        {
            if (motor[0].activeSelf)
            {
                motor[0].SetActive(false);
                motor[1].SetActive(true);
                // Keeps motorSayi in step with the shown motor so Update reads the new motor's
                // upgrade keys.
                motorSayi = 1;
                // "Motor" is saved only for an owned motor; motor 0 is saved without a check.
                if (PlayerPrefs.GetInt("Motor1alindi") == 1)
                {
                    PlayerPrefs.SetInt("Motor", 1);
                    Debug.Log(PlayerPrefs.GetInt("Motor"));
                }
            }
            else if (motor[1].activeSelf)
            {
                motor[1].SetActive(false);
                motor[2].SetActive(true);

                motorSayi = 2;
                if (PlayerPrefs.GetInt("Motor2alindi") == 1)
                {
                    PlayerPrefs.SetInt("Motor", 2);
                    Debug.Log(PlayerPrefs.GetInt("Motor"));
                }
            }
            else if (motor[2].activeSelf)
            {
                motor[2].SetActive(false);
                motor[0].SetActive(true);
                motorSayi = 0;
                PlayerPrefs.SetInt("Motor", 0);

                Debug.Log(PlayerPrefs.GetInt("Motor"));
            }
        }

        // Each level step also swaps the matching level_yazi label and stores the new index in
        // "Level".
        if (deger == 1)    // Deger==1 ise solo
        {
            if (level[0].activeSelf)
            {
                level[0].SetActive(false);
                level[1].SetActive(true);

                level_yazi[0].SetActive(false);
                level_yazi[1].SetActive(true);

                PlayerPrefs.SetInt("Level", 1);
            }
            else if (level[1].activeSelf)
            {
                level[1].SetActive(false);
                level[2].SetActive(true);

                level_yazi[1].SetActive(false);
                level_yazi[2].SetActive(true);

                PlayerPrefs.SetInt("Level", 2);
            }
            else if (level[2].activeSelf)
            {
                level[2].SetActive(false);
                level[3].SetActive(true);

                level_yazi[2].SetActive(false);
                level_yazi[3].SetActive(true);

                PlayerPrefs.SetInt("Level", 3);
            }
            else if (level[3].activeSelf)
            {
                level[3].SetActive(false);
                level[0].SetActive(true);

                level_yazi[3].SetActive(false);
                level_yazi[0].SetActive(true);

                PlayerPrefs.SetInt("Level", 0);
            }

        }

        if (deger == 2)
        {

        }



    }

    /// <summary>
    /// Mirror of ileri, stepping backward: motors 0→2→1→0 and levels 0→3→2→1→0, with the same
    /// ownership rule for saving "Motor".
    /// </summary>
    public void geri()
    {


        if (deger == 0)
        {
            if (motor[0].activeSelf)
            {
                motor[0].SetActive(false);
                motor[2].SetActive(true);
                motorSayi = 2;

                if (PlayerPrefs.GetInt("Motor2alindi") == 1)
                {
                    PlayerPrefs.SetInt("Motor", 2);
                    Debug.Log(PlayerPrefs.GetInt("Motor"));
                }

            }
            else if (motor[1].activeSelf)
            {
                motor[1].SetActive(false);
                motor[0].SetActive(true);
                motorSayi = 0;

                PlayerPrefs.SetInt("Motor", 0);
                Debug.Log(PlayerPrefs.GetInt("Motor"));
            }
            else if (motor[2].activeSelf)
            {
                motor[2].SetActive(false);
                motor[1].SetActive(true);
                motorSayi = 1;

                if (PlayerPrefs.GetInt("Motor1alindi") == 1)
                {
                    PlayerPrefs.SetInt("Motor", 1);
                    Debug.Log(PlayerPrefs.GetInt("Motor"));
                }
            }

        }



        // Level ring in reverse, swapping level_yazi alongside and storing the new index in
        // "Level".
        if (deger == 1)
        {
            if (level[0].activeSelf)
            {
                level[0].SetActive(false);
                level[3].SetActive(true);

                level_yazi[0].SetActive(false);
                level_yazi[3].SetActive(true);

                PlayerPrefs.SetInt("Level", 3);
            }
            else if (level[1].activeSelf)
            {
                level[1].SetActive(false);
                level[0].SetActive(true);

                level_yazi[1].SetActive(false);
                level_yazi[0].SetActive(true);

                PlayerPrefs.SetInt("Level", 0);
            }
            else if (level[2].activeSelf)
            {
                level[2].SetActive(false);
                level[1].SetActive(true);

                level_yazi[2].SetActive(false);
                level_yazi[1].SetActive(true);

                PlayerPrefs.SetInt("Level", 1);
            }
            else if (level[3].activeSelf)
            {
                level[3].SetActive(false);
                level[2].SetActive(true);

                level_yazi[3].SetActive(false);
                level_yazi[2].SetActive(true);

                PlayerPrefs.SetInt("Level", 2);
            }
        }





    }

    /// <summary>
    /// Reads the target from satin_al's name, which Update sets to "1" or "2" for the shown unowned
    /// motor. It then deducts 1000 or 3000 and marks that motor owned. On the next frame Update
    /// hides the button and saves the motor as the choice; e.g. 1500 money buying "1" leaves 500.
    /// </summary>
    public void satin_al_fonk()
    {
        if (satin_al.name == "1")
        {
            if (PlayerPrefs.GetInt("Money") - 1000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 1000);
                PlayerPrefs.SetInt("Motor1alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }

        if (satin_al.name == "2")
        {
            if (PlayerPrefs.GetInt("Money") - 3000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3000);
                PlayerPrefs.SetInt("Motor2alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }

        if (satin_al.name == "3")
        {
            if (PlayerPrefs.GetInt("Money") - 9000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 9000);
                PlayerPrefs.SetInt("Motor3alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }
    }

    /// <summary>
    /// Same pattern keyed by satin_al names level_1 to level_4, priced 1000, 3000, 9000 and 12000,
    /// each writing its own LevelNalindi flag; a shortfall opens panel_uyari.
    /// </summary>
    public void satin_al_level()
    {
        if (satin_al.name == "level_1")
        {
            if (PlayerPrefs.GetInt("Money") - 1000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 1000);
                PlayerPrefs.SetInt("Level1alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }

        if (satin_al.name == "level_2")
        {
            if (PlayerPrefs.GetInt("Money") - 3000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3000);
                PlayerPrefs.SetInt("Level2alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }

        if (satin_al.name == "level_3")
        {
            if (PlayerPrefs.GetInt("Money") - 9000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 9000);
                PlayerPrefs.SetInt("Level3alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }

        if (satin_al.name == "level_4")
        {
            if (PlayerPrefs.GetInt("Money") - 12000 > 0)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 12000);
                PlayerPrefs.SetInt("Level4alindi", 1);
            }
            else
            {
                panel_uyari.SetActive(true);

            }
        }
    }

    /// <summary>
    /// Closes the warning opened by any failed purchase or upgrade.
    /// </summary>
    public void panel_uyari_kapat()
    {
        panel_uyari.SetActive(false);
    }

    /// <summary>
    /// Toggles the social panel; Geri also closes it.
    /// </summary>
    public void sosyal_panel()
    {
        if (sosyall.activeSelf)
        {
            sosyall.SetActive(false);
        }
        else
        {
            sosyall.SetActive(true);
        }
    }

    /// <summary>
    /// Only opens the policy panel; Geri is what closes it.
    /// </summary>
    public void policy_panel()
    {
       policy.SetActive(true);
    }

    public void youtube()
    {
        // One-time reward: while the "youtube" flag reads 0, including when missing, it opens the
        // link, sets the flag and adds 1000 money right after opening; later calls do nothing.
        if (PlayerPrefs.GetInt("youtube") == 0)
        {
            Application.OpenURL("https://www.youtube.com/watch?v=VIDEO_ID");
            PlayerPrefs.SetInt("youtube", 1);
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 1000);
        }
    }

    /// <summary>
    /// Opens the same address as youtube, but grants nothing and sets no flag.
    /// </summary>
    public void comment()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=VIDEO_ID");
    }
}
