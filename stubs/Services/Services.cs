// Stand-in for the sign-in and scores plugins (SA_Singleton, GooglePlayConnection,
// GooglePlayManager, GameCenterManager, ISN_Result). No service is reached: Play-services calls
// are recorded, and Game Center signs in a local player.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : SA_Singleton<T>
{
	static T _instance;

	public static T instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				DontDestroyOnLoad(_instance);
			}
			return _instance;
		}
	}

	// What the scripts asked of the service, in order.
	public readonly List<string> requests = new List<string>();
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public void connect() { requests.Add("connect"); }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public void LoadAchievements() { requests.Add("LoadAchievements"); }
	public void LoadLeaderBoards() { requests.Add("LoadLeaderBoards"); }
	public void ShowAchievementsUI() { requests.Add("ShowAchievementsUI"); }
	public void ShowLeaderBoardsUI() { requests.Add("ShowLeaderBoardsUI"); }
}

public class ISN_Result
{
	public ISN_Result(bool succeeded) { IsSucceeded = succeeded; }

	public bool IsSucceeded { get; private set; }
}

public static class GameCenterManager
{
	public static bool IsPlayerAuthenticated { get; private set; }

	public static event Action<ISN_Result> OnAuthFinished;

	public static void init()
	{
		IsPlayerAuthenticated = true;
		if (OnAuthFinished != null) OnAuthFinished(new ISN_Result(true));
	}

	internal static void Reset()
	{
		IsPlayerAuthenticated = false;
		OnAuthFinished = null;
	}
}
