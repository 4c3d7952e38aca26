/*
 * Reads a settlement number from the end of lastURL, gives it to the LoginSaver on the "Saver"
 * object, records a login and then loads a follow-up scene. Start sets one of four flags according
 * to the active scene, hides SettFound and starts PickSettID with a three-second wait. PickSettID
 * parses the number, shows SettFound again and starts WaitaBitBefore, which waits one more second
 * and loads the scene matching the first flag that is set. The object survives scene loads, so the
 * flags and loadOnce stay set in the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GimmeURL
{
    public class URLtoSettID : MonoBehaviour
    {
        public GameObject me;
        public bool FullMap = false;
        public bool FullMapOc = false;
        public bool AtFull = false;
        public bool AtFullOc = false;
        public string lastURL;
        public string sett_name;
        public string district;
        public bool loadOnce = false;
        public string thisScene;
        public GameObject SettFound;
        public int sett_ID = 7;
        public GameObject logObj;
        public LoginSaver loginSaver;
        public int olderNeighborID;
        public int newerNeighborID;

        void Awake()
        {
            // Keeps this object, with lastURL and sett_ID, alive across the scene loads that
            // WaitaBitBefore triggers, so Start runs only once, in the first scene.
            DontDestroyOnLoad(gameObject);
        }
        // Use this for initialization
        void Start()
        {
            me = gameObject;
            thisScene = SceneManager.GetActiveScene().name;
            logObj = GameObject.Find("Saver");
            // Requires an object named "Saver" with a LoginSaver in this scene, because PickSettID
            // and WaitaBitBefore use loginSaver without checking it.
            loginSaver = logObj.GetComponent<LoginSaver>();
            // At most one flag is set here; if no branch matches, WaitaBitBefore still records the
            // login but loads no scene.
            if (thisScene == "SettCallView_Full")
            {
                FullMap = true;
                loadOnce = false;
            }
            else if (thisScene == "")
            {
                FullMapOc = true;
                loadOnce = false;
            }
            else if (thisScene == "Oc_SettCallView")
            {

                AtFullOc = true;
                loadOnce = false;
            }
            else if (thisScene == "SettCall_At")
            {
                AtFull = true;
                loadOnce = false;

            }

            if (SettFound != null)
            {
                SettFound.SetActive(false);
            }


            Debug.LogError(lastURL);
            StartCoroutine(PickSettID(3));



        }

        public IEnumerator PickSettID(int thisInt)
        {
            yield return new WaitForSeconds(thisInt);
            lastURL = lastURL.ToString();
            Debug.Log(Convert.ToString(lastURL));

            // Takes the text after the last '/': for "x/y/42", findStop is 3 and settString is
            // "42"; with no '/', findStop is -1 and the whole string is used.
            int findStop = lastURL.LastIndexOf('/');
            string settString = lastURL.Substring(findStop + 1);
            Debug.LogError(settString);
            // Throws FormatException if the tail is not an integer, which ends the coroutine
            // before sett_ID, SettFound or the LoginSaver are changed.
            int settInt = Convert.ToInt32(settString);
            Debug.LogError(settInt);
            sett_ID = settInt;
            if (SettFound != null)
            {
                SettFound.SetActive(true);
            }
            Debug.LogError(sett_ID);
            // The ID is passed on here, one second before WaitaBitBefore calls RecordLogin.
            loginSaver.settID = sett_ID;

            StartCoroutine("WaitaBitBefore");






        }

        public IEnumerator WaitaBitBefore()
        {
            // Set true before the wait so any later call, even one made during it, skips both
            // RecordLogin and the scene change.
            if (loadOnce == false)
            {
                loadOnce = true;

                yield return new WaitForSeconds(1);
                loginSaver.RecordLogin();
                // Flags are tested in this fixed order, and the first true one chooses the scene.
                if (FullMap == true)
                {

                    SceneManager.LoadScene("FieldsStartScene");
                }
                else if (FullMapOc == true)
                {

                    SceneManager.LoadScene("FieldsStartSceneOc");
                }
                else if (AtFullOc == true)
                {
                    SceneManager.LoadScene("LoginOc");
                }
                else if (AtFull == true)
                {
                    SceneManager.LoadScene("Login");
                }


            }





        }
    }
}
