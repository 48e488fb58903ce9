/*
 * Read-only title and URL pair that describes one podcast item.
 */
namespace TDPC
{
    public interface IPodcastItem
    {
        string Title { get; }
        string URL { get; }
    }
}
