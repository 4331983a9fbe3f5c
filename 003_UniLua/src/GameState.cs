/// <summary>
/// Game states 0 to 7; NO_STATE is zero, and TEST_1 and TEST_2 come last.
/// </summary>
public enum GameState
{
    NO_STATE,
    SPLASH_STATE,
    LOGIN_STATE,
    MENU_STATE,
    LEVEL_STATE,
    ROLE_STATE,
    TEST_1,
    TEST_2
}
