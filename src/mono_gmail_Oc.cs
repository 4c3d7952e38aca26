/*
 * Mails the in-world typed message: EmailBodyText.FinalString passes the finished text to GetBody,
 * which stores it and calls Send at once over SMTP on port 587 with TLS. A completed send switches
 * SendButtonOc to its sent texture; if the client throws, the message is still disposed and the
 * exception leaves Send.
 */
using UnityEngine;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


public class mono_gmail_Oc : MonoBehaviour {

	public GameObject me;
	public string sender;
	public string receiver;
	public string smtpPassword; 
	public string smtpHost;
	public GameObject hasBody;
	public EmailBodyText hasBodyscript;
	public string newBody;
	public SendButtonOc buttonScript;
	
	void Start () {
		me = this.gameObject; 
		sender = "feedback@mail.example"; 
		receiver = "support@studio.example"; 
		smtpPassword = "SMTP_PASSWORD"; 
		smtpHost = System.Environment.GetEnvironmentVariable ("SMTP_HOST") ?? "smtp.gmail.com"; 	
		hasBody = GameObject.Find("TextEntry");
		hasBodyscript = hasBody.GetComponent<EmailBodyText>();	
		buttonScript = me.GetComponent<SendButtonOc>();
	}
	
	public void GetBody(string body){
		//get text from textfield and store as 'body' for email send method
		newBody = body;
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

			client.Timeout = 20000;
			client.EnableSsl = true;

			// Sets the same process-wide check as mono_gmail, passing only certificates with no
			// policy errors.
			ServicePointManager.ServerCertificateValidationCallback =
			    delegate(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
			    { return sslPolicyErrors == SslPolicyErrors.None; };

			client.Send(mail);

			Debug.Log(newBody +  " Has been sent to support@studio.example");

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
