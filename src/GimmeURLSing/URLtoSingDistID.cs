/*
 * Reads a settlement number from the end of lastURL and passes it to the LoginSaver on "Saver".
 * Only while an object named "DontKeepLoading" still exists does it go on to record a login and
 * load a scene, chosen by the scene that was active at Awake. PickSettID is public and is not
 * started within this class. NameTheDistrict loads a scene by name directly.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GimmeURLSing
{
    public class URLtoSingDistID : MonoBehaviour
    {
        public string curLvlName;
        public string lastURL;
        public string sett_name;
        public string district;
        public GameObject firstLoad;
        public bool first;
        public int sett_ID = 7;
        public GameObject SettFound;
        public GameObject logObj;
        public LoginSaver loginSaver;

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            // Captured once, because the object persists; GoToDist therefore compares against the
            // first scene, not the current one.
            curLvlName = SceneManager.GetActiveScene().name;
        }
        // Use this for initialization
        void Start()
        {

            // The reference is kept so that Update can test it each frame; Unity's null check
            // becomes true once that object is destroyed.
            firstLoad = GameObject.Find("DontKeepLoading");
            first = false;
            logObj = GameObject.Find("Saver");
            loginSaver = logObj.GetComponent<LoginSaver>();
            if (SettFound != null)
            {
                SettFound.SetActive(false);
            }
        }

        void Update()
        {
            // Re-evaluated every frame, so PickSettID sees the state at the moment its wait ends.
            if (firstLoad != null)
            {
                first = true;
            }
            else
            {
                first = false;
            }
        }

        public IEnumerator PickSettID(int thisInt)
        {
            yield return new WaitForSeconds(thisInt);
            lastURL = lastURL.ToString();
            Debug.Log(Convert.ToString(lastURL));

            // For "x/y/15", settString is "15"; a non-integer tail makes Convert.ToInt32 throw,
            // and nothing after it runs.
            int findStop = lastURL.LastIndexOf('/');
            string settString = lastURL.Substring(findStop + 1);
            Debug.LogError(settString);
            int settInt = Convert.ToInt32(settString);
            sett_ID = settInt;
            if (SettFound != null)
            {
                SettFound.SetActive(true);
            }
            loginSaver.settID = sett_ID;
            // If the marker object is absent, the method ends with the ID passed on but no login
            // recorded and no scene loaded.
            if (first == false)
            {
                StopCoroutine("PickSettID");

            }
            else
            {
                StartCoroutine("GoToDist");
            }
        }

        public IEnumerator GoToDist()
        {
            yield return new WaitForSeconds(1);
            // Any other starting scene gets neither a login record nor a scene load.
            if (curLvlName == "SettCallView_Sing")
            {
                loginSaver.RecordLogin();
                SceneManager.LoadScene("FieldsScene");
            }
            else if (curLvlName == "SettCallView_Full")
            {
                loginSaver.RecordLogin();
                SceneManager.LoadScene("FieldsStartScene");
            }

        }

        public void NameTheDistrict(string dist)
        {
            // Uses only the given name; sett_ID plays no part in which scene loads.
            district = dist;
            SceneManager.LoadScene(district);
        }
    }
}
