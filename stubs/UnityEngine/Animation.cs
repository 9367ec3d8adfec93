// Stand-in for Unity's legacy Animation and ParticleSystem.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public bool Play() { return true; }
        public bool Play(string animation) { return true; }
        public void Stop() { }
        public bool IsPlaying(string name) { return false; }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }
}
