// Stand-in for the Unity engine's UnityEngine.ParticleSystem (the engine is not rebuilt here): it keeps the
// play state and the start rotation; no particles are simulated, so Clear has none to drop.
namespace UnityEngine
{
    /// <summary>
    /// 粒子系统
    /// </summary>
    public class ParticleSystem : Component
    {
        public float startRotation { get; set; }

        public bool isPlaying { get; private set; }

        public bool isPaused { get; private set; }

        public void Clear(bool withChildren)
        {
        }

        public void Play(bool withChildren)
        {
            isPlaying = true;
            isPaused = false;
        }

        public void Play()
        {
            Play(true);
        }

        public void Pause()
        {
            isPlaying = false;
            isPaused = true;
        }
    }
}
