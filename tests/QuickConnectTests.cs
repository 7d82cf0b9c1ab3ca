/*
 * Tests the QuickConnect sign-in paths: simple users protected by a captcha, connecting by
 * username or by email, password recovery, and connects through Kongregate, Facebook and Steam.
 * Each helper blocks on its call with BackendFixture.Wait. The register helper fetches a fresh
 * captcha first and answers with the text the server stored for that key, unless the caller gives
 * another value. Each simple user's password is "pw-" followed by the username, and connect relies
 * on that.
 */
using System.Net;
using PlayerIOClient;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class QuickConnectTests {
		private readonly BackendFixture backend;
		private string game { get { return backend.Server.Settings.GameId; } }
		public QuickConnectTests(BackendFixture backend) { this.backend = backend; }

		private SimpleGetCaptchaOutput captcha() {
			return BackendFixture.Wait<SimpleGetCaptchaOutput>((ok, fail) => PlayerIO.QuickConnect.SimpleGetCaptcha(game, 100, 40, ok, fail));
		}

		private Client register(string username, string email, string captchaValue = null) {
			var c = captcha();
			// The lambda passes the registration failure on to Wait's fail, and the error keeps
			// its type, since the tests catch PlayerIORegistrationError.
			return BackendFixture.Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister(game, username, "pw-" + username, email,
				c.CaptchaKey, captchaValue ?? backend.Server.Captchas[c.CaptchaKey], null, null, null, ok, e => fail(e)));
		}

		private Client connect(string usernameOrEmail, string password) {
			return BackendFixture.Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect(game, usernameOrEmail, password, null, ok, fail));
		}

		[Fact]
		public void SimpleGetCaptchaGivesAKeyWhoseImageShowsTheAnswer() {
			var c = captcha();
			// Downloading the image URL returns the stored answer text. Setting Proxy to null
			// stops WebClient from routing the request through a proxy.
			Assert.Equal(backend.Server.Captchas[c.CaptchaKey], new WebClient { Proxy = null }.DownloadString(c.CaptchaImageUrl));
		}

		[Fact]
		public void SimpleRegisterSignsInTheNewUser() {
			// A registered user's connect id is "simple:" followed by the username.
			Assert.Equal("simple:qc-reg", register("qc-reg", "qc-reg@example.com").ConnectUserId);
		}

		[Fact]
		public void SimpleConnectByUsernameOrEmailChecksThePassword() {
			register("qc-conn", "qc-conn@example.com");
			Assert.Equal("simple:qc-conn", connect("qc-conn", "pw-qc-conn").ConnectUserId);
			// The email works as the login name in place of the username.
			Assert.Equal("simple:qc-conn", connect("qc-conn@example.com", "pw-qc-conn").ConnectUserId);
			// A wrong password gives AccessDenied rather than a registration error.
			var error = Assert.Throws<PlayerIOError>(() => connect("qc-conn", "wrong"));
			Assert.Equal(ErrorCode.AccessDenied, error.ErrorCode);
		}

		[Fact]
		public void RegistrationRefusesATakenUsernameOrEmailAndAWrongCaptcha() {
			register("qc-taken", "qc-taken@example.com");
			// A taken username sets only UsernameError, and the next line shows that a taken email
			// sets EmailError.
			var taken = Assert.Throws<PlayerIORegistrationError>(() => register("qc-taken", "qc-other@example.com"));
			Assert.NotNull(taken.UsernameError);
			Assert.Null(taken.EmailError);
			Assert.NotNull(Assert.Throws<PlayerIORegistrationError>(() => register("qc-other", "qc-taken@example.com")).EmailError);
			// A wrong captcha sets CaptchaError, and UsernameError stays null because the username
			// is free.
			var wrong = Assert.Throws<PlayerIORegistrationError>(() => register("qc-captcha", "qc-captcha@example.com", "wrong"));
			Assert.NotNull(wrong.CaptchaError);
			Assert.Null(wrong.UsernameError);
		}

		[Fact]
		public void SimpleRecoverPasswordIsRecordedForAKnownUserOnly() {
			register("qc-recover", "qc-recover@example.com");
			BackendFixture.Wait((ok, fail) => PlayerIO.QuickConnect.SimpleRecoverPassword(game, "qc-recover", ok, fail));
			// Recovery is asked for by username, and the server records the email registered for
			// it.
			Assert.Contains("qc-recover@example.com", backend.Server.PasswordRecoveries);
			// An unknown username makes recovery fail.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => PlayerIO.QuickConnect.SimpleRecoverPassword(game, "qc-nobody", ok, fail)));
		}

		[Fact]
		public void KongregateConnectSignsInTheKongregateUser() {
			// Each provider prefixes its user id with its own name followed by a colon.
			Assert.Equal("kongregate:k1", BackendFixture.Wait<Client>((ok, fail) => PlayerIO.QuickConnect.KongregateConnect(game, "k1", "token", null, ok, fail)).ConnectUserId);
		}

		[Fact]
		public void FacebookOAuthConnectSignsInTheFacebookUser() {
			Assert.Equal("facebook:fb1", BackendFixture.Wait<Client>((ok, fail) => PlayerIO.QuickConnect.FacebookOAuthConnect(game, "fb1", null, null, ok, fail)).ConnectUserId);
		}

		[Fact]
		public void SteamConnectSignsInTheSteamUser() {
			// For Steam, the id after the prefix is the ticket argument, not the app id.
			Assert.Equal("steam:ticket1", BackendFixture.Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SteamConnect(game, "app-1", "ticket1", null, ok, fail)).ConnectUserId);
		}
	}
}
