public class AudioManager : Singleton<AudioManager> {
}
