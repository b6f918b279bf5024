/*
 * Runs the sign-in screen. It fills the username and password boxes from the UserInfo preferences,
 * then sends whatever they hold to the service from Global when the button is tapped. A result
 * named error shows a retry dialog. Any other result is stored in Global.UserDetails, the
 * credentials are saved back, Global.ServerPath is chosen from the result's ProgramId, and
 * HomeActivity opens. Any exception in that path shows a connection-failure dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;

namespace ToGoForAndroid
{
  [Activity (Label = "LearnHub To Go", MainLauncher = true)]
  public class MainActivity : ZenverexActivity
  {
    protected override void OnCreate (Bundle bundle)
    {
      base.OnCreate (bundle);
      // The layout must be set before the FindViewById calls below, or they find no views.
      SetContentView (Resource.Layout.Main);
      
      var noAccount = FindViewById<TextView>(Resource.Id.noaccount);
      
      noAccount.Click += (o, e) => { 
        Android.Net.Uri uri = Android.Net.Uri.Parse("http://www.learnhub.example");
        Intent browserIntent = new Intent(Intent.ActionView, uri);
        StartActivity(browserIntent);
      };
      
      var username = FindViewById<EditText>(Resource.Id.username);
      var password = FindViewById<EditText>(Resource.Id.password);
      
      var mySharedPrefs = GetSharedPreferences("UserInfo", Android.Content.FileCreationMode.Private);
      if (mySharedPrefs != null)
      {
        // GetString falls back to an empty string, so on first launch both fields start blank.
        username.Text = mySharedPrefs.GetString("Username", string.Empty);
        password.Text = mySharedPrefs.GetString("Password", string.Empty);
      }
      
      var myButton = FindViewById<Button>(Resource.Id.myButton);
     
      myButton.Click += (o, e) => {
        try {
          var iPhoneWebService = Global.GetIPhoneService();
          // The handler reads the text at tap time, so the user's edits to the prefilled values
          // are what get sent.
          var loginResult = iPhoneWebService.AttemptLogin(username.Text, password.Text);
          if (loginResult.Name == "error")
          {
            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetButton("OK", delegate {  });
            alert.SetTitle("Invalid Username/Password");
            alert.SetMessage("Please try again.");
            alert.Show();
          }
          else {
          
            // This must come before the ServerPath line, which reads UserDetails.
            Global.UserDetails = loginResult; 
          
            var prefs = GetSharedPreferences("UserInfo", Android.Content.FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("Username", username.Text);
            prefEditor.PutString("Password", password.Text);
            prefEditor.Commit();
            
            // A ProgramId of "4" selects WWWServerPath; every other value selects LHHServerPath.
            Global.ServerPath = (Global.UserDetails.Attributes["ProgramId"].Value == "4") ? Global.WWWServerPath : Global.LHHServerPath;
            
            StartActivity (typeof(HomeActivity));
          }
        }
        catch (Exception)
        {
          AlertDialog alert = new AlertDialog.Builder(this).Create();
          alert.SetButton("OK", delegate{ });
          alert.SetTitle("Unable to Connect");
          alert.SetMessage("We're sorry, unable to connect to LearnHub servers. Please check your internet connection and try again.");
          alert.Show();
        }
      };
    }
  }
}
