// Replacement for the profile site that ZoomInsta's ApiConnection calls, which can't be reached
// from this machine: a small HTTP server on 127.0.0.1 that reads its accounts from a data file
// (accounts.json) and builds from them the pages that Helper reads, in the markup that its
// XPaths expect. The media addresses that the pages list are served as blank placeholder files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Site
{
    public class Account
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Picture { get; set; }
        public string FullSizePicture { get; set; }
        public bool Private { get; set; }
        public List<Media> Stories { get; set; } = new List<Media>();
        public List<Highlight> Highlights { get; set; } = new List<Highlight>();
    }

    /// <summary>A story: a photo, or a video with its poster.</summary>
    public class Media
    {
        public string Photo { get; set; }
        public string Video { get; set; }
        public string Poster { get; set; }
    }

    public class Highlight
    {
        public string Title { get; set; }
        public string Cover { get; set; }
        public List<Media> Stories { get; set; } = new List<Media>();
    }

    public class SiteServer : IDisposable
    {
        public const int PlaceholderSize = 1024;

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, Account> accounts;
        readonly HashSet<string> mediaFiles;

        public string BaseAddress { get; }

        public SiteServer(int port, string dataFile)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(dataFile), options)
                .ToDictionary(a => a.Name, StringComparer.OrdinalIgnoreCase);
            mediaFiles = accounts.Values.SelectMany(MediaFiles).ToHashSet();
            BaseAddress = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseAddress);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        void Answer(HttpListenerContext context)
        {
            var parts = context.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            Account account = null;
            if (parts.Length > 1)
                accounts.TryGetValue(parts[1], out account);
            byte[] body = null;

            if (parts[0] == "media" && parts.Length == 2 && mediaFiles.Contains(parts[1]))
                body = new byte[PlaceholderSize];
            else if (account == null)
                body = null;
            else if (parts[0] == "fullsize" && parts.Length == 2)
                body = Encoding.UTF8.GetBytes(FullSizePage(account));
            else if (parts[0] == "stories" && parts.Length == 2)
                body = Encoding.UTF8.GetBytes(StoriesPage(account));
            else if (parts[0] == "highlights" && parts.Length == 3 && int.TryParse(parts[2], out int index)
                     && !account.Private && index >= 1 && index <= account.Highlights.Count)
                body = Encoding.UTF8.GetBytes(Page("<section></section><section>" + StoryList(account.Highlights[index - 1].Stories) + "</section>"));

            if (body == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = parts[0] == "media" ? "application/octet-stream" : "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        static IEnumerable<string> MediaFiles(Account a)
        {
            var stories = a.Stories.Concat(a.Highlights.SelectMany(h => h.Stories));
            return new[] { a.Picture, a.FullSizePicture }.Concat(a.Highlights.Select(h => h.Cover))
                .Concat(stories.SelectMany(s => new[] { s.Photo, s.Video, s.Poster })).Where(f => f != null);
        }

        string Url(string file) => BaseAddress + "media/" + Uri.EscapeDataString(file);

        static string Page(string sections) =>
            "<!DOCTYPE html><html><head><title>Profile</title></head><body><header></header><article><div>" + sections + "</div></article></body></html>";

        string FullSizePage(Account a)
        {
            string download = a.FullSizePicture == null ? "" : $"<a class=\"btn download-btn\" href=\"{Url(a.FullSizePicture)}\">Download</a>";
            return Page($"<section><a style=\"background-image: url('{Url(a.Picture)}')\"></a>"
                        + $"<div><div>{WebUtility.HtmlEncode(a.FullName)}</div><span>{WebUtility.HtmlEncode(a.Name)}</span>{download}</div></section>");
        }

        string StoriesPage(Account a)
        {
            if (a.Private)
                return Page("<section><div class=\"result-private\">This account is private</div></section><section></section>");
            string notice = a.Stories.Count == 0 ? "<div class=\"result-private\">No stories</div>" : "";
            var highlights = a.Highlights.Select((h, i) =>
                $"<li><a href=\"highlights/{Uri.EscapeDataString(a.Name)}/{i + 1}\"><div style=\"background-image: url('{Url(h.Cover)}')\"></div>"
                + $"<span>{WebUtility.HtmlEncode(h.Title)}</span></a></li>");
            return Page($"<section>{notice}</section><section><ul>{string.Concat(highlights)}</ul>{StoryList(a.Stories)}</section>");
        }

        string StoryList(List<Media> stories) =>
            "<ul>" + string.Concat(stories.Select(s => s.Video == null
                ? $"<li><div><img src=\"{Url(s.Photo)}\"></div></li>"
                : $"<li><div><video poster=\"{Url(s.Poster)}\"><source src=\"{Url(s.Video)}\"></video></div></li>")) + "</ul>";

        public void Dispose()
        {
            listener.Close();
        }
    }

    public static class Program
    {
        /// <summary>Arguments: the port (default 5080) and the data file (default accounts.json beside the program).</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "accounts.json");
            using var site = new SiteServer(port, data);
            Console.WriteLine($"site at {site.BaseAddress}");
            Task.Delay(-1).Wait();
        }
    }
}
