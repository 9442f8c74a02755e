using System;
using UnityEngine;


namespace ResLoader
{
    /// <summary>一键式创建bundle的spriteCollection，以及播放特效(包括)，角色特效（主动技切换时播放到循环为止）
    ///将各种库包裹为一个整体
    /// </summary>
    public interface IGameAnimation
    {

		/// <summary>
		/// 倍速不改
		/// </summary>
		/// <param name="name">名称</param>
		void Play(String name);

		/// <summary>
		/// 同意名称，不同的播放控制方式
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="mode">播法控制 </param>
		void Play(String name, pk2d.pk2dAnimator.WrapMode mode);

		/// <summary>
		/// aniCompleted receives the clip name when playback finishes.
		/// </summary>
		void Play(String name, pk2d.pk2dAnimator.WrapMode mode, Action<String> aniCompleted);

		void Play(String name, pk2d.pk2dAnimator.WrapMode mode, Action<String> aniCompleted, Action<String, String> aniEventTriggered);

		void Play(String name, pk2d.pk2dAnimator.WrapMode mode, Action<String> aniCompleted, Action<String, String> aniEventTriggered, bool forceSwitch);

		void Pause();


		void Resume();

        /// <summary>
		/// Create the specified name, layer.
        /// </summary>
        /// <param name="name">bundle name</param>
        /// <param name="layer">所在层,默认0</param>
		/// <param name="callback"></param>
		void Create(String name, int layer, Action callback);

		/// <summary>
		/// Picks facing and flip; see AniLOR.
		/// </summary>
		void SetAniLOR(AniLOR ori);

		void SetAniWorldPos(Vector3 worldPos);

		void SetAniLocalPos(Vector3 localPos);

        void SetParent(Transform parent);
		/// <summary>
		/// 自杀，销毁
		/// </summary>
		void Destroy();
	}
}
