/*
 * Declares a generic Publish that takes one event of any type.
 */
namespace DeepL.Utilities.Events
{
    public interface IEventPublisher
    {
        void Publish<TEvent>(TEvent eventToPublish);
    }
}
