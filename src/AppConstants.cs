/*
 * Holds two string constants: a promotional share message and the key string used for unlocking
 * ads.
 */
using UnityEngine;

public class AppConstants
{
    #region Constants
    public const string FB_TEXT = "Hey Guys, I have treated the Cursed Zombies and now they look like humans, what are you waiting for? Try this Zombie Surgeon Specialist Game HERE...\nhttps://play.google.com/store/apps/details?id=com.example.app";
    public const string UNLOCK_ADS = "unlock_ads";
    #endregion
}
