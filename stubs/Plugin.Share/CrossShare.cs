// Stand-in for Plugin.Share: the share sheet of the stand-in platform writes the title and the
// text to standard output.
using System;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static IShare Current { get; } = new ConsoleShare();
    }

    class ConsoleShare : IShare
    {
        public Task<bool> Share(ShareMessage message, ShareOptions options = null)
        {
            Console.WriteLine(message.Title);
            Console.WriteLine(message.Text);
            return Task.FromResult(true);
        }
    }
}

namespace Plugin.Share.Abstractions
{
    public interface IShare
    {
        Task<bool> Share(ShareMessage message, ShareOptions options = null);
    }

    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public class ShareOptions
    {
    }
}
