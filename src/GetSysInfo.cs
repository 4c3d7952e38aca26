/*
 * Collects operating system, processor and memory figures from Unity's SystemInfo at start. It
 * joins them into a CRLF-separated text block and writes that block to a diagnostics file in the
 * persistent data path.
 */
using System;
using System.IO;
using UnityEngine;

public class GetSysInfo : MonoBehaviour
{
	public string playerOS;
    public string procName;
    public string procType;
    public int procCount;
	public int sysMem;
	public int graphicsMem;
	public string time;
	public string addendum;
    public string dataPath;
	
	public GameObject printObj;
	public TextMesh printMe;

    void Start()
    {
		string pathHold = Application.persistentDataPath;
        dataPath = pathHold;
        Debug.Log(dataPath);
		playerOS = SystemInfo.operatingSystem;
		procName = SystemInfo.processorType;
		procCount = SystemInfo.processorCount;
		// SystemInfo reports both memory sizes in megabytes.
		sysMem = SystemInfo.systemMemorySize;
		graphicsMem = SystemInfo.graphicsMemorySize;
		RecordData();
    }
	
	void printPath()
	{
		printObj = GameObject.Find("Path");
		printMe = printObj.GetComponent<TextMesh>();
		printMe.text = dataPath;
	}
	
	public void FindRecord()
    {
		string filePath = dataPath + "/BruneDiag.txt";
        // WriteAllText replaces any existing file, so each run leaves only the latest report.
        File.WriteAllText(filePath, addendum);
    }
	
	public void RecordData(){
        time = System.DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss");
		addendum = "\r\nOperating System: " + playerOS + "\r\nProcessor: " + procName + " " + procType
                        + " " + procCount + "\r\nSystem Memory: " + sysMem + "\r\nGraphics Memory: " + graphicsMem + "\r\n" + " " + "\r\n";
			FindRecord();
	}

    void Update()
    {
    }
}
