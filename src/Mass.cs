/*
 * Drives a tilting body each physics step: while play is active it rotates around z by Tilt, and a
 * countdown in change() picks a new random tilt. The sign of the rotation's z component chooses
 * which static movement flag is set, and later checks in FixedUpdate override earlier ones, so
 * their order decides the result. Ground.Over, DeadUp.DeadUpS and Goal.Win each freeze the pose
 * and start a one-time coroutine that, after a delay, shows a result object and sets GameOver or
 * GameWin. On a win, LevelGo marks the next level in LoadStage.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Mass : MonoBehaviour
{
	public int speed;

	/// <summary>
	/// Lower bound for the random tilt picked in change(); range2 is the upper bound.
	/// </summary>
	public float range1;

	public float range2;

	[NonSerialized]
	public static int TiltTenths = UnityBuiltins.parseInt(Tilt);

	[NonSerialized]
	public static float Tilt;

	/// <summary>
	/// Countdown in seconds until change() picks a new tilt; it is refilled from CanChangeTime.
	/// </summary>
	public float Times;

	public float CanChangeTime;

	public GameObject man;

	public GameObject Fail;

	public GameObject LevelC;

	public GameObject TimeUp;

	[NonSerialized]
	public static bool CanWalk;

	[NonSerialized]
	public static bool CanLeft;

	[NonSerialized]
	public static bool CanDown;

	[NonSerialized]
	public static bool CanRight;

	public GameObject Bow;

	/// <summary>
	/// One-shot guard so the ground-failure effects in FixedUpdate run only once.
	/// </summary>
	public bool BowOk;

	[NonSerialized]
	public static bool WinOk;

	/// <summary>
	/// One-shot guard so Ah() plays its sound only once per fall.
	/// </summary>
	public bool AhS;

	public AudioClip GroundDSound;

	public AudioClip BanSound;

	public AudioClip FailSound;

	public AudioClip AhSound;

	public AudioClip DeadSound;

	public AudioClip GoodSound;

	public AudioClip PunchSound;

	[NonSerialized]
	public static bool GameOver;

	[NonSerialized]
	public static bool GameWin;

	/// <summary>
	/// One-shot guard for the DeadUp branch, so the pose snap and UpDeadOk start only once.
	/// </summary>
	public bool DeadUp2;

	/// <summary>
	/// When true, forces the win branch in FixedUpdate just as Goal.Win does.
	/// </summary>
	public bool WinTest;

	[NonSerialized]
	public static bool BallHit;

	public virtual void Start()
	{
		// Static fields keep their values across scene loads, so each one is reset here or a new
		// level would start with the previous level's state.
		BowOk = false;
		CanWalk = false;
		CanLeft = false;
		CanDown = false;
		CanRight = false;
		WinOk = false;
		GameOver = false;
		AhS = false;
		GameWin = false;
		GameOver = false;
		TiltTenths = 0;
		Tilt = 0;
		DeadUp2 = false;
		BallHit = false;
	}

	public virtual void FixedUpdate()
	{
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so Times counts down in physics
		// time; with CanChangeTime 2, a new tilt is picked about every 2 seconds.
		if (!Ground.Over && GameMenu.GoWalk && !DeadUp.DeadUpS)
		{
			transform.Rotate(0, 0, Tilt);
			Times -= Time.deltaTime;
			MonoBehaviour.print(Tilt);
			change();
		}
		if (!(man.transform.rotation.z <= -10))
		{
			if (!(transform.rotation.z >= 10) && GameMenu.GoWalk)
			{
				CanWalk = true;
				CanLeft = false;
				CanRight = false;
			}
		}
		// A negative z component beyond -0.1 overrides the walk flags set just above, and a
		// positive one beyond 0.1 is checked next, so the later check wins when both apply.
		if (!(transform.rotation.z >= -0.1f))
		{
			CanLeft = true;
			CanWalk = false;
			CanRight = false;
			MonoBehaviour.print("R");
			WalkDown.WalkDownOk = false;
		}
		if (!(transform.rotation.z <= 0.1f))
		{
			CanLeft = false;
			CanWalk = false;
			CanRight = true;
			MonoBehaviour.print("RRRRRRRR");
			WalkDown.WalkDownOk = false;
		}
		// Below height 5 without a win counts as falling: all movement stops, CanDown is set, and
		// the AhS flag keeps the sound to one play.
		if (!(transform.position.y >= 5) && !Goal.Win)
		{
			CanLeft = false;
			CanWalk = false;
			CanRight = false;
			CanDown = true;
			MonoBehaviour.print("D");
			if (!AhS)
			{
				Ah();
			}
		}
		// Kinematic mode stops physics from moving the body; the x, y and z components of the
		// rotation quaternion are then cleared one at a time.
		if (Ground.Over && !Goal.Win)
		{
			rigidbody.isKinematic = true;
			CanLeft = false;
			CanWalk = false;
			CanDown = false;
			CanRight = false;
			Quaternion rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			Quaternion rotation2 = transform.rotation;
			rotation2.y = 0;
			transform.rotation = rotation2;
			Quaternion rotation3 = transform.rotation;
			rotation3.x = 0;
			transform.rotation = rotation3;
		}
		// Runs once per Ground.Over because BowOk stays true; FailOk shows the failure screen 1.5
		// seconds later.
		if (Ground.Over && !BowOk)
		{
			Bow.SetActiveRecursively(true);
			BowOk = true;
			audio.PlayOneShot(DeadSound);
			audio.PlayOneShot(GroundDSound);
			StartCoroutine_Auto(FailOk());
			iPhoneUtils.Vibrate();
		}
		// Snaps the body to a fixed pose and position, then UpDeadOk shows the failure screen
		// after 1.5 seconds.
		if (DeadUp.DeadUpS && !DeadUp2)
		{
			rigidbody.isKinematic = true;
			CanLeft = false;
			CanWalk = false;
			CanDown = false;
			CanRight = false;
			Quaternion rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			Quaternion rotation2 = transform.rotation;
			rotation2.y = 0;
			transform.rotation = rotation2;
			Quaternion rotation3 = transform.rotation;
			rotation3.x = 0;
			transform.rotation = rotation3;
			Vector3 position = transform.position;
			position.y = 6.727432f;
			transform.position = position;
			Vector3 position2 = transform.position;
			position2.x = -0.7160234f;
			transform.position = position2;
			iPhoneUtils.Vibrate();
			DeadUp2 = true;
			StartCoroutine_Auto(UpDeadOk());
		}
		// The pose is reset on every step while the win holds, but WinOk limits the coroutine,
		// sound and LevelGo call to the first step.
		if (Goal.Win || WinTest)
		{
			GameMenu.WinGo = true;
			CanLeft = false;
			CanWalk = false;
			CanDown = false;
			CanRight = false;
			WalkDown.WalkDownOk = false;
			Quaternion rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			Quaternion rotation2 = transform.rotation;
			rotation2.y = 0;
			transform.rotation = rotation2;
			Quaternion rotation3 = transform.rotation;
			rotation3.x = 0;
			transform.rotation = rotation3;
			Vector3 position = transform.position;
			position.y = 6.727432f;
			transform.position = position;
			Vector3 position2 = transform.position;
			position2.x = -0.7160234f;
			transform.position = position2;
			if (!WinOk)
			{
				WinOk = true;
				StartCoroutine_Auto(LevelCom());
				audio.PlayOneShot(GoodSound);
				LevelGo();
			}
		}
		if (Stoping.StopOk)
		{
			WalkDown.WalkDownOk = false;
			CanLeft = false;
			CanWalk = false;
			CanRight = false;
		}
		if (WalkDown.WalkDownOk && !JumpDown.JumpOk)
		{
			JumpDown.JumpOk = false;
			CanLeft = false;
			CanWalk = false;
			CanRight = false;
		}
		// Above height 10 without WalkDownOk, JumpDown.JumpOk is set and sideways movement stops.
		if (!(transform.position.y <= 10) && !WalkDown.WalkDownOk)
		{
			WalkDown.WalkDownOk = false;
			JumpDown.JumpOk = true;
			CanLeft = false;
			CanWalk = false;
			CanRight = false;
		}
		// The flag is cleared after use, so each ManIn.UpIn trigger causes one spin and one sound.
		if (ManIn.UpIn)
		{
			transform.Rotate(-1000, 0, -1000);
			audio.PlayOneShot(BanSound);
			ManIn.UpIn = false;
		}
		// Each hit turns the body 150 degrees around z once; clearing BallHit stops it repeating
		// on the next step.
		if (BallHit && !Goal.Win && !Ground.Over && !DeadUp.DeadUpS)
		{
			transform.Rotate(0, 0, -150);
			MonoBehaviour.print("HIT");
			audio.PlayOneShot(PunchSound);
			BallHit = false;
		}
	}

	/// <summary>
	/// When Times drops below zero, picks a new tilt in [range1, range2] and restarts the timer.
	/// Example: tilt 1.37 gives TiltTenths 13, since the cast truncates.
	/// </summary>
	public virtual void change()
	{
		// A win freezes the current tilt because no new value is picked.
		if (!(Times >= 0) && !Goal.Win)
		{
			Tilt = UnityEngine.Random.Range(range1, range2);
			TiltTenths = (int)(Tilt * 10);
			MonoBehaviour.print(Tilt);
			Times = CanChangeTime;
		}
	}

	/// <summary>
	/// Waits 1.5 seconds before showing Fail and setting GameOver; TimeUp is shown as well only
	/// when Coundown.TimeOver is set.
	/// </summary>
	public virtual IEnumerator FailOk()
	{
		yield return new WaitForSeconds(1.5f);
		Fail.SetActiveRecursively(true);
		audio.PlayOneShot(FailSound);
		GameOver = true;
		if (Coundown.TimeOver)
		{
			TimeUp.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// Waits 4.5 seconds, then shows LevelC, plays the sound a second time and sets GameWin.
	/// </summary>
	public virtual IEnumerator LevelCom()
	{
		yield return new WaitForSeconds(4.5f);
		LevelC.SetActiveRecursively(true);
		audio.PlayOneShot(GoodSound);
		GameWin = true;
	}

	public virtual void Ah()
	{
		audio.PlayOneShot(AhSound);
		AhS = true;
	}

	public virtual void DeadS()
	{
		audio.PlayOneShot(DeadSound);
	}

	/// <summary>
	/// Plays the death sound at once, unlike FailOk, then shows Fail after 1.5 seconds without
	/// checking the timer.
	/// </summary>
	public virtual IEnumerator UpDeadOk()
	{
		audio.PlayOneShot(DeadSound);
		yield return new WaitForSeconds(1.5f);
		Fail.SetActiveRecursively(true);
		audio.PlayOneShot(FailSound);
		GameOver = true;
	}

	/// <summary>
	/// Marks the level after the current one in LoadStage: level n sets level(n+1)go to 1, so level
	/// 12 sets level13go. The level does not change inside the chain, so at most one branch runs,
	/// and a level outside 1 to 45 sets nothing.
	/// </summary>
	public virtual void LevelGo()
	{
		if (Level1.level == 1)
		{
			LoadStage.level2go = 1;
		}
		if (Level1.level == 2)
		{
			LoadStage.level3go = 1;
		}
		if (Level1.level == 3)
		{
			LoadStage.level4go = 1;
		}
		if (Level1.level == 4)
		{
			LoadStage.level5go = 1;
		}
		if (Level1.level == 5)
		{
			LoadStage.level6go = 1;
		}
		if (Level1.level == 6)
		{
			LoadStage.level7go = 1;
		}
		if (Level1.level == 7)
		{
			LoadStage.level8go = 1;
		}
		if (Level1.level == 8)
		{
			LoadStage.level9go = 1;
		}
		if (Level1.level == 9)
		{
			LoadStage.level10go = 1;
		}
		if (Level1.level == 10)
		{
			LoadStage.level11go = 1;
		}
		if (Level1.level == 11)
		{
			LoadStage.level12go = 1;
		}
		if (Level1.level == 12)
		{
			LoadStage.level13go = 1;
		}
		if (Level1.level == 13)
		{
			LoadStage.level14go = 1;
		}
		if (Level1.level == 14)
		{
			LoadStage.level15go = 1;
		}
		if (Level1.level == 15)
		{
			LoadStage.level16go = 1;
		}
		if (Level1.level == 16)
		{
			LoadStage.level17go = 1;
		}
		if (Level1.level == 17)
		{
			LoadStage.level18go = 1;
		}
		if (Level1.level == 18)
		{
			LoadStage.level19go = 1;
		}
		if (Level1.level == 19)
		{
			LoadStage.level20go = 1;
		}
		if (Level1.level == 20)
		{
			LoadStage.level21go = 1;
		}
		if (Level1.level == 21)
		{
			LoadStage.level22go = 1;
		}
		if (Level1.level == 22)
		{
			LoadStage.level23go = 1;
		}
		if (Level1.level == 23)
		{
			LoadStage.level24go = 1;
		}
		if (Level1.level == 24)
		{
			LoadStage.level25go = 1;
		}
		if (Level1.level == 25)
		{
			LoadStage.level26go = 1;
		}
		if (Level1.level == 26)
		{
			LoadStage.level27go = 1;
		}
		if (Level1.level == 27)
		{
			LoadStage.level28go = 1;
		}
		if (Level1.level == 28)
		{
			LoadStage.level29go = 1;
		}
		if (Level1.level == 29)
		{
			LoadStage.level30go = 1;
		}
		if (Level1.level == 30)
		{
			LoadStage.level31go = 1;
		}
		if (Level1.level == 31)
		{
			LoadStage.level32go = 1;
		}
		if (Level1.level == 32)
		{
			LoadStage.level33go = 1;
		}
		if (Level1.level == 33)
		{
			LoadStage.level34go = 1;
		}
		if (Level1.level == 34)
		{
			LoadStage.level35go = 1;
		}
		if (Level1.level == 35)
		{
			LoadStage.level36go = 1;
		}
		if (Level1.level == 36)
		{
			LoadStage.level37go = 1;
		}
		if (Level1.level == 37)
		{
			LoadStage.level38go = 1;
		}
		if (Level1.level == 38)
		{
			LoadStage.level39go = 1;
		}
		if (Level1.level == 39)
		{
			LoadStage.level40go = 1;
		}
		if (Level1.level == 40)
		{
			LoadStage.level41go = 1;
		}
		if (Level1.level == 41)
		{
			LoadStage.level42go = 1;
		}
		if (Level1.level == 42)
		{
			LoadStage.level43go = 1;
		}
		if (Level1.level == 43)
		{
			LoadStage.level44go = 1;
		}
		if (Level1.level == 44)
		{
			LoadStage.level45go = 1;
		}
		if (Level1.level == 45)
		{
			LoadStage.level46go = 1;
		}
	}

	public virtual void Main()
	{
	}
}
