/*
 * Init takes a config and an event and returns a bool, alongside Show and DeInit.
 */
namespace tutorial
{
    public interface IDisplay
    {
        void DeInit();
        bool Init(TutorialItemConfig conf, tutorial.EventBase e);
        void Show();
    }
}
