/*
 * Drives the main page's email login, registration, saved-load and sign-in buttons with taps and
 * typing. It then reads the outcome from the floating message, which pages are active, the loaded
 * scene, the user fields in Store and the save file's text. Every test begins on the main page
 * opened by the constructor. NewDevice reopens that page on an empty save folder, so a later login
 * can only get the user back from what the server kept.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each one starts from a freshly opened main
    /// page.
    /// </summary>
    public LoginTests() => OpenMainPage();

    /// <summary>
    /// Taps the field first so the text sent through Host.Type lands in it.
    /// </summary>
    static void Type(string field, string text)
    {
        Tap(field);
        Host.Type(text);
    }

    static bool Shown(string name) => Host.Find(name).activeSelf;
    static string Said => Host.Find("FloatText").guiText.text;

    /// <summary>
    /// The register page is reached from the email login page, so these taps must come in this
    /// order; confirm is typed apart from password so a mismatch can be checked.
    /// </summary>
    static void Register(string user, string password, string confirm)
    {
        Tap("EmailLogin");
        Tap("registerLogin");
        Type("reg_userbox", user);
        Type("reg_passwordbox", password);
        Type("reg_confirmbox", confirm);
        Tap("submitRegister", 3);
    }

    /// <summary>The main page again on a new save folder, as on a new device.</summary>
    void NewDevice()
    {
        NewSaveFolder();
        Host.Open(MainPage.Scene);
        Host.Frame();
    }

    [Fact]
    public void EmailRegistrationNeedsMatchingPasswordsThenTheServerKnowsTheUser()
    {
        // After the mismatch only the confirm box is retyped, so the test relies on the user and
        // password boxes keeping their text.
        Register("ann@example.com", "secret", "secrat");
        Assert.Equal("Password Not Match.", Said);
        Type("reg_confirmbox", "secret");
        Tap("submitRegister", 3);
        Assert.Equal("intro_scene", Application.loadedLevelName);
        // The save must carry the server's user ID 1 and must not contain the password.
        Assert.Contains("<userID>1</userID>", File.ReadAllText(SaveFile));
        Assert.DoesNotContain("secret", File.ReadAllText(SaveFile));

        NewDevice();
        Tap("EmailLogin");
        Type("userbox", "ann@example.com");
        Type("passwordbox", "secrat");
        // On the new device the wrong password is refused before the right one logs in and closes
        // the login page.
        Tap("submitLogin", 1);
        Assert.Equal("Login Fail.", Said);
        Type("passwordbox", "secret");
        Tap("submitLogin", 3);
        Assert.Equal("Login Success.", Said);
        Assert.False(Shown("LoginPage"));
        Assert.Equal(1, Store.userID);
        Assert.Equal("ann@example.com", Store.useremail);
        Tap("StartButton", 2);
        Assert.Equal("WorldMap", Application.loadedLevelName);
    }

    [Fact]
    public void LoginPagesOpenCancelAndOpenAgain()
    {
        Tap("EmailLogin");
        Assert.True(Shown("LoginPage"));
        Assert.False(Shown("LoginPanel"));
        Tap("registerLogin");
        Assert.True(Shown("RegisterPage"));
        Tap("cancelRegister");
        Assert.False(Shown("RegisterPage"));
        Tap("cancelLogin");
        Assert.False(Shown("LoginPage"));
        Assert.True(Shown("LoginPanel"));
        Tap("LoadSavedLogin");
        Tap("cancelLoad");
        Assert.True(Shown("LoginPanel"));
        Tap("LoadSavedLogin");
        Assert.True(Shown("LoadPage"));
        Assert.False(Shown("LoginPanel"));
    }

    [Theory]
    [InlineData("FacebookLogin")]
    [InlineData("GoogleLogin")]
    public void SignInRegistersANewPlayerAndLogsAKnownOneStraightIn(string button)
    {
        // A first sign-in registers user ID 1 and goes to the intro; on a new device the same
        // button finds the known user and stays on the main page.
        Tap(button, 3);
        Assert.Equal("intro_scene", Application.loadedLevelName);
        Assert.Contains("<userID>1</userID>", File.ReadAllText(SaveFile));

        NewDevice();
        Tap(button);
        Assert.Equal(1, Store.userID);
        Assert.False(Shown("LoginPanel"));
        Assert.Equal(MainPage.Scene, Application.loadedLevelName);
    }

    [Fact]
    public void SignInWhileTheServerIsDownFailsAndCanBeTriedAgain()
    {
        // With the server down neither sign-in button shows a message or leaves the panel, while
        // email login reports a failure; once the server is back a retry goes through.
        Host.ServerDown = true;
        Tap("GoogleLogin", 3);
        Tap("FacebookLogin", 3);
        Assert.False(Shown("FloatText"));
        Assert.True(Shown("LoginPanel"));
        Tap("EmailLogin");
        Type("userbox", "ann@example.com");
        Type("passwordbox", "secret");
        Tap("submitLogin", 3);
        Assert.Equal("Login Fail.", Said);

        Host.ServerDown = false;
        Tap("cancelLogin");
        Tap("FacebookLogin", 3);
        Assert.Equal("intro_scene", Application.loadedLevelName);
    }

    [Fact]
    public void ADownloadThatFailsLeavesTheLocalSave()
    {
        var save = File.ReadAllText(SaveFile);
        Host.ServerDown = true;
        // When the download fails, the save text must be unchanged and the 404 error logged.
        var file = Find<updownloadFile>("UploadFile");
        file.StartCoroutine(file.DownloadCheck());
        Host.Run(1);
        Assert.Equal(save, File.ReadAllText(SaveFile));
        Assert.Contains("Error: 404 Not Found", Host.Log);
    }

    [Fact]
    public void TheSaveUploadedAtRegistrationLoadsIntoTheLocalSaveOnANewDevice()
    {
        (Store.gold, Store.playerLvl) = (777, 6);
        // Gold and level are set before registering so the uploaded save carries 777 and 6; the
        // new device starts at the first-time 100 gold until the load page brings them back.
        Register("ann@example.com", "secret", "secret");
        NewDevice();
        Assert.Equal(100, Store.gold);
        Tap("LoadSavedLogin");
        Type("userbox", "ann@example.com");
        Type("passwordbox", "secret");
        Tap("submitLoad", 3);
        Assert.Equal("Login Success.", Said);
        Assert.Equal((777, 6), (Store.gold, Store.playerLvl));
        Assert.Contains("<playerLvl>6</playerLvl>", File.ReadAllText(SaveFile));
        Assert.False(Shown("LoadPage"));
        Assert.True(Shown("StartButton"));
    }
}
