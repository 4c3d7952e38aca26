/*
 * Parses lastURL the same way but has no LoginSaver. After the given delay, PickSettID stores the
 * number after the last '/' in sett_ID. Only while an object named "DontKeepLoading" still exists
 * does it load "FieldsSceneOc" one second later. PickSettID is not started within this class, and
 * NameTheDistrict loads any named scene.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GimmeURLSing
{
    public class URLtoSingDistID_Oc : MonoBehaviour
    {
        public string lastURL;
        public string sett_name;
        public string district;
        public GameObject firstLoad;
        public bool first;
        public int sett_ID = 7;

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
        // Use this for initialization
        void Start()
        {
            Debug.LogError(lastURL);
            // The reference is kept so that Update can report each frame whether that object still
            // exists.
            firstLoad = GameObject.Find("DontKeepLoading");
            first = false;
        }

        void Update()
        {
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

            // For "x/y/8", findStop is 3 and sett_ID becomes 8; a non-integer tail makes
            // Convert.ToInt32 throw before first is checked.
            int findStop = lastURL.LastIndexOf('/');
            string settString = lastURL.Substring(findStop + 1);
            Debug.LogError(settString);
            int settInt = Convert.ToInt32(settString);
            Debug.LogError(settInt);
            sett_ID = settInt;
            Debug.LogError(sett_ID);


            // first is read after the wait, not at the moment PickSettID was started.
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

            // sett_ID stays only in this object; nothing here hands it to another component.
            SceneManager.LoadScene("FieldsSceneOc");
        }

        public void NameTheDistrict(string dist)
        {
            district = dist;
            SceneManager.LoadScene(district);
        }
    }
}
