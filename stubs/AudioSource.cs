// Stand-in for the Unity engine, not the engine: Play prints the clip it plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            Host.print("AudioSource.Play " + clip.name);
        }
    }
}
