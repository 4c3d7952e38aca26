/*
 * These tests drive the game's contact-mail components against a local SMTP server on port 587
 * that speaks STARTTLS. Each test makes a fresh authority and a leaf certificate for localhost.
 * When trust is requested, the test puts the authority into the current user's root store before
 * the server starts. Dispose stops the server, removes the authority if it was added, and clears
 * SMTP_HOST. With trust, the tests check the delivered body, the TLS flag and the on-screen
 * feedback. Without it, they check that no message arrives and that an AuthenticationException is
 * logged.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Stubs;
using UnityEngine;
using Xunit;

// The contact e-mail, sent over SMTP with STARTTLS to a stand-in mail server on this machine.
// The code's port (587), TLS and certificate check stay as written: the stand-in's certificate is made
// for "localhost" here and, where a test says so, trusted by this user for the test's length.
public class EmailTests : GameTest {
	SmtpServer smtp;
	X509Certificate2 authority;
	/// <summary>
	/// True only after the authority was added, so Dispose removes exactly what this test added.
	/// </summary>
	bool trusted;

	// A certificate for "localhost" issued by a test authority that, when trust is asked, this user's
	// root store holds (a self-signed leaf in that store is not taken as trusted on Linux).
	void StartMailServer(bool trust) {
		X509Certificate2 certificate;
		// The keys are needed only for signing. The leaf gets its private key through
		// CopyWithPrivateKey before the using block ends.
		using (RSA authorityKey = RSA.Create(2048), key = RSA.Create(2048)) {
			CertificateRequest request = new CertificateRequest("CN=Test Mail Authority", authorityKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			// Marks the certificate as a critical, unlimited-depth certificate authority that may
			// sign certificates, so it can issue the leaf.
			request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
			request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign, true));
			request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
			// Validity starts a day back so the certificate is valid immediately; the authority
			// outlives the leaf by a day.
			authority = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(2));
			request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
			names.AddDnsName("localhost");
			request.CertificateExtensions.Add(names.Build());
			// This extended key usage is the standard server-authentication purpose, which a TLS
			// client checks on the server's certificate.
			request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
			// Links the leaf to the authority's subject key identifier for chain building.
			request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(authority, true, false));
			// Sixteen random bytes from a new Guid serve as the serial number.
			using (X509Certificate2 made = request.Create(authority, DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1), Guid.NewGuid().ToByteArray())) {
				certificate = made.CopyWithPrivateKey(key);
			}
		}
		if (trust) {
			using (X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser)) {
				store.Open(OpenFlags.ReadWrite);
				// Only the public certificate loaded from its raw bytes goes into the store.
				store.Add(X509CertificateLoader.LoadCertificate(authority.RawData));
			}
			trusted = true;
			System.Threading.Thread.Sleep(1100); // .NET rereads this store at most once a second

		}
		// The server uses the port the code sends to and presents the localhost leaf.
		smtp = new SmtpServer(587, certificate);
		// localhost matches the leaf's DNS name.
		Environment.SetEnvironmentVariable("SMTP_HOST", "localhost");
	}

	/// <summary>
	/// Cleanup runs even after a failed test; the authority is removed only if the test added it.
	/// </summary>
	public override void Dispose() {
		if (smtp != null) smtp.Dispose();
		if (trusted) {
			using (X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser)) {
				store.Open(OpenFlags.ReadWrite);
				store.Remove(X509CertificateLoader.LoadCertificate(authority.RawData));
			}
		}
		Environment.SetEnvironmentVariable("SMTP_HOST", null);
		base.Dispose();
	}

	[Fact]
	public void TypedReportArrivesAsAMailWithTheDiagnostics() {
		StartMailServer(true);
		Make("Diagnostics", typeof(GetSysInfo));
		EmailBodyTextEntry field = Make("TextEntry", typeof(EmailBodyTextEntry)).GetComponent<EmailBodyTextEntry>();
		GameObject send = Make("Send", typeof(MeshRenderer), typeof(SendButton), typeof(mono_gmail));
		send.GetComponent<SendButton>().messageSent = new Texture2D(2, 2);
		Host.Frame();
		// The GUI click at (640, 500) focuses the report field before typing.
		Input.ClickGUI(640, 500);
		Host.Frame();
		// Eighty backspaces, more than the prompt's length, erase it before the report is typed.
		Input.inputString = new string('\b', 80) + "The bridge in district 4 is broken";
		Host.Frame();
		Host.Hover(send);
		Input.Click();
		Host.Frame();

		SmtpServer.Message mail = Assert.Single(smtp.Messages);
		Assert.True(mail.OverTls);
		Assert.Equal("support@studio.example", Assert.Single(mail.To));
		string diagnostics = File.ReadAllText(Path.Combine(dataPath, "BruneDiag.txt"));
		Assert.Contains("Operating System: ", diagnostics);
		// The body is the typed text, a CRLF, then the whole diagnostics file.
		Assert.Equal("The bridge in district 4 is broken\r\n" + diagnostics, mail.Body);
		Assert.Equal("Message has been sent. Thankyou for your feedback. :)", field.stringToEdit);
		// After sending, the button shows the messageSent texture.
		Assert.Same(send.GetComponent<SendButton>().messageSent, send.GetComponent<MeshRenderer>().material.mainTexture);
	}

	[Fact]
	public void OculusBoardTypesLinesAndSendsThemAsAMail() {
		StartMailServer(true);
		GameObject text = Make("Text", typeof(TextMesh));
		GameObject line = Make("Line", typeof(TextMesh));
		line.tag = "TextTag";
		Make("TextEntry", typeof(EmailBodyText)).GetComponent<EmailBodyText>().TextPrefab = line;
		GameObject button = Make("Button", typeof(MeshRenderer), typeof(SendButtonOc), typeof(mono_gmail_Oc));
		GameObject board = Make("Board", typeof(ClickToType));
		Collider pointer = Make("PointCollider", typeof(Collider)).GetComponent<Collider>();
		Host.Frame();
		Assert.Equal("Click to start typing", text.GetComponent<TextMesh>().text);

		Host.Deliver(board, "OnTriggerEnter", pointer);
		// Entering the board and clicking starts typing.
		Input.Click();
		Host.Frame();
		Input.inputString = "Hello\nWorld";
		Host.Frame();
		Host.Deliver(board, "OnTriggerExit", pointer);
		Host.Deliver(button, "OnTriggerEnter", pointer);
		Input.Click();
		Host.Frame();

		// The typed newline becomes CRLF, and the body is prefixed with "Message: ".
		Assert.Equal("Message: Hello\r\nWorld", Assert.Single(smtp.Messages).Body);
		Assert.Equal("Thank you for your message :D", text.GetComponent<TextMesh>().text);
		// After sending, every typed line object tagged "TextTag" is removed.
		Assert.Empty(GameObject.FindGameObjectsWithTag("TextTag"));
	}

	[Fact]
	public void MailServerWhoseCertificateThisUserDoesNotTrustGetsNothing() {
		StartMailServer(false);
		EmailBodyTextEntry field = Make("TextEntry", typeof(EmailBodyTextEntry)).GetComponent<EmailBodyTextEntry>();
		GameObject send = Make("Send", typeof(MeshRenderer), typeof(SendButton), typeof(mono_gmail));
		Texture sent = send.GetComponent<SendButton>().messageSent = new Texture2D(2, 2);
		Host.Frame();
		Host.Hover(send);
		Input.Click();
		Host.Frame();

		Assert.Empty(smtp.Messages);
		// The failed TLS handshake is logged, and no message reaches the server.
		Assert.Contains(Host.Errors, e => e.StartsWith("AuthenticationException"));
		Assert.NotSame(sent, send.GetComponent<MeshRenderer>().material.mainTexture);
		// The button keeps its old texture and the field still holds the starting prompt.
		Assert.Equal("Enter report here or email us directly at support@studio.example", field.stringToEdit);
	}
}
