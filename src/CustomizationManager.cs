public class CustomizationManager : Singleton<CustomizationManager> {
}
