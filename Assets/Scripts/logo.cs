/*
 * Splash-screen controller: on wake it caps the frame rate at 60 and picks Chinese or English
 * localization from the system language. It plays the logo sound 0.1 s after start and loads the
 * gameplay scene once three seconds have counted down.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
public class logo : MonoBehaviour {
		public AudioSource LogoSound;
		float logoTime = 3;


		void Awake ()
		{
				Application.targetFrameRate = 60;
				if (Application.systemLanguage == SystemLanguage.Chinese) {
						Localization.language = "Chinese";
				} else {
						Localization.language = "English";
				}
		}

		void Start ()
		{
				Invoke ("PlayLogoSound", 0.1f);
		}

		void Update ()
		{
				logoTime -= Time.deltaTime;
				if (logoTime <= 0) {
						Application.LoadLevel ("gameplay");
				}
		}

		void PlayLogoSound ()
		{
				LogoSound.Play ();
		}

		void HandleAuthenticated (bool success)
		{
				if (success) {
						print ("Authenticated: " + Social.localUser.userName);
				} else {
						print ("Failed to authenticated: " + Social.localUser.userName);
				}
		}
}
