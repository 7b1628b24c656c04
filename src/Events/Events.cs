namespace ZenmerexGames.Events
{
    public enum SetToActivity { Active, Inactive }

    public enum TypeOfPopup { RATE_GAME }

    public record PauseEvent(SetToActivity Activity);

    public record RestartEvent;

    public record RequestSwitchPopUpEvent(TypeOfPopup Popup, bool Show);
}
