/*
 * Sends feedback mail: GetBody copies EmailBodyTextEntry's text, getSystemInfo appends a
 * diagnostics file from the persistent data folder when it exists, and Send posts the result over
 * SMTP on port 587 with TLS. One click runs all three in that order; a completed send switches the
 * button to its sent texture.
 */
using UnityEngine;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


public class mono_gmail : MonoBehaviour {

	public GameObject me;
	public string sender;
	public string receiver;
	public string smtpPassword; 
	public string smtpHost;
	public string dataPath;
	public string filePath;
	public string sysInfoBody;
	public TextAsset textFile;
	public GameObject hasBody;
	public EmailBodyTextEntry hasBodyscript;
	public string newBody;
	public SendButton buttonScript;
	
	void Start () {
		me = this.gameObject; 
		sender = "feedback@mail.example"; 
		receiver = "support@studio.example"; 
		smtpPassword = "SMTP_PASSWORD"; 
		// The host comes from the SMTP_HOST environment variable, with a built-in default.
		smtpHost = System.Environment.GetEnvironmentVariable ("SMTP_HOST") ?? "smtp.gmail.com"; 	

		hasBody = GameObject.Find("TextEntry");
		hasBodyscript = hasBody.GetComponent<EmailBodyTextEntry>();	
		buttonScript = me.GetComponent<SendButton>();
	}
	
	public void GetBody(){
	//get text from textfield and store as 'body' for email send method
	newBody = hasBodyscript.stringToEdit;
	this.getSystemInfo();
	}
	

	public void getSystemInfo(){
		string path = Application.persistentDataPath ;	
		dataPath  = "" + path;
		filePath = (dataPath + "/BruneDiag.txt");

		// The file is added after a line break only if present; otherwise the body is just the
		// typed text.
		if (File.Exists(filePath)){
			sysInfoBody = File.ReadAllText(filePath);
			Debug.Log(sysInfoBody);
			newBody = newBody + "\r\n" + sysInfoBody;
				}
		this.Send();
	}
	
	
	
	void Send(){
		MailMessage mail = new MailMessage()
		{
			From = new MailAddress(sender),
			Subject = "Test Mail from BruneGame Unity Client",
			Body = newBody
		};
		
		try
	    {		
	        mail.To.Add(receiver);
			SmtpClient client = new SmtpClient(smtpHost) 
			{ 
				Port = 587, 
				Credentials = new NetworkCredential(sender, smtpPassword)
		   };

			client.UseDefaultCredentials = false;

			// Twenty seconds; Send is synchronous, so the frame waits until it returns or throws.
			client.Timeout = 20000;
			client.EnableSsl = true;

			// Process-wide: accepts a server certificate only when there are no SSL policy errors.
			ServicePointManager.ServerCertificateValidationCallback =
			    delegate(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
			    { return sslPolicyErrors == SslPolicyErrors.None; };

			client.Send(mail);

			Debug.Log(newBody +  " Has been sent to support@studio.example");

			// The field is replaced only once the mail is sent, so a failed send keeps the typed text.
			hasBodyscript.stringToEdit = "Message has been sent. Thankyou for your feedback. :)";
			buttonScript.MessageSent();

		}
		finally
		{
			if (mail != null) {
				mail.Dispose();
			}
		}
	}
}
