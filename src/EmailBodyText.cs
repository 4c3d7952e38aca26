using UnityEngine;


/// <summary>
/// In-world text entry made of TextMesh lines. Enter starts a new line object below the current
/// one.
/// </summary>
public class EmailBodyText : MonoBehaviour {

	public string bodyString;
	public bool isTyping;
	public GameObject me;
	public GameObject firstText;
	public GameObject Text;
	public TextMesh textMesh;
	public GameObject TextPrefab;
	public GameObject tempText;
	public Vector3 pos;
	public Vector3 newPos;
	public string completeMessage;
	public GameObject[] newTexts;
	public int addCount;		//integer count to ensure the message for the email is given a line break after every text object is created
	public GameObject button;	//finds gameObject that will ultimately send the email 
	public mono_gmail_Oc sendScript;	//references the script attached to the send email button


	void Start () {
		bodyString = "Click to start typing";
		me = this.gameObject;
		// firstText is kept so that ThankYou can reuse it after the added lines are destroyed.
		firstText = GameObject.Find ("Text");

		Text = firstText;
		textMesh = Text.GetComponent<TextMesh>();

		textMesh.text = bodyString;
		completeMessage = "Message: ";

		button = GameObject.Find("Button");
		sendScript = button.GetComponent<mono_gmail_Oc>();
	}

	public void FirstClick(){
		Text.GetComponent<TextMesh>().text = string.Empty;
	}

	private void newLine(){

		// The finished line is appended to completeMessage with a line break after it.
		string firstMess = Text.GetComponent<TextMesh>().text;	//add current textMesh string to current string for full messsage
		completeMessage = completeMessage + firstMess + "\r\n";

		pos = Text.transform.position;	//get current textmesh transform position to set new position of a new text file
		// The new line goes 0.5 units lower. Example: y 2.0 becomes 1.5.
		newPos = new Vector3(pos.x,pos.y - 0.5f,pos.z);

		tempText = Instantiate(TextPrefab,newPos,Quaternion.identity) as GameObject;	//create new
		Text = tempText;
		addCount ++;
		isTyping = true;

	}

	/// <summary>
	/// Adds the last line, hands the whole message to the sender, then shows the thanks text.
	/// </summary>
	public void FinalString(){
		string firstMess = Text.GetComponent<TextMesh>().text;	//add current textMesh string to current string for full messsage
		completeMessage = completeMessage + firstMess;

		sendScript.GetBody(completeMessage);

		ThankYou();
	}

	public void ThankYou(){
		// Only objects tagged TextTag are destroyed. The first line stays.
		newTexts = GameObject.FindGameObjectsWithTag("TextTag");

		foreach(GameObject text in newTexts){
			Destroy(text);
		}
		firstText.GetComponent<TextMesh>().text = "Thank you for your message :D";
	}



	void Update()
	{
		if(isTyping==true){
		// inputString holds every character typed this frame, handled in order. Backspace on an
		// empty line does nothing and does not step back a line.
		string inputString = Input.inputString;						
		foreach (char c in inputString) {
			if (c == "\b"[0]) {										//if character is a backspace
					if (Text.GetComponent<TextMesh>().text.Length != 0)
							Text.GetComponent<TextMesh>().text = Text.GetComponent<TextMesh>().text.Substring (0, Text.GetComponent<TextMesh>().text.Length - 1);	//delete the last character
			} else {
				// Both \n and \r start a line, so a "\r\n" pair creates two.
				if (c == "\n"[0] || c == "\r"[0])
					{
					newLine();
					
					}
					else 
						Text.GetComponent<TextMesh>().text += c;					//otherwise continue as per normal
				}
		}
		}

	}
}
