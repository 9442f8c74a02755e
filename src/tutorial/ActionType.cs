/*
 * Tutorial action kinds numbered 0 to 3, with None as the default zero.
 */
namespace tutorial
{
    public enum ActionType
    {
        None,
        ClickButton,
        EndStory,
        ClickAnyPlace,
    }
}
