public class MissionManager : Singleton<MissionManager> {
}
