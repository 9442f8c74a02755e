using System;
using UnityEngine;

namespace pk2d
{
	/// <summary>
	/// Playback and handler registration API shared across the animation libraries.
	/// </summary>
	public interface Ipk2dAnimator:Ipk2dSprite
	{
		/// <summary>
		///     Plays the animation;无反转
		/// </summary>
		/// <param name="animName">Animation name</param>
		void PlayAnimation(String animName);



		/// <summary>
		///     Plays the animation; 无反转
		/// </summary>
		/// <param name="animName">Animation name</param>
		/// <param name="isLoop">if set to <c>true</c> [is loop].</param>
		void PlayAnimation(String animName, bool isLoop);


		/// <summary>
		/// Handlers receive the clip name and the event info.
		/// </summary>
		void RegisterEventTriggerHandler(Action<String, String> handler);

		/// <summary>
		/// Unregister with the same delegate instance that was registered, or the handler stays
		/// attached.
		/// </summary>
		void UnRegisterEventTriggerHandler(Action<String, String> handler);


		/// <summary>
		/// Completion handlers receive the finished clip name.
		/// </summary>
		void RegisterCompleteHandler(Action<String> handler);

		void UnRegisterCompleteHandler(Action<String> handler);



		/// <summary>
		/// Check this before playing a clip that may not exist.
		/// </summary>
		bool IsAnimationNullOrEmpty(String animName);


        //Do not use sprite's GetTween and (PlayAutomatically is not recommanded)
		void SetSpeed(float speed);



        bool IsPause();




		bool IsPlaying(String name);

		void PlayAutomatically(bool automatically);


		void Play(String  name);


		/// <summary>
		/// The longer overloads each add one more option to the shorter ones.
		/// </summary>
		void Play(String name, pk2dAnimator.WrapMode mode);


		void Play(String name, pk2dAnimator.WrapMode mode, Action<String> aniCompleted);

		void Play(String name, pk2dAnimator.WrapMode mode, Action<String> aniCompleted, Action<String, String> aniEventTriggered);

		/// <summary>
		/// forceSwitch switches clips even when one is already playing.
		/// </summary>
		void Play(String name, pk2dAnimator.WrapMode mode, Action<String> aniCompleted, Action<String, String> aniEventTriggered, bool forceSwitch);


		/// <summary>
		/// Starts playback at the given frame instead of the first.
		/// </summary>
		void PlayFromFrame(String name, int frame, pk2dAnimator.WrapMode mode, Action<String> aniCompleted,  Action<String, String> aniEventTriggered);
		

		void Pause();

		void Resume();
        ///创建;收到固定大小的纹理图集串
        ///The one depends: Must Use sync loading method
		void Load(String collectName, Action callback);

		/// <summary>
		/// Cospaly加载。
		/// </summary>
		/// <param name="bundleName">Bundle name.</param>
		/// <param name="finishLoadedHandler">load结束调用（无论成功或失败）</param>
		void CosPlayFigure(String bundleName, Action finishLoadedHandler);

		/// <summary>
		/// Unlike CosPlayFigure, this takes no completion callback.
		/// </summary>
		void SimpleFigure(String bundleName);

		bool ContainsClip(String clipName);

		void Destroy();
	}
}
