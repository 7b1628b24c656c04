public static class Constants
{
    // Scene 0 is the start scene that holds MainManager.
    public const int MENU_SCREEN_SCENE_NUMBER = 1;
}
