// Stand-in for the launcher's website: serves the files of a folder on 127.0.0.1 and appends
// each POST (path and body) to posts.log in that folder.
// Usage: WebSite.exe <port> <folder>
using System;
using System.IO;
using System.Net;

namespace WebSite
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string folder = Path.GetFullPath(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Serving " + folder + " on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    answer(context, folder);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                context.Response.Close();
            }
        }

        private static void answer(HttpListenerContext context, string folder)
        {
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            if (context.Request.HttpMethod == "POST")
            {
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                File.AppendAllText(Path.Combine(folder, "posts.log"), path + " " + body + Environment.NewLine);
                Console.WriteLine("POST " + path);
                return;
            }
            string file = Path.GetFullPath(Path.Combine(folder, path.TrimStart('/')));
            if (!file.StartsWith(folder) || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                Console.WriteLine("404 " + path);
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            Console.WriteLine("GET " + path);
        }
    }
}
