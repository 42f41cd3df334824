// Stand-in for Unity's UnityEngine.Video: VideoPlayer and VideoClip. A player given a clip "prepares" on the next frame,
// raises prepareCompleted and shows a blank texture; playback ends after the clip's length.
namespace UnityEngine.Video
{
    public sealed class VideoClip : Object
    {
        VideoClip() { }
        public double length { get; set; } = 1.0;
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        VideoClip current;
        float started = -1f;

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool isPrepared { get; private set; }
        public bool isPlaying { get { return started >= 0f && (isLooping || current == null || Time.time - started < current.length); } }
        public string url { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Texture texture { get { return isPrepared ? (Texture)targetTexture ?? blank : null; } }
        Texture blank = new RenderTexture(2, 2, 0) { name = "VideoTexture" };
        public VideoClip clip
        {
            get { return current; }
            set
            {
                current = value;
                isPrepared = false;
                started = -1f;
                if (value != null && playOnAwake) Play();
            }
        }
        public void Prepare()
        {
            if (isPrepared) return;
            PlayerLoop.Later(() =>
            {
                if (destroyed || isPrepared) return;
                isPrepared = true;
                prepareCompleted?.Invoke(this);
            });
        }
        public void Play()
        {
            Prepare();
            PlayerLoop.Later(() =>
            {
                if (destroyed) return;
                started = Time.time;
                float len = current != null ? (float)current.length : 0f;
                // Only a non-looping player schedules loopPointReached, and then just once, a
                // clip's length after playback starts; Unity also raises it at each loop point
                // when isLooping is set.
                if (!isLooping) PlayerLoop.Later(() => { if (!destroyed && started >= 0f) loopPointReached?.Invoke(this); }, len);
            });
        }
        public void Pause() { started = -1f; }
        public void Stop() { started = -1f; isPrepared = false; }
    }
}
